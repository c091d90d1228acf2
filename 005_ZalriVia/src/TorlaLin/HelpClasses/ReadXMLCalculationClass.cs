/*
 * Turns parsed text lines and XML face values into point coordinates and zero-based triangle
 * vertex numbers, shifts double coordinates by an offset into floats, and derives per-triangle
 * normals, centroids, extreme vertices, light angles and brushes. Triangle arrays are reordered in
 * place by distance or by southern Z, and a neighbour table is built from three copies of the
 * triangles, each sorted on one vertex slot. String lines get heights by interpolating along a
 * vertical alignment, then are filtered, sorted and densified by profile number. Later steps read
 * fields that earlier ones write: normals, then light angles, then colours; SetSENW before
 * SortTrianglesNorthToSouth; SetBarryCenter before the centroid sorts.
 */
using System;
using System.Collections.Generic;
using Microsoft.DirectX;

using System.Xml;
using ZalriVia.DrawingClasses;
using TorlaLin.Mathematics;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;

namespace TorlaLin.HelpClasses
{
    /// <summary>
    /// Results are written into arrays and records the caller passes in. The instance holds only
    /// the light direction captured by the constructor, so the angle methods do not see a later
    /// change to the camera light until a new instance is made.
    /// </summary>
    public class ReadXMLCalculationClass
    {
        /// <summary>
        /// Tolerance passed to EqualPrevious when the two RemoveUnwantedStringLines…HeightSet
        /// methods filter string-line points.
        /// </summary>
        public const double dDiffLimitStringLines = 0.001;
        /// <summary>
        /// Placed between a line's name and a piece index when
        /// SetVectorWithProfileNumberIrregularLine splits a line. For a line named A, the pieces
        /// are named A followed by this text and then 0, 1, 2 and so on.
        /// </summary>
        public const string sStringToremove = "33Pippen";
        /// <summary>
        /// Unit-length copy of the camera light direction. Both
        /// CalculateAngleOfNormalOfTriangleVLightDirection overloads use it, and it is set only in
        /// the constructor.
        /// </summary>
        private Vector3 vLightDirectionNormalized;

        public ReadXMLCalculationClass()
        {
            // Built as a new Vector3 from the static components, so normalizing it below leaves
            // the camera's own light vector untouched.
            vLightDirectionNormalized = new Vector3(ZalriVia.CameraVariablesClass.vLightDirection.X, ZalriVia.CameraVariablesClass.vLightDirection.Y, ZalriVia.CameraVariablesClass.vLightDirection.Z);
            vLightDirectionNormalized.Normalize();
        }

        /// <summary>
        /// Fills surfaceIncmoing.iSurfaceFaces with one row of three vertex numbers per triangle,
        /// in the order of triangleIncoming, then builds surfaceIncmoing.iSurfaceFacesNeighbours
        /// from the same triangles. The neighbour search addresses rows by each triangle's
        /// iNumberInSurfaceFaces. For that reason, SetNumberInSurfaceFaces must have numbered the
        /// triangles in this same order.
        /// </summary>
        public void FindTriangleNeighbours(ref Surfaces surfaceIncmoing, ref ZalriViaTriangle[] triangleIncoming)
        {

            int iNumberOfRows_iSurfaceFaces = triangleIncoming.Length;

            // Any earlier face table on the surface is replaced; an empty triangle array yields a
            // 0 by 3 table.
            surfaceIncmoing.iSurfaceFaces = new int[iNumberOfRows_iSurfaceFaces, 3];

            for (int i = 0; i < iNumberOfRows_iSurfaceFaces; i++)
            {
                surfaceIncmoing.iSurfaceFaces[i, 0] = triangleIncoming[i].Number_First_Point;
                surfaceIncmoing.iSurfaceFaces[i, 1] = triangleIncoming[i].Number_Second_Point;
                surfaceIncmoing.iSurfaceFaces[i, 2] = triangleIncoming[i].Number_Third_Point;
            }

            // The returned flag is ignored. The neighbour table reaches the surface through the
            // ref field.
            this.AddTriangleNeighbours_Max3Allowed(iNumberOfRows_iSurfaceFaces, surfaceIncmoing.iSurfaceFaces, ref surfaceIncmoing.iSurfaceFacesNeighbours, triangleIncoming);

        }

        /// <summary>
        /// Builds one row per triangle. Column 0 holds the row's own index and column 1 the number
        /// of neighbour writes. Columns 2, 3 and 4 hold the triangle that shares the first–second,
        /// second–third and first–third edge, or -1 when no such triangle is found.
        /// </summary>
        private bool AddTriangleNeighbours_Max3Allowed(int iNumberOfRows_iSurfaceFaces, int[,] iSurfaceFaces, ref int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] digTriangles)//after this method is executed iSurfaceFaces should contain eg. -1, -1, -1 if(for example) the triangle with id: 23 doesn't have any neighbours.
        {

            // Five columns per row. SortArraysWithZalriViaTriangels gives every row its starting
            // values before any match is recorded.
            iSurfaceFacesNeighbours = new int[iNumberOfRows_iSurfaceFaces, 5];

            //Since we can't order an array after neighbour id's of the sort (you would have to copy it into a new array each time) we have to make three new arrays of triangles(from now on all identified as t)) FirstPointIdentification, SecondPointIdentification, ThirdPointIdentification.

            ZalriViaTriangle[] TempDigTrianglesFirstPoint;
            ZalriViaTriangle[] TempDigTrianglesSecondPoint;
            ZalriViaTriangle[] TempDigTrianglesThirdPoint;

            /*
                          * E.g.

                            3
                            .             t[2]
                            .
                            .
                            |
                            |------------- t[0]
                            |\
                            . \
                            .  \
                            . 1 \
                            2    \
                            t[1]  \

                     * Compare t[0] and t[1], then t[0] and t[2].
                     */

            SortArraysWithZalriViaTriangels(iSurfaceFacesNeighbours, digTriangles, out TempDigTrianglesFirstPoint, out TempDigTrianglesSecondPoint, out TempDigTrianglesThirdPoint);

            // Each call handles one pairing of vertex slots between two triangles. Together the
            // six calls cover 1–1, 1–2, 1–3, 2–2, 2–3 and 3–3, where for example 1–2 means the
            // first point of one triangle equals the second point of another.
            this.CheckOneEqualsOne(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint);

            this.CheckOneEqualsTwo(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint, TempDigTrianglesSecondPoint);

            this.CheckOneEqualsThree(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint, TempDigTrianglesThirdPoint);

            this.CheckTwoEqualsTwo(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint);

            this.CheckTwoEqualsThree(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint, TempDigTrianglesThirdPoint);

            this.CheckThreeEqualsThree(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint);

            return true;
        }

        /// <summary>
        /// Makes three copies of the triangle list, each sorted ascending on one vertex slot
        /// (first, second or third point), so that triangles with the same vertex in that slot sit
        /// next to each other. It also seeds every row of the neighbour table with its own index, a
        /// count of 0 and -1 in all three neighbour columns.
        /// </summary>
        private static void SortArraysWithZalriViaTriangels(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] digTriangles, out ZalriViaTriangle[] TempDigTrianglesFirstPoint, out ZalriViaTriangle[] TempDigTrianglesSecondPoint, out ZalriViaTriangle[] TempDigTrianglesThirdPoint)
        {
            /*
             *  F---- S---- T----
             * 1       2       3
             * 
             * NB!!!!!!!
             * Remember that each ZalriViaTriangle[] has stored its oldID in its int iNumberInSurfaceFaces-parameter.
             * Since we sort its positions it will of-course still know what its oldID was.
             */

            int[] FirstPointIdentification = new int[digTriangles.Length];
            int[] SecondPointIdentification = new int[digTriangles.Length];
            int[] ThirdPointIdentification = new int[digTriangles.Length];

            TempDigTrianglesFirstPoint = new ZalriViaTriangle[digTriangles.Length];
            TempDigTrianglesSecondPoint = new ZalriViaTriangle[digTriangles.Length];
            TempDigTrianglesThirdPoint = new ZalriViaTriangle[digTriangles.Length];

            for (int i = 0; i < digTriangles.Length; i++)
            {
                //We look at the triangels position as it is before we reorder it.
                TempDigTrianglesFirstPoint[i] = digTriangles[i];
                TempDigTrianglesSecondPoint[i] = digTriangles[i];
                TempDigTrianglesThirdPoint[i] = digTriangles[i];

                FirstPointIdentification[i] = TempDigTrianglesFirstPoint[i].Number_First_Point;
                SecondPointIdentification[i] = TempDigTrianglesSecondPoint[i].Number_Second_Point;
                // All three temporary arrays hold digTriangles[i] at this point, so reading the
                // third point through the second-point array gives the same value as reading it
                // through the third.
                ThirdPointIdentification[i] = TempDigTrianglesSecondPoint[i].Number_Third_Point;

                // Column 0 is the position i in digTriangles, while the Check methods address rows
                // by iNumberInSurfaceFaces. The two agree only when SetNumberInSurfaceFaces
                // numbered this same array.
                iSurfaceFacesNeighbours[i, 0] = i;
                iSurfaceFacesNeighbours[i, 1] = 0;//Right now they do not have a neighbour
                iSurfaceFacesNeighbours[i, 2] = -1;//Which currently equals none.
                iSurfaceFacesNeighbours[i, 3] = -1;
                iSurfaceFacesNeighbours[i, 4] = -1;
            }

            //They are sorted in bigger order of the corresponding int's
            Array.Sort(FirstPointIdentification, TempDigTrianglesFirstPoint);
            // Array.Sort is not stable, so triangles with equal keys may come out in any order
            // relative to one another.
            Array.Sort(SecondPointIdentification, TempDigTrianglesSecondPoint);
            Array.Sort(ThirdPointIdentification, TempDigTrianglesThirdPoint);
        }

        /// <summary>
        /// Walks the second-slot copy and the third-slot copy together, both in ascending order.
        /// For each triangle i, k scans forward from j over third-slot entries whose third point
        /// equals i's second point. For each such pair, the branches test which other vertex the
        /// two triangles also share, and that decides the edge columns to fill.
        /// </summary>
        private void CheckTwoEqualsThree(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesSecondPoint, ZalriViaTriangle[] TempDigTrianglesThirdPoint)
        {
            //We check the easiest case first. The rest will be checked later down.

            int j = 0;
            bool bEnd = false;

            // bEnd ends the walk once j has passed the last entry of the third-slot copy.
            for (int i = 0; i < TempDigTrianglesSecondPoint.Length && !bEnd; i++)
            {
                // k restarts at j for every i; j itself only ever moves forward.
                int k = j;

                // The scan stops at the first entry whose third point differs, which relies on the
                // third-slot copy being sorted.
                while (k < TempDigTrianglesThirdPoint.Length && TempDigTrianglesSecondPoint[i].Number_Second_Point == TempDigTrianglesThirdPoint[k].Number_Third_Point)
                {
                    if (TempDigTrianglesSecondPoint[i] != TempDigTrianglesThirdPoint[k])
                    {
                        // One shared vertex is already known (i's second equals k's third). These
                        // branches look for the second shared vertex. For example, i's first equal
                        // to k's first means i's first–second edge (column 2) meets k's
                        // first–third edge (column 4).
                        if (TempDigTrianglesSecondPoint[i].Number_First_Point == TempDigTrianglesThirdPoint[k].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces, 4, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesSecondPoint[i].Number_First_Point == TempDigTrianglesThirdPoint[k].Number_Second_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesSecondPoint[i].Number_Third_Point == TempDigTrianglesThirdPoint[k].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces, 4, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesSecondPoint[i].Number_Third_Point == TempDigTrianglesThirdPoint[k].Number_Second_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces);
                        }
                    }
                    k++;
                }

                // Advances j past third-slot entries whose key is below i's second point. Each
                // advance also moves i back by one, clamped at 0, before the for loop adds one
                // again, and the while condition is then re-read with that lowered i.
                while (TempDigTrianglesSecondPoint[i].Number_Second_Point > TempDigTrianglesThirdPoint[j].Number_Third_Point)
                {
                    j++;
                    i--;
                    if (i < 0)
                    {
                        i = 0;//We just tried to take i to less than 0, just set it to 0 here so the while loop can work.
                    }
                    // When j runs past the end, it is pulled back to the last entry and bEnd stops
                    // the outer loop, so j never indexes beyond the array.
                    if (j >= TempDigTrianglesThirdPoint.Length)
                    {
                        j--;
                        bEnd = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same merge walk as CheckTwoEqualsThree, pairing the first-slot copy (key: first point)
        /// with the third-slot copy (key: third point).
        /// </summary>
        private void CheckOneEqualsThree(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesFirstPoint, ZalriViaTriangle[] TempDigTrianglesThirdPoint)
        {
            //We check the easiest case first. The rest will be checked later down.
            int j = 0;
            bool bEnd = false;

            for (int i = 0; i < TempDigTrianglesFirstPoint.Length && !bEnd; i++)
            {
                int k = j;
                while (k < TempDigTrianglesThirdPoint.Length && TempDigTrianglesFirstPoint[i].Number_First_Point == TempDigTrianglesThirdPoint[k].Number_Third_Point)
                {
                    if (TempDigTrianglesFirstPoint[i] != TempDigTrianglesThirdPoint[k])
                    {
                        // Tests for the second shared vertex. i's second equal to k's first marks
                        // i's first–second edge (column 2) and k's first–third edge (column 4).
                        // i's third equal to k's first marks the first–third edge on both (column
                        // 4).
                        if (TempDigTrianglesFirstPoint[i].Number_Second_Point == TempDigTrianglesThirdPoint[k].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[i].Number_Second_Point == TempDigTrianglesThirdPoint[k].Number_Second_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces, 3, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[i].Number_Third_Point == TempDigTrianglesThirdPoint[k].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[i].Number_Third_Point == TempDigTrianglesThirdPoint[k].Number_Second_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[k].iNumberInSurfaceFaces, 3, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);
                        }
                    }
                    k++;
                }

                while (TempDigTrianglesFirstPoint[i].Number_First_Point > TempDigTrianglesThirdPoint[j].Number_Third_Point)
                {
                    j++;
                    i--;
                    if (i < 0)
                    {
                        i = 0;
                    }
                    // The bound is taken from the first-slot copy. All three sorted copies have
                    // the length of the input triangle array, so it equals the third-slot length.
                    if (j >= TempDigTrianglesFirstPoint.Length)
                    {
                        j--;
                        bEnd = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Merge walk pairing the first-slot copy with the second-slot copy, matching a first point
        /// against a second point.
        /// </summary>
        private void CheckOneEqualsTwo(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesFirstPoint, ZalriViaTriangle[] TempDigTrianglesSecondPoint)
        {
            //We check the easiest case first. The rest will be checked later down.
            int j = 0;
            bool bEnd = false;

            for (int i = 0; i < TempDigTrianglesFirstPoint.Length && !bEnd; i++)
            {
                int k = j;
                // k scans the run of second-slot entries whose second point equals i's first
                // point.
                while (k < TempDigTrianglesSecondPoint.Length && TempDigTrianglesFirstPoint[i].Number_First_Point == TempDigTrianglesSecondPoint[k].Number_Second_Point)
                {
                    if (TempDigTrianglesFirstPoint[i] != TempDigTrianglesSecondPoint[k])
                    {
                        // i's first–second edge meets k's second–third edge when i's second equals
                        // k's third. So i records k in column 2, and k records i in column 3.
                        if (TempDigTrianglesFirstPoint[i].Number_Second_Point == TempDigTrianglesSecondPoint[k].Number_Third_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[k].iNumberInSurfaceFaces, 3, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[i].Number_Second_Point == TempDigTrianglesSecondPoint[k].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[k].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[i].Number_Third_Point == TempDigTrianglesSecondPoint[k].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 4, TempDigTrianglesSecondPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[k].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[i].Number_Third_Point == TempDigTrianglesSecondPoint[k].Number_Third_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 4, TempDigTrianglesSecondPoint[k].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[k].iNumberInSurfaceFaces, 3, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);
                        }
                    }
                    k++;
                }

                while (TempDigTrianglesFirstPoint[i].Number_First_Point > TempDigTrianglesSecondPoint[j].Number_Second_Point)
                {
                    j++;
                    i--;
                    if (i < 0)
                    {
                        i = 0;
                    }
                    // Same length bound as in CheckOneEqualsThree; the sorted copies are equally
                    // long.
                    if (j >= TempDigTrianglesFirstPoint.Length)
                    {
                        j--;
                        bEnd = true;
                        break;
                    }
                }
            }
        }

        //This should allways be called before setting an item
        private void CheckAndAddIfNotEqual(int[,] iSurfaceFacesNeighbours, int iRowToAdd, int iColumnToAdd, int iValueToAdd)
        {
            // A slot is written, and the count in column 1 raised, only when the slot holds a
            // different value. Finding the same neighbour again from another slot pairing
            // therefore leaves the count unchanged. Example: row 7 column 2 is -1; adding 12 sets
            // it to 12 and the count to 1, and adding 12 again changes nothing.
            if (iSurfaceFacesNeighbours[iRowToAdd, iColumnToAdd] != iValueToAdd)
            {
                iSurfaceFacesNeighbours[iRowToAdd, iColumnToAdd] = iValueToAdd;
                iSurfaceFacesNeighbours[iRowToAdd, 1]++;
            }
        }

        /// <summary>
        /// Compares entry i with every later entry of the third-slot copy. Because the copy is
        /// sorted ascending on the third point, the inner loop can stop at the first entry with a
        /// larger third point. Matching pairs then test their first and second points to find the
        /// second shared vertex.
        /// </summary>
        private void CheckThreeEqualsThree(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesThirdPoint)
        {
            //We check the rest
            for (int i = 0; i < TempDigTrianglesThirdPoint.Length; i++)
            {
                for (int j = i + 1; j < TempDigTrianglesThirdPoint.Length; j++)
                {
                    // Equal third points plus equal first points mean the first–third edge on both
                    // triangles (column 4). A first point equal to a second point means
                    // first–third on one side and second–third (column 3) on the other.
                    if (TempDigTrianglesThirdPoint[i].Number_Third_Point == TempDigTrianglesThirdPoint[j].Number_Third_Point)
                    {
                        if (TempDigTrianglesThirdPoint[i].Number_First_Point == TempDigTrianglesThirdPoint[j].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[i].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[j].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesThirdPoint[i].Number_First_Point == TempDigTrianglesThirdPoint[j].Number_Second_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[i].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[j].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[i].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesThirdPoint[i].Number_Second_Point == TempDigTrianglesThirdPoint[j].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[i].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[j].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[i].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesThirdPoint[i].Number_Second_Point == TempDigTrianglesThirdPoint[j].Number_Second_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[i].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[j].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[i].iNumberInSurfaceFaces);
                        }

                    }
                    else if (TempDigTrianglesThirdPoint[i].Number_Third_Point < TempDigTrianglesThirdPoint[j].Number_Third_Point)
                    {
                        break;//We have skipped the whole list.
                    }
                }
            }
        }

        /// <summary>
        /// Same pairwise scan as CheckThreeEqualsThree, over the second-slot copy. Shared first
        /// points mean both triangles record the first–second edge in column 2; shared third points
        /// mean both record the second–third edge in column 3.
        /// </summary>
        private void CheckTwoEqualsTwo(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesSecondPoint)
        {
            //We check the rest
            for (int i = 0; i < TempDigTrianglesSecondPoint.Length; i++)
            {
                for (int j = i + 1; j < TempDigTrianglesSecondPoint.Length; j++)
                {
                    if (TempDigTrianglesSecondPoint[i].Number_Second_Point == TempDigTrianglesSecondPoint[j].Number_Second_Point)
                    {
                        if (TempDigTrianglesSecondPoint[i].Number_First_Point == TempDigTrianglesSecondPoint[j].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[j].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesSecondPoint[i].Number_First_Point == TempDigTrianglesSecondPoint[j].Number_Third_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[j].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesSecondPoint[i].Number_Third_Point == TempDigTrianglesSecondPoint[j].Number_First_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[j].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesSecondPoint[i].Number_Third_Point == TempDigTrianglesSecondPoint[j].Number_Third_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[j].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[i].iNumberInSurfaceFaces);

                        }

                    }
                    else if (TempDigTrianglesSecondPoint[i].Number_Second_Point < TempDigTrianglesSecondPoint[j].Number_Second_Point)
                    {
                        break;//We have skipped the whole list.
                    }
                }
            }
        }

        /// <summary>
        /// Pairwise scan over the first-slot copy. j starts at i + 1, so each pair is visited once
        /// and a triangle is never paired with itself. Both sides of a pair are written in the same
        /// step.
        /// </summary>
        private void CheckOneEqualsOne(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesFirstPoint)
        {
            //We check the rest
            for (int i = 0; i < TempDigTrianglesFirstPoint.Length; i++)
            {
                for (int j = i + 1; j < TempDigTrianglesFirstPoint.Length; j++)
                {
                    if (TempDigTrianglesFirstPoint[i].Number_First_Point == TempDigTrianglesFirstPoint[j].Number_First_Point)
                    {
                        // With the first vertex shared, equal third points mark the first–third
                        // edge (column 4) on both triangles and equal second points mark the
                        // first–second edge (column 2) on both. A mixed match marks one of each.
                        if (TempDigTrianglesFirstPoint[i].Number_Third_Point == TempDigTrianglesFirstPoint[j].Number_Third_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[j].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[i].Number_Third_Point == TempDigTrianglesFirstPoint[j].Number_Second_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[j].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesFirstPoint[i].Number_Second_Point == TempDigTrianglesFirstPoint[j].Number_Third_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[j].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesFirstPoint[i].Number_Second_Point == TempDigTrianglesFirstPoint[j].Number_Second_Point)
                        {
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[j].iNumberInSurfaceFaces);
                            this.CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[j].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[i].iNumberInSurfaceFaces);

                        }

                    }
                    else if (TempDigTrianglesFirstPoint[i].Number_First_Point < TempDigTrianglesFirstPoint[j].Number_First_Point)
                    {
                        break;//We have skipped the whole list.
                    }
                }
            }
        }

        /// <summary>
        /// Stores each triangle's centroid, the mean of its three vertices. Vertex numbers index
        /// vPointArrayIncoming directly, so they must already be zero-based. Example: vertices
        /// (0,0,0), (3,0,0) and (0,3,6) give (1,1,2).
        /// </summary>
        public void SetBarryCenter(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] triangleIncoming)
        {
            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                triangleIncoming[i].vBarryCenter = new Vector3(0, 0, 0);
                triangleIncoming[i].vBarryCenter.X = (vPointArrayIncoming[triangleIncoming[i].Number_First_Point].X + vPointArrayIncoming[triangleIncoming[i].Number_Second_Point].X + vPointArrayIncoming[triangleIncoming[i].Number_Third_Point].X) / 3;
                triangleIncoming[i].vBarryCenter.Y = (vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Y + vPointArrayIncoming[triangleIncoming[i].Number_Second_Point].Y + vPointArrayIncoming[triangleIncoming[i].Number_Third_Point].Y) / 3;
                triangleIncoming[i].vBarryCenter.Z = (vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Z + vPointArrayIncoming[triangleIncoming[i].Number_Second_Point].Z + vPointArrayIncoming[triangleIncoming[i].Number_Third_Point].Z) / 3;
            }
        }

        /// <summary>
        /// Swaps the second and third vertex numbers of each triangle that
        /// MathLibrary.AreTrianglePointsClockWise rejects, which reverses its winding. The swap
        /// flips the cross product in CalculateNormalOfTriangle and changes which neighbour column
        /// each edge lands in. Normals or neighbour tables built before this call therefore no
        /// longer match the new vertex order.
        /// </summary>
        public void SortTrianglesClockwise(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] triangleIncoming)
        {
            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                if (!MathLibrary.AreTrianglePointsClockWise(vPointArrayIncoming[triangleIncoming[i].Number_First_Point],
                                                           vPointArrayIncoming[triangleIncoming[i].Number_Second_Point],
                                                           vPointArrayIncoming[triangleIncoming[i].Number_Third_Point]))
                {
                    int Number_Second_Point = triangleIncoming[i].Number_Second_Point;
                    triangleIncoming[i].Number_Second_Point = triangleIncoming[i].Number_Third_Point;
                    triangleIncoming[i].Number_Third_Point = Number_Second_Point;
                }
            }
        }

        /// <summary>
        /// Same centroid calculation for excavator triangles, reading the vertices from
        /// excCorIncoming.vPoint.
        /// </summary>
        public void SetBarryCenter(ZalriVia.DrawingClasses.HelpFullClasses.ExcavatorCoordinatesStruct excCorIncoming, ref ZalriVia.DrawingClasses.HelpFullClasses.ExcavatorTriangle[] triangleIncoming)
        {
            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                triangleIncoming[i].vBarryCenter = new Vector3(0, 0, 0);
                triangleIncoming[i].vBarryCenter.X = (excCorIncoming.vPoint[triangleIncoming[i].Number_First_Point].X + excCorIncoming.vPoint[triangleIncoming[i].Number_Second_Point].X + excCorIncoming.vPoint[triangleIncoming[i].Number_Third_Point].X) / 3;
                triangleIncoming[i].vBarryCenter.Y = (excCorIncoming.vPoint[triangleIncoming[i].Number_First_Point].Y + excCorIncoming.vPoint[triangleIncoming[i].Number_Second_Point].Y + excCorIncoming.vPoint[triangleIncoming[i].Number_Third_Point].Y) / 3;
                triangleIncoming[i].vBarryCenter.Z = (excCorIncoming.vPoint[triangleIncoming[i].Number_First_Point].Z + excCorIncoming.vPoint[triangleIncoming[i].Number_Second_Point].Z + excCorIncoming.vPoint[triangleIncoming[i].Number_Third_Point].Z) / 3;
            }
        }

        /// <summary>
        /// Gives each terrain triangle a solid brush. A base colour scaled by lightFactor and
        /// gammaValue sets the brightest value of each channel, and ReturnColorValue darkens it by
        /// the triangle's angle to the light. fAngleFromLightDirection must already have been set
        /// by CalculateAngleOfNormalOfTriangleVLightDirection.
        /// </summary>
        public void SetColorOfTriangle(ref ZalriViaTriangle[] triangleIncoming, float gammaValue, float differenceScale)
        {
            float lightFactor = 1.5f;

            //152 115 90 Dark Brown

            int Rmax = (int)Math.Round(152 * lightFactor * gammaValue, 0);
            // With gammaValue 1 the maxima are 228, 172 and 135; 172.5 becomes 172 because
            // Math.Round rounds halves to even. Color.FromArgb accepts only 0 to 255. A gamma
            // above about 1.12 therefore lifts red past 255, and brush creation throws for a
            // triangle that faces the light head-on.
            int Gmax = (int)Math.Round(115 * lightFactor * gammaValue, 0);
            int Bmax = (int)Math.Round(90 * lightFactor * gammaValue, 0);

            int iDarkestValue = 0;

            for (int i = 0; i < triangleIncoming.Length; i++)
            {

                // The same angle drives all three channels, so the hue stays fixed and only the
                // brightness changes with orientation.
                triangleIncoming[i].brushToDraw = new System.Drawing.SolidBrush(
                    System.Drawing.Color.FromArgb(ReturnColorValue(Rmax, triangleIncoming[i].fAngleFromLightDirection, iDarkestValue, differenceScale),
                                                  ReturnColorValue(Gmax, triangleIncoming[i].fAngleFromLightDirection, iDarkestValue, differenceScale),
                                                  ReturnColorValue(Bmax, triangleIncoming[i].fAngleFromLightDirection, iDarkestValue, differenceScale)));

            }
        }

        /// <summary>
        /// Excavator triangles carry their own maxima in iRMax, iGMax and iBMax. Each call
        /// multiplies those stored values by gammaValue and writes them back. Two calls with 1.2
        /// therefore leave them scaled by 1.44, and gammaValue 0 sets them to 0 for all later
        /// calls.
        /// </summary>
        public void SetColorOfTriangle(ref ZalriVia.DrawingClasses.HelpFullClasses.ExcavatorTriangle[] triangleIncoming, float gammaValue, float differenceScale)
        {

            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                triangleIncoming[i].iRMax = (int)Math.Round(triangleIncoming[i].iRMax * gammaValue, 0);
                triangleIncoming[i].iGMax = (int)Math.Round(triangleIncoming[i].iGMax * gammaValue, 0);
                triangleIncoming[i].iBMax = (int)Math.Round(triangleIncoming[i].iBMax * gammaValue, 0);
                triangleIncoming[i].TriangleBrush = new System.Drawing.SolidBrush(
                    System.Drawing.Color.FromArgb(ReturnColorValue(triangleIncoming[i].iRMax, triangleIncoming[i].fAngleFromLightDirection, 180, differenceScale),
                                                  ReturnColorValue(triangleIncoming[i].iGMax, triangleIncoming[i].fAngleFromLightDirection, 160, differenceScale),
                                                  ReturnColorValue(triangleIncoming[i].iBMax, triangleIncoming[i].fAngleFromLightDirection, 0, differenceScale)));
            }
        }

        /// <summary>
        /// Darkens a channel by how far the triangle faces away from the light. With c = |cos
        /// angle|, the result is round(bright × (1 − (1 − c) × scale)), floored at 0. Example:
        /// bright 228, angle 60° (c = 0.5) and scale 1 give 114; scale 2 gives 0. Because of the
        /// absolute value, angles of 0 and 180 degrees are equally bright.
        /// </summary>
        private int ReturnColorValue(int iBrightTestValueIncoming, float fAngleIncoming, int iDarkestValue, float differenceScaleFactor)
        {
            double aCosAngle = Math.Abs(Math.Cos(fAngleIncoming));
            double dDifferenceInPercent = 1 - aCosAngle;
            int iValue = (int)Math.Round(iBrightTestValueIncoming * (1 - dDifferenceInPercent * differenceScaleFactor), 0);
            // A scale above 1 can push the product below zero for steep angles; this floor keeps
            // FromArgb from receiving a negative value.
            if (iValue < 0)
            {
                iValue = 0;
            }
            return iValue;
        }

        /// <summary>
        /// Scales iValueIncoming by the dot product of the current camera light direction and the
        /// triangle normal, after turning the normal to point upward (Y not negative). The absolute
        /// value of the rounded product is returned. Example: unit light and normal 45 degrees
        /// apart give a factor of about 0.707, so 200 becomes 141.
        /// </summary>
        private int ReturnColorValue(int iValueIncoming, ZalriViaTriangle triangleIncoming)
        {
            // The static light vector is copied into a local Vector3 value, so Normalize here
            // leaves the shared camera setting unchanged.
            Vector3 vLightDirection = ZalriVia.CameraVariablesClass.vLightDirection;
            vLightDirection.Normalize();
            if (triangleIncoming.vNormal.Y < 0)
            {
                triangleIncoming.vNormal.X = (-triangleIncoming.vNormal.X);
                triangleIncoming.vNormal.Y = (-triangleIncoming.vNormal.Y);
                triangleIncoming.vNormal.Z = (-triangleIncoming.vNormal.Z);
            }

            iValueIncoming = (int)(Math.Abs(Math.Round(Vector3.Dot(vLightDirection, triangleIncoming.vNormal) * iValueIncoming, 0)));
            return iValueIncoming;
        }

        /// <summary>
        /// Same calculation as the overload above, for excavator triangles.
        /// </summary>
        private int ReturnColorValue(int iValueIncoming, ZalriVia.DrawingClasses.HelpFullClasses.ExcavatorTriangle triangleIncoming)
        {
            Vector3 vLightDirection = ZalriVia.CameraVariablesClass.vLightDirection;
            vLightDirection.Normalize();
            if (triangleIncoming.vNormal.Y < 0)
            {
                triangleIncoming.vNormal.X = (-triangleIncoming.vNormal.X);
                triangleIncoming.vNormal.Y = (-triangleIncoming.vNormal.Y);
                triangleIncoming.vNormal.Z = (-triangleIncoming.vNormal.Z);
            }
            iValueIncoming = (int)(Math.Abs(Math.Round(Vector3.Dot(vLightDirection, triangleIncoming.vNormal) * iValueIncoming, 0)));
            return iValueIncoming;
        }

        /// <summary>
        /// Stores, in radians between 0 and π, the angle between the light direction captured at
        /// construction and each triangle's normal. Both vectors need unit length, so
        /// CalculateNormalOfTriangle must run first. Math.Acos returns NaN when rounding has pushed
        /// the dot product past ±1.
        /// </summary>
        public void CalculateAngleOfNormalOfTriangleVLightDirection(ref ZalriViaTriangle[] triangleIncoming)
        {
            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                triangleIncoming[i].fAngleFromLightDirection = (float)Math.Acos(Vector3.Dot(vLightDirectionNormalized, triangleIncoming[i].vNormal));

            }
        }

        /// <summary>
        /// Same angle for excavator triangles; their normals come from the excavator overload of
        /// CalculateNormalOfTriangle.
        /// </summary>
        public void CalculateAngleOfNormalOfTriangleVLightDirection(ref ZalriVia.DrawingClasses.HelpFullClasses.ExcavatorTriangle[] triangleIncoming)
        {
            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                triangleIncoming[i].fAngleFromLightDirection = (float)Math.Acos(Vector3.Dot(vLightDirectionNormalized, triangleIncoming[i].vNormal));

            }
        }

        /// <summary>
        /// Computes the normal as (second − first) × (third − first), normalized, so its direction
        /// follows the vertex order. Example: first (0,0,0), second (1,0,0) and third (0,0,1) give
        /// (0,−1,0). With the last two vertices swapped, the same triangle gives (0,1,0).
        /// </summary>
        public void CalculateNormalOfTriangle(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] triangleIncoming)
        {

            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                Vector3 vFirst = Vector3.Subtract(new Vector3(vPointArrayIncoming[triangleIncoming[i].Number_Second_Point].X, vPointArrayIncoming[triangleIncoming[i].Number_Second_Point].Y, vPointArrayIncoming[triangleIncoming[i].Number_Second_Point].Z),
                                        new Vector3(vPointArrayIncoming[triangleIncoming[i].Number_First_Point].X, vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Y, vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Z));
                Vector3 vSecond = Vector3.Subtract(new Vector3(vPointArrayIncoming[triangleIncoming[i].Number_Third_Point].X, vPointArrayIncoming[triangleIncoming[i].Number_Third_Point].Y, vPointArrayIncoming[triangleIncoming[i].Number_Third_Point].Z),
                                        new Vector3(vPointArrayIncoming[triangleIncoming[i].Number_First_Point].X, vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Y, vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Z));
                triangleIncoming[i].vNormal = Vector3.Cross(vFirst, vSecond);
                triangleIncoming[i].vNormal.Normalize();
            }

        }

        /// <summary>
        /// Same normal calculation for excavator triangles. vPointArrayIncoming must be the array
        /// their vertex numbers index.
        /// </summary>
        public void CalculateNormalOfTriangle(Vector3[] vPointArrayIncoming, ref ZalriVia.DrawingClasses.HelpFullClasses.ExcavatorTriangle[] triangleIncoming)
        {

            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                Vector3 vFirst = Vector3.Subtract(new Vector3(vPointArrayIncoming[triangleIncoming[i].Number_Second_Point].X, vPointArrayIncoming[triangleIncoming[i].Number_Second_Point].Y, vPointArrayIncoming[triangleIncoming[i].Number_Second_Point].Z),
                                        new Vector3(vPointArrayIncoming[triangleIncoming[i].Number_First_Point].X, vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Y, vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Z));
                Vector3 vSecond = Vector3.Subtract(new Vector3(vPointArrayIncoming[triangleIncoming[i].Number_Third_Point].X, vPointArrayIncoming[triangleIncoming[i].Number_Third_Point].Y, vPointArrayIncoming[triangleIncoming[i].Number_Third_Point].Z),
                                        new Vector3(vPointArrayIncoming[triangleIncoming[i].Number_First_Point].X, vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Y, vPointArrayIncoming[triangleIncoming[i].Number_First_Point].Z));
                triangleIncoming[i].vNormal = Vector3.Cross(vFirst, vSecond);
                triangleIncoming[i].vNormal.Normalize();
            }

        }

        /// <summary>
        /// Orders triangles so that the one whose nearest vertex is farthest from the camera comes
        /// first. Each key is the smallest of the three vertex-to-camera distances; the keys are
        /// sorted ascending together with the triangles, and the triangle array is then reversed.
        /// Example: vertex distances 5, 3 and 8 give the key 3.
        /// </summary>
        public void SetShortestDistanceToCameraAndSort(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] zalriViaTriangleIncoming, ZalriVia.CameraVariablesClass camClassIncoming)
        {
            // vPoint only holds the three distances in its X, Y and Z fields; it is not a
            // position.
            Vector3 vPoint = new Vector3(0, 0, 0);
            Vector3 vCoordinateTest = new Vector3(0, 0, 0);
            float[] fValuesForSorting = new float[zalriViaTriangleIncoming.Length];

            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {
                vCoordinateTest.X = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_First_Point].X;
                vCoordinateTest.Y = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_First_Point].Y;
                vCoordinateTest.Z = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_First_Point].Z;
                vPoint.X = Vector3.Subtract(camClassIncoming.vCameraPos, vCoordinateTest).Length();

                vCoordinateTest.X = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Second_Point].X;
                vCoordinateTest.Y = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Second_Point].Y;
                vCoordinateTest.Z = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Second_Point].Z;
                vPoint.Y = Vector3.Subtract(camClassIncoming.vCameraPos, vCoordinateTest).Length();

                vCoordinateTest.X = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Third_Point].X;
                vCoordinateTest.Y = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Third_Point].Y;
                vCoordinateTest.Z = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Third_Point].Z;
                vPoint.Z = Vector3.Subtract(camClassIncoming.vCameraPos, vCoordinateTest).Length();


                fValuesForSorting[i] = vPoint.X;
                if (fValuesForSorting[i] > vPoint.Y)
                {
                    fValuesForSorting[i] = vPoint.Y;
                }
                if (fValuesForSorting[i] > vPoint.Z)
                {
                    fValuesForSorting[i] = vPoint.Z;
                }


            }
            Array.Sort(fValuesForSorting, zalriViaTriangleIncoming);
            Array.Reverse(zalriViaTriangleIncoming);

        }

        /// <summary>
        /// Orders triangles by the straight 3-D distance from their centroid to vVectorToSortFrom,
        /// nearest first, or farthest first when bReverse is set. vBarryCenter must have been
        /// filled by SetBarryCenter. After sorting, positions in the array may no longer match the
        /// iNumberInSurfaceFaces numbering.
        /// </summary>
        public void SetDistanceToBarryPointAndSort(ref ZalriViaTriangle[] zalriViaTriangleIncoming, Vector3 vVectorToSortFrom, bool bReverse)
        {
            float[] fValuesForSorting = new float[zalriViaTriangleIncoming.Length];


            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {
                fValuesForSorting[i] = Vector3.Subtract(zalriViaTriangleIncoming[i].vBarryCenter, vVectorToSortFrom).Length();
            }
            Array.Sort(fValuesForSorting, zalriViaTriangleIncoming);

            if (bReverse)
            {
                Array.Reverse(zalriViaTriangleIncoming);
            }

        }

        /// <summary>
        /// Same ordering, applied in place to the triangles of a DXF object.
        /// </summary>
        public void SetDistanceToBarryPointAndSort(ref ZalriVia.DrawingClasses.GPS_GetInfoClass.DXFObject dxfObject, Vector3 vVectorToSortFrom, bool bReverse)
        {
            float[] fValuesForSorting = new float[dxfObject.Triangles.Length];


            for (int i = 0; i < dxfObject.Triangles.Length; i++)
            {
                fValuesForSorting[i] = Vector3.Subtract(dxfObject.Triangles[i].vBarryCenter, vVectorToSortFrom).Length();
            }
            Array.Sort(fValuesForSorting, dxfObject.Triangles);

            if (bReverse)
            {
                Array.Reverse(dxfObject.Triangles);
            }

        }

        /// <summary>
        /// Same ordering for excavator triangles.
        /// </summary>
        public void SetDistanceToBarryPointAndSort(ref ZalriVia.DrawingClasses.HelpFullClasses.ExcavatorTriangle[] zalriViaTriangleIncoming, Vector3 vVectorToSortFrom, bool bReverse)
        {
            float[] fValuesForSorting = new float[zalriViaTriangleIncoming.Length];


            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {
                fValuesForSorting[i] = Vector3.Subtract(zalriViaTriangleIncoming[i].vBarryCenter, vVectorToSortFrom).Length();
            }
            Array.Sort(fValuesForSorting, zalriViaTriangleIncoming);

            if (bReverse)
            {
                Array.Reverse(zalriViaTriangleIncoming);
            }

        }

        /// <summary>
        /// Leaves the triangles in place and returns a permutation instead. The result lists
        /// triangle positions ordered by horizontal distance (X and Z only, height ignored) from
        /// the given point, nearest first unless bReverse is set. Example: point (0, any, 0) and
        /// centroid (3, 9, 4) give a distance of 5.
        /// </summary>
        public void SetDistanceToBarryPointAndSort2D(ZalriViaTriangle[] zalriViaTriangleIncoming, ref int[] iFaceNrSortedWrtDistanceFromPoint, Vector3 camClassIncoming, bool bReverse)
        {
            float[] fValuesForSorting = new float[zalriViaTriangleIncoming.Length];

            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {

                fValuesForSorting[i] = (float)Math.Sqrt(Math.Pow(camClassIncoming.X - zalriViaTriangleIncoming[i].vBarryCenter.X, 2) + Math.Pow(camClassIncoming.Z - zalriViaTriangleIncoming[i].vBarryCenter.Z, 2));

            }
            // The index array is replaced with a fresh identity list 0, 1, 2, … before sorting, so
            // whatever the caller passed in is discarded.
            iFaceNrSortedWrtDistanceFromPoint = new int[zalriViaTriangleIncoming.Length];
            for (int i = 0; i < iFaceNrSortedWrtDistanceFromPoint.Length; i++)
            {
                iFaceNrSortedWrtDistanceFromPoint[i] = i;
            }
            Array.Sort(fValuesForSorting, iFaceNrSortedWrtDistanceFromPoint);

            if (bReverse)
            {
                Array.Reverse(iFaceNrSortedWrtDistanceFromPoint);
            }
        }

        /// <summary>
        /// The key reads iSouthernMostPoint, so SetSENW must have run on these triangles first.
        /// </summary>
        public void SortTrianglesNorthToSouth(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] zalriViaTriangleIncoming)
        {
            float[] iarrayToSortFrom = new float[zalriViaTriangleIncoming.Length];
            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {
                iarrayToSortFrom[i] = vPointArrayIncoming[zalriViaTriangleIncoming[i].iSouthernMostPoint].Z;
            }

            // The key is the north coordinate (Z) of the southernmost point, and the order is
            // reversed to descending.
            Array.Sort(iarrayToSortFrom, zalriViaTriangleIncoming);

            Array.Reverse(zalriViaTriangleIncoming);


        }

        /// <summary>
        /// Packs the surface's southern, western and lowest values into X, Y and Z of the offset.
        /// The float conversion and the text shift then subtract offset.Y from X, offset.Z from
        /// height and offset.X from the north coordinate, matching the axes FindFarthestNESW uses.
        /// </summary>
        public void SetValueToSubtract(ref ZalriVia.Business.Kinematics.dVector3 vToSubtractEverything, Surfaces surfaceIncoming)
        {
            vToSubtractEverything.X = surfaceIncoming.dSouthernMostPoint;
            vToSubtractEverything.Y = surfaceIncoming.dWesternMostPoint;
            vToSubtractEverything.Z = surfaceIncoming.dLowestPoint;
        }

        /// <summary>
        /// Takes the first string-line coordinate with a non-zero Z as the offset, scanning lines
        /// and points in order. If no point has a Z other than 0, the offset is left as the last
        /// coordinate visited, or unchanged when every line is empty.
        /// </summary>
        public void SetValueToSubtract(ref ZalriVia.Business.Kinematics.dVector3 vToSubtractEverything, StringLines[] stringLineIncoming)
        {
            for (int i = 0; i < stringLineIncoming.Length; i++)
            {
                for (int j = 0; j < stringLineIncoming[i].dVectorWithProfileNumber.Length; j++)
                {
                    vToSubtractEverything = stringLineIncoming[i].dVectorWithProfileNumber[j].dCoordinate;
                    if (vToSubtractEverything.Z != 0)
                    {
                        return;
                    }
                }


            }


        }

        /// <summary>
        /// Finds the extremes of a point set, with X as east, Z as north and Y as height. Points
        /// whose X or Z is exactly 0 are skipped. If every point is skipped or the array is empty,
        /// north, east and highest stay at double.MinValue and the others at double.MaxValue.
        /// Example: (10,2,5) and (4,7,9) give east 10, west 4, north 9, south 5, highest 7, lowest
        /// 2.
        /// </summary>
        public void FindFarthestNESW(ZalriVia.Business.Kinematics.dVector3[] dArrayIncoming, ref double dNorthernPointIncoming, ref double dSouthernPointIncoming, ref double dEasternPointIncoming, ref double dWesternPointIncoming, ref double dLowestPointIncoming, ref double dHighestPointIncoming)
        {
            dNorthernPointIncoming = double.MinValue;
            dSouthernPointIncoming = double.MaxValue;
            dEasternPointIncoming = double.MinValue;
            dWesternPointIncoming = double.MaxValue;
            dLowestPointIncoming = double.MaxValue;
            dHighestPointIncoming = double.MinValue;
            for (int i = 0; i < dArrayIncoming.Length; i++)
            {
                if ((dArrayIncoming[i].X != 0) && (dArrayIncoming[i].Z != 0))
                {
                    if (dArrayIncoming[i].X > dEasternPointIncoming)
                    {
                        dEasternPointIncoming = dArrayIncoming[i].X;
                    }
                    if (dArrayIncoming[i].Z > dNorthernPointIncoming)
                    {
                        dNorthernPointIncoming = dArrayIncoming[i].Z;
                    }
                    if (dArrayIncoming[i].X < dWesternPointIncoming)
                    {
                        dWesternPointIncoming = dArrayIncoming[i].X;
                    }
                    if (dArrayIncoming[i].Z < dSouthernPointIncoming)
                    {
                        dSouthernPointIncoming = dArrayIncoming[i].Z;
                    }
                    if (dArrayIncoming[i].Y > dHighestPointIncoming)
                    {
                        dHighestPointIncoming = dArrayIncoming[i].Y;
                    }
                    if (dArrayIncoming[i].Y < dLowestPointIncoming)
                    {
                        dLowestPointIncoming = dArrayIncoming[i].Y;
                    }

                }
            }



        }

        /// <summary>
        /// Records, for each triangle, the vertex numbers with the smallest and largest Z
        /// (southern, northern) and the smallest and largest X (western, eastern).
        /// SortTrianglesNorthToSouth depends on the southern one.
        /// </summary>
        public void SetSENW(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] triangleIncoming)
        {
            //We find the most eastern, western, northern and southern points on the triangle as well.
            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                // An exception for one triangle, such as a vertex number outside
                // vPointArrayIncoming, is caught, so the remaining triangles are still processed.
                // That triangle keeps whatever extremes were set before the throw.
                try
                {
                    SetSouthernMostPointsTriangle(vPointArrayIncoming, ref triangleIncoming[i]);
                    SetNorthernMostPointsTriangle(vPointArrayIncoming, ref triangleIncoming[i]);
                    SetWesternMostPointsTriangle(vPointArrayIncoming, ref triangleIncoming[i]);
                    SetEasternMostPointsTriangle(vPointArrayIncoming, ref triangleIncoming[i]);
                }
                catch (Exception e)
                {
                    string dependst;
                    dependst = e.Message;
                }

            }
        }

        /// <summary>
        /// Starts from the first vertex and replaces it only when another vertex has a strictly
        /// smaller Z, so on a tie the earlier vertex slot wins.
        /// </summary>
        private void SetSouthernMostPointsTriangle(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle triangleIncoming)
        {
            triangleIncoming.iSouthernMostPoint = triangleIncoming.Number_First_Point;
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
        /// Mirror of the southern search using the larger Z; ties again keep the earlier slot.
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
        /// Same pattern on X with the smaller value; ties keep the earlier slot.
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
        /// Same pattern on X with the larger value; ties keep the earlier slot.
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

        /// <summary>
        /// Converts double coordinates to floats after shifting them by the offset, crossing the
        /// axes the way SetValueToSubtract(Surfaces) packed them: X loses offset.Y, Y loses
        /// offset.Z and Z loses offset.X. Subtracting in double before the cast keeps detail a
        /// float cannot hold at full size; near 6,500,000, consecutive floats are 0.5 apart.
        /// dPointArrayIncoming must be at least as long as vPointArrayIncoming.
        /// </summary>
        public void WithDrawValueToSubtractAndSetEverytingToFloat(ref Vector3[] vPointArrayIncoming, ZalriVia.Business.Kinematics.dVector3[] dPointArrayIncoming, ZalriVia.Business.Kinematics.dVector3 dValueToSubtractEverything)
        {
            for (int i = 0; i < vPointArrayIncoming.Length; i++)
            {
                vPointArrayIncoming[i].X = (float)Math.Round(Convert.ToSingle(dPointArrayIncoming[i].X - dValueToSubtractEverything.Y), 5);
                vPointArrayIncoming[i].Y = (float)Math.Round(Convert.ToSingle(dPointArrayIncoming[i].Y - dValueToSubtractEverything.Z), 5);
                vPointArrayIncoming[i].Z = (float)Math.Round(Convert.ToSingle(dPointArrayIncoming[i].Z - dValueToSubtractEverything.X), 5);
            }
        }

        /// <summary>
        /// Shifts clothoid plan parameters by the offset's X and Y and vertical elevations by its
        /// Z, with no crossing of axes. Either array may be null and is then skipped.
        /// </summary>
        public void WithDrawValueToSubtract(ref ClothoidLine clothoidLineIncoming, ZalriVia.Business.Kinematics.dVector3 dValueToSubtract)
        {
            if (clothoidLineIncoming.clothoidParams != null)
            {
                for (int j = 0; j < clothoidLineIncoming.clothoidParams.Length; j++)
                {
                    clothoidLineIncoming.clothoidParams[j].X = clothoidLineIncoming.clothoidParams[j].X - dValueToSubtract.X;
                    clothoidLineIncoming.clothoidParams[j].Y = clothoidLineIncoming.clothoidParams[j].Y - dValueToSubtract.Y;
                }
            }

            if (clothoidLineIncoming.verticalParams != null)
            {
                int iNumberOfVLFormats = clothoidLineIncoming.verticalParams.Length;
                for (int j = 0; j < iNumberOfVLFormats; j++)
                {
                    clothoidLineIncoming.verticalParams[j].dElevation = clothoidLineIncoming.verticalParams[j].dElevation - dValueToSubtract.Z;
                }
            }
        }

        /// <summary>
        /// Shifts every string-line coordinate by the offset on matching axes, in place in the
        /// caller's arrays.
        /// </summary>
        public void WithDrawValueToSubtract(ref StringLines[] stringLinesIncoming, ZalriVia.Business.Kinematics.dVector3 dValueToSubtract)
        {
            for (int i = 0; i < stringLinesIncoming.Length; i++)
            {
                for (int j = 0; j < stringLinesIncoming[i].dVectorWithProfileNumber.Length; j++)
                {
                    stringLinesIncoming[i].dVectorWithProfileNumber[j].dCoordinate.X = stringLinesIncoming[i].dVectorWithProfileNumber[j].dCoordinate.X - dValueToSubtract.X;
                    stringLinesIncoming[i].dVectorWithProfileNumber[j].dCoordinate.Y = stringLinesIncoming[i].dVectorWithProfileNumber[j].dCoordinate.Y - dValueToSubtract.Y;
                    stringLinesIncoming[i].dVectorWithProfileNumber[j].dCoordinate.Z = stringLinesIncoming[i].dVectorWithProfileNumber[j].dCoordinate.Z - dValueToSubtract.Z;
                }
            }
        }

        /// <summary>
        /// Builds each text's float position from its double position, swapping axes. Float X is
        /// double X minus offset.Y, float Y (height) is double Z minus offset.Z, and float Z is
        /// double Y minus offset.X.
        /// </summary>
        public void WithDrawValueToSubtract(ref ClassDefinitions.TextInPlansClass[] textIncoming, ZalriVia.Business.Kinematics.dVector3 dValueToSubtract)
        {
            for (int i = 0; i < textIncoming.Length; i++)
            {
                textIncoming[i].Position = new Vector3(Convert.ToSingle(textIncoming[i].PositionInDouble.X - dValueToSubtract.Y), Convert.ToSingle(textIncoming[i].PositionInDouble.Z - dValueToSubtract.Z), Convert.ToSingle(textIncoming[i].PositionInDouble.Y - dValueToSubtract.X));
            }
        }

        /// <summary>
        /// Parses lines made of an id and three numbers. The second token goes to Z, the third to X
        /// and the fourth to Y, and the id is made zero-based. If the ids are not exactly 0, 1, 2,
        /// … in order, the points are sorted by id and the sorted ids are returned for
        /// ResetIdsTriangels; otherwise an empty array is returned.
        /// </summary>
        public void SetPointsInTextToVectors(ref ZalriVia.Business.Kinematics.dVector3[] PointInDoubleArray, string[] sPointsInComing, ref int[] iIDInSequence, out bool bIsResettingIDsNecessary)
        {
            char chBlankChar = ' ';
            int[] iIdArray = new int[PointInDoubleArray.Length];
            for (int i = 0; i < sPointsInComing.Length; i++)
            {
                // Splitting on a single space character means two spaces in a row give an empty
                // token, which shifts the later fields.
                string[] words = sPointsInComing[i].Split(chBlankChar);

                PointInDoubleArray[i].X = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[2]);
                PointInDoubleArray[i].Y = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[3]);
                PointInDoubleArray[i].Z = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[1]);
                // Example: ids 1, 3, 2 become 0, 2, 1. The second entry differs from its position,
                // so the points are reordered to ids 0, 1, 2 and that list is returned.
                iIdArray[i] = (Convert.ToInt32(words[0]) - 1);
            }

            bIsResettingIDsNecessary = IsResettingIDsNecessary(iIdArray);
            if (bIsResettingIDsNecessary)
            {
                Array.Sort(iIdArray, PointInDoubleArray);
                iIDInSequence = iIdArray;
            }
            else
            {
                iIDInSequence = new int[0];
            }
        }

        /// <summary>
        /// Replaces each vertex number with the value MathLibrary.FindNumberInSortedList returns
        /// for it from iSorted, the id list returned by SetPointsInTextToVectors. This lets
        /// triangles read with file ids address the reordered point array.
        /// </summary>
        public void ResetIdsTriangels(ref ZalriViaTriangle[] dIncoming, int[] iSorted)
        {
            for (int i = 0; i < dIncoming.Length; i++)
            {
                dIncoming[i].Number_First_Point = MathLibrary.FindNumberInSortedList(iSorted, dIncoming[i].Number_First_Point);
                dIncoming[i].Number_Second_Point = MathLibrary.FindNumberInSortedList(iSorted, dIncoming[i].Number_Second_Point);
                dIncoming[i].Number_Third_Point = MathLibrary.FindNumberInSortedList(iSorted, dIncoming[i].Number_Third_Point);

            }
        }

        /// <summary>
        /// Returns true as soon as any id differs from its position; an empty array counts as in
        /// sequence. Example: 0, 1, 3 returns true at position 2.
        /// </summary>
        private bool IsResettingIDsNecessary(int[] iIdArrayIncoing)
        {
            for (int i = 0; i < iIdArrayIncoing.Length; i++)
            {
                if (iIdArrayIncoing[i] != i)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads a profile number and a height from the first two space-separated tokens, each
        /// rounded to three decimals. Example: 120.12345 and 5.6789 become 120.123 and 5.679.
        /// </summary>
        public void SetPointsInTextTotempProfileAlignement(ref TempProfileAllignment tempProfileAlignementIncoming, string sPointsInComing)
        {
            char chBlankChar = ' ';
            string[] words = sPointsInComing.Split(chBlankChar);
            tempProfileAlignementIncoming.dProfileNumber = Math.Round(ZalriVia.ZalriVia_ConvertClass.ToDouble(words[0]), 3);
            tempProfileAlignementIncoming.dHeight = Math.Round(ZalriVia.ZalriVia_ConvertClass.ToDouble(words[1]), 3);


        }

        /// <summary>
        /// Fills only X and Y of each entry from the first two tokens; Z and the profile number are
        /// left as they were.
        /// </summary>
        public void SetPointsInTextToVectorXY(ref ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] PointInDoubleArray, string[] sPointsInComing)
        {
            char chBlankChar = ' ';
            for (int i = 0; i < sPointsInComing.Length; i++)
            {
                string[] words = sPointsInComing[i].Split(chBlankChar);

                PointInDoubleArray[i].dCoordinate.X = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[0]);
                PointInDoubleArray[i].dCoordinate.Y = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[1]);
            }
        }

        /// <summary>
        /// Two tokens give a point with Z set to 0; any other count reads three tokens. Reading the
        /// second token of a one-token line throws IndexOutOfRangeException.
        /// </summary>
        public void SetPointsInTextToVectorXYZ(ref ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] PointInDoubleArray, string[] sPointsInComing)
        {
            char chBlankChar = ' ';
            for (int i = 0; i < sPointsInComing.Length; i++)
            {
                string[] words = sPointsInComing[i].Split(chBlankChar);
                if (words.Length == 2)
                {
                    PointInDoubleArray[i].dCoordinate.X = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[0]);
                    PointInDoubleArray[i].dCoordinate.Y = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[1]);
                    PointInDoubleArray[i].dCoordinate.Z = 0;
                }
                else
                {
                    PointInDoubleArray[i].dCoordinate.X = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[0]);
                    PointInDoubleArray[i].dCoordinate.Y = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[1]);
                    PointInDoubleArray[i].dCoordinate.Z = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[2]);
                }

            }
        }

        /// <summary>
        /// Same two-or-three-token rule as SetPointsInTextToVectorXYZ, but returns a new coordinate
        /// instead of writing into an array.
        /// </summary>
        public ZalriVia.Business.Kinematics.dVector3 SetTextToCoordinate(string text)
        {
            char chBlankChar = ' ';
            string[] words = text.Split(chBlankChar);
            if (words.Length == 2)
            {
                return new ZalriVia.Business.Kinematics.dVector3(ZalriVia.ZalriVia_ConvertClass.ToDouble(words[0]), ZalriVia.ZalriVia_ConvertClass.ToDouble(words[1]), 0);
            }
            else
            {
                return new ZalriVia.Business.Kinematics.dVector3(ZalriVia.ZalriVia_ConvertClass.ToDouble(words[0]), ZalriVia.ZalriVia_ConvertClass.ToDouble(words[1]), ZalriVia.ZalriVia_ConvertClass.ToDouble(words[2]));
            }
        }

        /// <summary>
        /// Single-entry form of the XY reader; Z and the profile number are not touched.
        /// </summary>
        public void SetPointsInTextToVectorXY(ref ZalriVia.Business.Kinematics.dVector3_W_Profilenumber PointInDoubleArray, string sPointsInComing)
        {
            char chBlankChar = ' '; //Tegnet det deles op på = " " jf. streng dannelsesreglen.
            string[] words = sPointsInComing.Split(chBlankChar);
            PointInDoubleArray.dCoordinate.X = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[0]);
            PointInDoubleArray.dCoordinate.Y = ZalriVia.ZalriVia_ConvertClass.ToDouble(words[1]);


        }

        /// <summary>
        /// Reads three one-based vertex numbers per face line and stores them zero-based, so " 4 5
        /// 6" gives 3, 4, 5. Leading spaces are stripped first, and the trimmed strings are written
        /// back into sFacesInComing, so the caller's array changes too.
        /// </summary>
        public void SetRightPointsForTrianles(ref ZalriViaTriangle[] triangleArrayIncoming, string[] sFacesInComing)
        {
            char chBlankChar = ' ';
            for (int i = 0; i < sFacesInComing.Length; i++)
            {
                while (sFacesInComing[i].StartsWith(" "))
                {
                    sFacesInComing[i] = sFacesInComing[i].Remove(0, 1);
                }
                string[] wordsTri = sFacesInComing[i].Split(chBlankChar);

                triangleArrayIncoming[i].Number_First_Point = Convert.ToInt32(wordsTri[0]) - 1;
                triangleArrayIncoming[i].Number_Second_Point = Convert.ToInt32(wordsTri[1]) - 1;
                triangleArrayIncoming[i].Number_Third_Point = Convert.ToInt32(wordsTri[2]) - 1;


            }
        }

        /// <summary>
        /// Numbers triangles by their current position. The neighbour search uses this number as
        /// its row index, so run this on the array in the order FindTriangleNeighbours will receive
        /// it.
        /// </summary>
        public void SetNumberInSurfaceFaces(ref ZalriViaTriangle[] triangleArrayIncoming)
        {
            for (int i = 0; i < triangleArrayIncoming.Length; i++)
            {
                triangleArrayIncoming[i].iNumberInSurfaceFaces = i;
            }
        }

        /// <summary>
        /// Returns the chord length of a circle of radius R whose arc bulges h from the chord:
        /// √(8Rh − 4h²) = 2√(2Rh − h²). Example: R = 1000 and h = 0.003 give √23.999964 ≈ 4.899. A
        /// negative radicand, as with a negative radius, makes Math.Sqrt return NaN.
        /// </summary>
        public double CalculateLengthOfEachSegment(double dRadiusIncoming, double dAllowedLineHeightIncoming)
        {
            return Math.Abs(Math.Sqrt(8 * dRadiusIncoming * dAllowedLineHeightIncoming - 4 * Math.Pow(dAllowedLineHeightIncoming, 2)));
        }

        /// <summary>
        /// Merges a plan line with a vertical alignment into one list of 3-D points ordered by
        /// profile number. Alignment rows gain X and Y by interpolation along the line, and line
        /// points gain Z by interpolation between rows. Both sets are then merged, sorted, filtered
        /// to the line's start and length, densified and sorted again. When the alignment has no
        /// rows, the result is flagged bNoHeightInfo and is not densified.
        /// </summary>
        public StringLines SetVectorWithProfileNumber(StringLines stringLinesIncoming, TempProfileAlignementArray tempProfileAlignmentIncoming)
        {
            // Vertical-curve rows are first expanded into sampled points, so interpolation between
            // neighbouring rows follows the curve instead of the straight tangents.
            tempProfileAlignmentIncoming = CalculateProfileNumberstempProIncoming(ref tempProfileAlignmentIncoming);
            // Repeated points are removed before interpolation. SetXYFromProfileNumber and
            // SetZFromProfileNumber only walk forward, so the line's points must already be in
            // ascending profile order here.
            RemoveUnwantedStringLinesRegLine(ref stringLinesIncoming);
            ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] dProfileNumberArray = new ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[tempProfileAlignmentIncoming.tempProfileAllignmentArrays.Length];
            bool bSetToZero = false;

            if (tempProfileAlignmentIncoming.tempProfileAllignmentArrays.Length == 0)
            {
                bSetToZero = true;
            }
            for (int i = 0; i < dProfileNumberArray.Length; i++)
            {
                dProfileNumberArray[i].dProfileNumber = tempProfileAlignmentIncoming.tempProfileAllignmentArrays[i].dProfileNumber;
                // Alignment heights go into Z. X and Y are set only by SetXYFromProfileNumber, and
                // only for rows inside the line's profile range.
                dProfileNumberArray[i].dCoordinate.Z = tempProfileAlignmentIncoming.tempProfileAllignmentArrays[i].dHeight;

            }

            this.SetXYFromProfileNumber(ref dProfileNumberArray, stringLinesIncoming.dVectorWithProfileNumber);

            this.SetZFromProfileNumber(ref stringLinesIncoming.dVectorWithProfileNumber, dProfileNumberArray);

            StringLines stringLinesReturn = new StringLines();
            stringLinesReturn.sName = stringLinesIncoming.sName;
            stringLinesReturn.dLength = stringLinesIncoming.dLength;
            stringLinesReturn.dStart = stringLinesIncoming.dStart;
            // The merged array holds the line points followed by the alignment points; the sort
            // below interleaves them by profile number.
            stringLinesReturn.dVectorWithProfileNumber = new ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[stringLinesIncoming.dVectorWithProfileNumber.Length + dProfileNumberArray.Length];


            for (int i = 0; i < stringLinesIncoming.dVectorWithProfileNumber.Length; i++)
            {
                stringLinesReturn.dVectorWithProfileNumber[i] = stringLinesIncoming.dVectorWithProfileNumber[i];
            }

            for (int i = 0; i < dProfileNumberArray.Length; i++)
            {
                stringLinesReturn.dVectorWithProfileNumber[stringLinesIncoming.dVectorWithProfileNumber.Length + i] = dProfileNumberArray[i];
            }

            SortStringLinesOnProfileNumbers(ref stringLinesReturn);

            // Filtering runs after the sort, so it sees the points in profile order.
            this.RemoveUnwantedStringLinesAfterHeightSet(ref stringLinesReturn);

            if (!bSetToZero)
            {
                AddNewLinesIfDistanceToLong(ref stringLinesReturn);
            }

            // A second sort is needed because AddNewLinesIfDistanceToLong appends its new points
            // at the end.
            SortStringLinesOnProfileNumbers(ref stringLinesReturn);
            stringLinesReturn.bNoHeightInfo = bSetToZero;
            return stringLinesReturn;
        }

        /// <summary>
        /// Variant for lines whose stored profile numbers are increments. They are turned into
        /// running totals, then the points are sorted, densified and sorted again, and the line is
        /// marked as having heights.
        /// </summary>
        public void SetVectorWithProfileNumberPlanFeature(ref StringLines stringLinesIncoming)
        {
            RemoveUnwantedStringLinesRegLine(ref stringLinesIncoming);
            AccumulateProfileNumbers(ref stringLinesIncoming);
            SortStringLinesOnProfileNumbers(ref stringLinesIncoming);
            AddNewLinesIfDistanceToLong(ref stringLinesIncoming);
            SortStringLinesOnProfileNumbers(ref stringLinesIncoming);
            stringLinesIncoming.bNoHeightInfo = false;

        }

        /// <summary>
        /// Turns per-point increments into cumulative profile numbers in place. Example: 0, 5, 3, 2
        /// become 0, 5, 8, 10.
        /// </summary>
        public void AccumulateProfileNumbers(ref StringLines stringLines)
        {
            double d = 0;
            for (int i = 0; i < stringLines.dVectorWithProfileNumber.Length; i++)
            {
                d += stringLines.dVectorWithProfileNumber[i].dProfileNumber;
                stringLines.dVectorWithProfileNumber[i].dProfileNumber = d;
            }

        }

        /// <summary>
        /// Copies the profile numbers into a key array so Array.Sort can reorder the points by
        /// them. Array.Sort is not stable, so points with equal profile numbers may swap places.
        /// </summary>
        public static void SortStringLinesOnProfileNumbers(ref StringLines stringLines)
        {
            double[] dSortArray = new double[stringLines.dVectorWithProfileNumber.Length];
            for (int i = 0; i < dSortArray.Length; i++)
            {
                dSortArray[i] = stringLines.dVectorWithProfileNumber[i].dProfileNumber;
            }
            Array.Sort(dSortArray, stringLines.dVectorWithProfileNumber);
        }

        /// <summary>
        /// Inserts extra points on each stretch whose XY length d is over 10 and under 10000, using
        /// n = ⌈d/10⌉, a step of d/n, and points for j = 1 to n − 2. Example: d = 35 gives n = 4
        /// and a step of 8.75, so points are added 8.75 and 17.5 from the start; d = 15 gives n = 2
        /// and no point. Coordinates, height and profile number are interpolated by the same
        /// fraction.
        /// </summary>
        public void AddNewLinesIfDistanceToLong(ref StringLines stringLineIncoming)
        {
            StringLines stringLinesTemp = new StringLines();
            // New points are gathered in a separate list and appended only after the scan, so the
            // loop bound and indexes stay those of the incoming points.
            for (int i = 0; i < stringLineIncoming.dVectorWithProfileNumber.Length - 1; i++)
            {
                double dDistance = ZalriVia.Business.Kinematics.dVector3.DistanceFromXY(stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate, stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate);
                if (dDistance > 10 && dDistance < 10000)
                {
                    int iNumberOfNewLines = (int)Math.Ceiling(dDistance / 10);

                    double dSegmentLength = dDistance / iNumberOfNewLines;

                    ZalriVia.Business.Kinematics.dVector3_W_Profilenumber dTempPoint = new ZalriVia.Business.Kinematics.dVector3_W_Profilenumber();
                    for (int j = 1; j < iNumberOfNewLines - 1; j++)
                    {
                        dTempPoint.dCoordinate.X = stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.X + (stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate.X - stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.X) / dDistance * dSegmentLength * j;

                        dTempPoint.dCoordinate.Y = stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.Y + (stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate.Y - stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.Y) / dDistance * dSegmentLength * j;

                        dTempPoint.dCoordinate.Z = stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.Z + (stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate.Z - stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.Z) / dDistance * dSegmentLength * j;

                        // The profile-number fraction is the XY distance to the new point over the
                        // stretch's XY length. This equals dSegmentLength × j / dDistance, because
                        // the point lies on the straight segment.
                        dTempPoint.dProfileNumber = stringLineIncoming.dVectorWithProfileNumber[i].dProfileNumber + (stringLineIncoming.dVectorWithProfileNumber[i + 1].dProfileNumber - stringLineIncoming.dVectorWithProfileNumber[i].dProfileNumber) * ZalriVia.Business.Kinematics.dVector3.DistanceFromXY(stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate, dTempPoint.dCoordinate) / ZalriVia.Business.Kinematics.dVector3.DistanceFromXY(stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate, stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate);

                        stringLinesTemp.Add(dTempPoint);
                    }
                }
            }
            for (int i = 0; i < stringLinesTemp.dVectorWithProfileNumber.Length; i++)
            {
                stringLineIncoming.Add(stringLinesTemp.dVectorWithProfileNumber[i]);
            }

        }

        /// <summary>
        /// Keeps a point only if three tests pass. Its profile number, rounded to four decimals,
        /// must lie within dStart to dStart + dLength; EqualPrevious, with tolerance
        /// dDiffLimitStringLines, must not flag it; and NumberNotValid must not reject its
        /// coordinate. Example: dStart 100 and dLength 50 keep 150.00004 (which rounds to 150.0000)
        /// and drop 150.0001.
        /// </summary>
        public void RemoveUnwantedStringLinesAfterHeightSet(ref StringLines stringLinesIncoming)
        {
            StringLines stringLinesTemp = new StringLines();
            for (int i = 0; i < stringLinesIncoming.dVectorWithProfileNumber.Length; i++)
            {
                if (!((Math.Round(stringLinesIncoming.dVectorWithProfileNumber[i].dProfileNumber, 4) < Math.Round(stringLinesIncoming.dStart, 4))
                    || (Math.Round(stringLinesIncoming.dVectorWithProfileNumber[i].dProfileNumber, 4) > Math.Round(stringLinesIncoming.dStart + stringLinesIncoming.dLength, 4))
                    || (ZalriVia.UsefulBoolMethods.EqualPrevious(stringLinesIncoming.dVectorWithProfileNumber, i, dDiffLimitStringLines))
                    || (ZalriVia.UsefulBoolMethods.NumberNotValid(stringLinesIncoming.dVectorWithProfileNumber[i].dCoordinate))))
                {
                    stringLinesTemp.Add(stringLinesIncoming.dVectorWithProfileNumber[i]);
                }
            }
            // The line's point array is replaced by the kept points, in their previous order.
            stringLinesIncoming.dVectorWithProfileNumber = stringLinesTemp.dVectorWithProfileNumber;

        }

        /// <summary>
        /// Applies the same range, repeat and validity tests as
        /// RemoveUnwantedStringLinesAfterHeightSet. SortAndRemoveUnwantedStringLines chooses
        /// between the two by its flag.
        /// </summary>
        public void RemoveUnwantedStringLinesBeforeHeightSet(ref StringLines stringLinesIncoming)
        {
            StringLines stringLinesTemp = new StringLines();
            for (int i = 0; i < stringLinesIncoming.dVectorWithProfileNumber.Length; i++)
            {
                if (!((Math.Round(stringLinesIncoming.dVectorWithProfileNumber[i].dProfileNumber, 4) < Math.Round(stringLinesIncoming.dStart, 4))
                    || (Math.Round(stringLinesIncoming.dVectorWithProfileNumber[i].dProfileNumber, 4) > Math.Round(stringLinesIncoming.dStart + stringLinesIncoming.dLength, 4))
                    || (ZalriVia.UsefulBoolMethods.EqualPrevious(stringLinesIncoming.dVectorWithProfileNumber, i, dDiffLimitStringLines))
                    || (ZalriVia.UsefulBoolMethods.NumberNotValid(stringLinesIncoming.dVectorWithProfileNumber[i].dCoordinate))))
                {
                    stringLinesTemp.Add(stringLinesIncoming.dVectorWithProfileNumber[i]);
                }
            }
            stringLinesIncoming.dVectorWithProfileNumber = stringLinesTemp.dVectorWithProfileNumber;

        }

        /// <summary>
        /// Drops only points that EqualPrevious flags with its default tolerance; no profile-range
        /// test is applied.
        /// </summary>
        public void RemoveUnwantedStringLinesRegLine(ref StringLines stringLinesIncoming)
        {
            StringLines stringLinesTemp = new StringLines();
            for (int i = 0; i < stringLinesIncoming.dVectorWithProfileNumber.Length; i++)
            {
                if (!(ZalriVia.UsefulBoolMethods.EqualPrevious(stringLinesIncoming.dVectorWithProfileNumber, i)))
                {
                    stringLinesTemp.Add(stringLinesIncoming.dVectorWithProfileNumber[i]);
                }
            }
            stringLinesIncoming.dVectorWithProfileNumber = stringLinesTemp.dVectorWithProfileNumber;
        }

        /// <summary>
        /// Expands a vertical alignment: ordinary rows are copied, and each row with bRadius is
        /// replaced by its curve start, points sampled along the curve, and its curve end. The
        /// curve is the parabola y = y0 + g1·x + (g2 − g1)·x²/(2L), running from station − L/2 to
        /// station + L/2, where g1 and g2 are the grades to the previous and next rows. A curve row
        /// reads rows i − 1 and i + 1, so it cannot be first or last.
        /// </summary>
        public TempProfileAlignementArray CalculateProfileNumberstempProIncoming(ref TempProfileAlignementArray tempProfileAlignmentArrayIncoming)
        {
            TempProfileAlignementArray tempreturn = new TempProfileAlignementArray(0d);

            for (int i = 0; i < tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays.Length; i++)
            {
                if (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].bRadius)
                {
                    // Sample spacing is the chord whose arc deviates 0.003 from it on the curve's
                    // radius, shortened by the cosine of the steeper grade to measure it
                    // horizontally. Example: radius 1000 gives about 4.899, and a steeper grade of
                    // 0.1 reduces it to about 4.875.
                    double Length = CalculateLengthOfEachSegment(tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dRadius, 0.003);
                    double dHalfOfTheLine = tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dLenght / 2;

                    TempProfileAllignment tempStart = new TempProfileAllignment();
                    tempStart.dProfileNumber = tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dProfileNumber - dHalfOfTheLine;

                    double dGradient1 = (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dHeight - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i - 1].dHeight) / (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dProfileNumber - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i - 1].dProfileNumber);

                    // The start height lies on the incoming tangent, L/2 before the row's station.
                    // Example: previous row at station 0, height 0; this row at station 100,
                    // height 10; L = 40. Then g1 = 0.1, and the curve starts at station 80 with
                    // height 8.
                    tempStart.dHeight = dGradient1 * (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dProfileNumber - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i - 1].dProfileNumber - dHalfOfTheLine) + tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i - 1].dHeight;

                    TempProfileAllignment tempEnd = new TempProfileAllignment();
                    tempEnd.dProfileNumber = tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dProfileNumber + dHalfOfTheLine;

                    double dGradient2 = (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i + 1].dHeight - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dHeight) / (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i + 1].dProfileNumber - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dProfileNumber);

                    // The end height lies on the outgoing tangent, L/2 after the station.
                    // Continuing the example with the next row at station 200, height 10: g2 = 0,
                    // and the curve ends at station 120 with height 10.
                    tempEnd.dHeight = dGradient2 * dHalfOfTheLine + tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dHeight;

                    if (Math.Abs(dGradient2) > Math.Abs(dGradient1))
                    {
                        Length = Math.Abs(Length * Math.Cos(Math.Atan(dGradient2)));
                    }
                    else
                    {
                        Length = Math.Abs(Length * Math.Cos(Math.Atan(dGradient1)));
                    }

                    double FirstTangent = dGradient1;
                    // Coefficient of x² in the parabola. In the example it is (0 − 0.1)/(2·40) =
                    // −0.00125, and at x = 40 the height is −2 + 4 + 8 = 10, meeting the end
                    // point.
                    double VLCA = (dGradient2 - FirstTangent) / (2 * tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i].dLenght);
                    int j = 1;
                    tempreturn.Add(tempStart);
                    TempProfileAllignment tempNewAdded = new TempProfileAllignment();
                    // Samples are added only while strictly before the end station, so the end
                    // point is added once, after the loop.
                    while (tempStart.dProfileNumber + Length * j < tempEnd.dProfileNumber)
                    {
                        // dProfileNumber first holds the distance x from the curve start for the
                        // height formula, then is overwritten with the absolute station.
                        tempNewAdded.dProfileNumber = (Length * j);
                        tempNewAdded.dHeight = (VLCA * Math.Pow(tempNewAdded.dProfileNumber, 2) + FirstTangent * tempNewAdded.dProfileNumber + tempStart.dHeight);
                        tempNewAdded.dProfileNumber = (tempStart.dProfileNumber + Length * j);
                        tempreturn.Add(tempNewAdded);

                        j++;
                    }
                    tempreturn.Add(tempEnd);
                }
                else
                {
                    tempreturn.Add(tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[i]);
                }
            }
            return tempreturn;
        }

        /// <summary>
        /// Places each alignment row on the plan line. j walks forward to the segment whose profile
        /// numbers, rounded to three decimals, bracket the row. The row is put on that segment at a
        /// distance equal to its profile number minus the segment start's. Example: segment (0,0)
        /// at 0 to (3,4) at 5 with profile 2.5 gives (1.5, 2). Rows outside the line's range keep
        /// their X and Y, and a line with fewer than two points changes nothing.
        /// </summary>
        private void SetXYFromProfileNumber(ref ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] dProfileNumberArray, ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] dXYArray)
        {
            if (dXYArray.Length > 1)
            {
                int j = 0;
                for (int i = 0; i < dProfileNumberArray.Length; i++)
                {
                    // The j + 2 bound stops j at the last segment, so j + 1 is always a valid
                    // index.
                    while ((Math.Round(dXYArray[j + 1].dProfileNumber, 3) < Math.Round(dProfileNumberArray[i].dProfileNumber, 3))
                        && (j + 2 < dXYArray.Length))
                    {
                        j++;
                    }
                    if ((Math.Round(dProfileNumberArray[i].dProfileNumber, 3) >= Math.Round(dXYArray[j].dProfileNumber, 3)
                    && (Math.Round(dProfileNumberArray[i].dProfileNumber, 3) <= Math.Round(dXYArray[j + 1].dProfileNumber, 3))))
                    {
                        double dAngle = Math.Atan2(dXYArray[j + 1].dCoordinate.Y - dXYArray[j].dCoordinate.Y, dXYArray[j + 1].dCoordinate.X - dXYArray[j].dCoordinate.X);
                        dProfileNumberArray[i].dCoordinate.X = dXYArray[j].dCoordinate.X + Math.Cos(dAngle) * (dProfileNumberArray[i].dProfileNumber - dXYArray[j].dProfileNumber);
                        dProfileNumberArray[i].dCoordinate.Y = dXYArray[j].dCoordinate.Y + Math.Sin(dAngle) * (dProfileNumberArray[i].dProfileNumber - dXYArray[j].dProfileNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Gives each line point a height by linear interpolation between the two alignment rows
        /// that bracket its profile number, walking j forward in the same way. Example: heights 10
        /// at 0 and 12 at 20 give 10.5 at 5. A null or single-row alignment changes nothing. Two
        /// rows with equal profile numbers divide by zero, which in double arithmetic yields
        /// infinity or NaN rather than an exception.
        /// </summary>
        private void SetZFromProfileNumber(ref ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] dXYWithoutheightIncoming, ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] dProfileWithHeightArrayIncoming)
        {
            int j = 0;
            if ((dProfileWithHeightArrayIncoming != null) && (dProfileWithHeightArrayIncoming.Length > 1))
            {
                for (int i = 0; i < dXYWithoutheightIncoming.Length; i++)
                {
                    while ((Math.Round(dProfileWithHeightArrayIncoming[j + 1].dProfileNumber, 3) < Math.Round(dXYWithoutheightIncoming[i].dProfileNumber, 3))
                        && (j + 2 < dProfileWithHeightArrayIncoming.Length))
                    {
                        j++;
                    }
                    if ((Math.Round(dXYWithoutheightIncoming[i].dProfileNumber, 3) >= Math.Round(dProfileWithHeightArrayIncoming[j].dProfileNumber, 3)
                        && (Math.Round(dXYWithoutheightIncoming[i].dProfileNumber, 3) <= Math.Round(dProfileWithHeightArrayIncoming[j + 1].dProfileNumber, 3))))
                    {
                        double dGradient = (dProfileWithHeightArrayIncoming[j + 1].dCoordinate.Z - dProfileWithHeightArrayIncoming[j].dCoordinate.Z) / (dProfileWithHeightArrayIncoming[j + 1].dProfileNumber - dProfileWithHeightArrayIncoming[j].dProfileNumber);
                        dXYWithoutheightIncoming[i].dCoordinate.Z = dProfileWithHeightArrayIncoming[j].dCoordinate.Z + dGradient * (dXYWithoutheightIncoming[i].dProfileNumber - dProfileWithHeightArrayIncoming[j].dProfileNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Places start, the given points and end in one array, and gives each given point a
        /// profile number equal to the previous one plus the XY distance to it. Example: start
        /// (0,0) at 0 with points (3,4) and (6,8) gives 5 and 10. The end element is stored as
        /// passed, keeping its own profile number.
        /// </summary>
        public ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] SetProfileNumberFrom2DPointList(ZalriVia.Business.Kinematics.dVector3_W_Profilenumber dStart, ZalriVia.Business.Kinematics.dVector3_W_Profilenumber dEnd, ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] dProfileArray)
        {
            ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[] dReturnArray = new ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[dProfileArray.Length + 2];
            dReturnArray[0] = dStart;
            dReturnArray[dReturnArray.Length - 1] = dEnd;

            for (int i = 0; i < dProfileArray.Length; i++)
            {
                dReturnArray[i + 1] = dProfileArray[i];
                // The point is copied into the array first, so the distance reads its own
                // coordinates against the entry before it.
                dReturnArray[i + 1].dProfileNumber = dReturnArray[i].dProfileNumber + Math.Sqrt(Math.Pow(dReturnArray[i + 1].dCoordinate.X - dReturnArray[i].dCoordinate.X, 2) + Math.Pow(dReturnArray[i + 1].dCoordinate.Y - dReturnArray[i].dCoordinate.Y, 2));
            }
            return dReturnArray;

        }

        /// <summary>
        /// Splits the last line of the array into pieces at the indexes in
        /// tempProfIncoming.iPVIStart, and gives each point the height and profile number of the
        /// alignment row with the same index. The first piece takes the last line's place and the
        /// others are appended. With no alignment rows, the last line is only flagged
        /// bNoHeightInfo. If the row count differs from the line's point count after repeat
        /// removal, the array keeps the deduplicated last line unsplit.
        /// </summary>
        public void SetVectorWithProfileNumberIrregularLine(ref StringLines[] stringLinesArrayIncoming, TempProfileAlignementArray tempProfIncoming)
        {
            if (tempProfIncoming.tempProfileAllignmentArrays.Length == 0)
            {
                stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].bNoHeightInfo = true;
                return;
            }

            RemoveUnwantedStringLinesRegLine(ref stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1]);


            // One new line per start index. Each copies the last line's flags and takes that
            // line's name plus sStringToremove and its own number.
            StringLines[] stringLinesNewAdded = new StringLines[tempProfIncoming.iPVIStart.Length];

            for (int i = 0; i < stringLinesNewAdded.Length; i++)
            {
                stringLinesNewAdded[i] = new StringLines();
                stringLinesNewAdded[i].bCenterLine = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].bCenterLine;
                stringLinesNewAdded[i].bIrregularLine = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].bIrregularLine;
                stringLinesNewAdded[i].bNoHeightInfo = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].bNoHeightInfo;
                stringLinesNewAdded[i].sName = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].sName + sStringToremove + i.ToString();
            }


            if (tempProfIncoming.tempProfileAllignmentArrays.Length == stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber.Length)
            {
                int iNumberOfArrayInStringLinesIncoming = 0;

                // Piece j covers points from iPVIStart[j] up to, but not including, iPVIStart[j +
                // 1]. The last piece runs from the last start to the end of the line, and points
                // before iPVIStart[0] go into no piece. Example: starts 0, 4 and 9 on 12 points
                // give pieces 0–3, 4–8 and 9–11.
                for (int j = 0; j < tempProfIncoming.iPVIStart.Length - 1; j++)
                {
                    stringLinesNewAdded[iNumberOfArrayInStringLinesIncoming].dVectorWithProfileNumber = new ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[tempProfIncoming.iPVIStart[j + 1] - tempProfIncoming.iPVIStart[j]];
                    for (int i = tempProfIncoming.iPVIStart[j]; i < tempProfIncoming.iPVIStart[j + 1]; i++)
                    {
                        stringLinesNewAdded[iNumberOfArrayInStringLinesIncoming].dVectorWithProfileNumber[i - tempProfIncoming.iPVIStart[j]].dCoordinate = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber[i].dCoordinate;
                        // X and Y come from the line point, while Z and the profile number come
                        // from the alignment row at the same index; this is why the two counts
                        // must match.
                        stringLinesNewAdded[iNumberOfArrayInStringLinesIncoming].dVectorWithProfileNumber[i - tempProfIncoming.iPVIStart[j]].dCoordinate.Z = tempProfIncoming.tempProfileAllignmentArrays[i].dHeight;
                        stringLinesNewAdded[iNumberOfArrayInStringLinesIncoming].dVectorWithProfileNumber[i - tempProfIncoming.iPVIStart[j]].dProfileNumber = tempProfIncoming.tempProfileAllignmentArrays[i].dProfileNumber;
                    }
                    iNumberOfArrayInStringLinesIncoming++;
                }


                stringLinesNewAdded[iNumberOfArrayInStringLinesIncoming].dVectorWithProfileNumber = new ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber.Length - tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]];
                for (int i = tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]; i < stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber.Length; i++)
                {
                    stringLinesNewAdded[iNumberOfArrayInStringLinesIncoming].dVectorWithProfileNumber[i - tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]].dCoordinate = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber[i].dCoordinate;
                    stringLinesNewAdded[iNumberOfArrayInStringLinesIncoming].dVectorWithProfileNumber[i - tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]].dCoordinate.Z = tempProfIncoming.tempProfileAllignmentArrays[i].dHeight;
                    stringLinesNewAdded[iNumberOfArrayInStringLinesIncoming].dVectorWithProfileNumber[i - tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]].dProfileNumber = tempProfIncoming.tempProfileAllignmentArrays[i].dProfileNumber;
                }

                for (int i = 0; i < stringLinesNewAdded.Length; i++)
                {

                    // Each piece is sorted, cleared of repeated points, densified and sorted
                    // again. These are the same steps as SetVectorWithProfileNumberPlanFeature,
                    // without accumulating profile numbers.
                    SortStringLinesOnProfileNumbers(ref stringLinesNewAdded[i]);
                    RemoveUnwantedStringLinesRegLine(ref stringLinesNewAdded[i]);
                    AddNewLinesIfDistanceToLong(ref stringLinesNewAdded[i]);
                    SortStringLinesOnProfileNumbers(ref stringLinesNewAdded[i]);
                    stringLinesNewAdded[i].bNoHeightInfo = false;
                }




                // One slot fewer than the sum, because the first piece overwrites the last
                // incoming line. Example: 3 lines and 3 pieces give 5 slots, with piece 0 at index
                // 2.
                StringLines[] sReturn = new StringLines[stringLinesArrayIncoming.Length + stringLinesNewAdded.Length - 1];
                for (int i = 0; i < stringLinesArrayIncoming.Length; i++)
                {
                    sReturn[i] = stringLinesArrayIncoming[i];
                }
                for (int i = 0; i < stringLinesNewAdded.Length; i++)
                {
                    sReturn[stringLinesArrayIncoming.Length - 1 + i] = stringLinesNewAdded[i];
                }

                stringLinesArrayIncoming = sReturn;

            }
        }

        /// <summary>
        /// Finds lines whose iNumberOfLayers is above 1, keeping the first line seen for each name,
        /// and makes that many copies named by appending 0, 1, 2, … to the name. It then walks the
        /// layers in order, putting the next copy in place of the first line with the old name in
        /// each layer. Example: line A with 3 layers, found in layers 0, 2 and 5, becomes A0, A1
        /// and A2 there.
        /// </summary>
        public void DuplicateLinesIfNeeded(ref XML_Map_Info xmlMapInfoIncoming)
        {
            StringLines[] stringLinesDuplicates = new StringLines[0];
            int[] iNumberOfDuplicates = new int[0];

            for (int k = 0; k < xmlMapInfoIncoming.stringLineLayerArray.Length; k++)
            {
                for (int j = 0; j < xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer.Length; j++)
                {
                    if ((xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[j].iNumberOfLayers > 1)
                        && (!(ZalriVia.UsefulBoolMethods.CheckIfNameIsEqualToOneInArray(xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[j], stringLinesDuplicates))))
                    {
                        stringLinesDuplicates = ZalriVia.UsefulArrayMethods.ExpandArray(stringLinesDuplicates, xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[j]);
                        // The two ExpandArray calls run together in the same branch, and later
                        // code reads entry i of both as one line and its copy count.
                        iNumberOfDuplicates = ZalriVia.UsefulArrayMethods.ExpandArray(iNumberOfDuplicates, xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[j].iNumberOfLayers);
                    }
                }
            }

            for (int i = 0; i < stringLinesDuplicates.Length; i++)
            {
                string sNameOfOldLine = stringLinesDuplicates[i].sName;
                StringLines[] stringLinesDuplicateArray = new StringLines[iNumberOfDuplicates[i]];
                for (int j = 0; j < stringLinesDuplicateArray.Length; j++)
                {
                    stringLinesDuplicateArray[j] = stringLinesDuplicates[i].DuplicateLine(sNameOfOldLine + j.ToString());
                }

                //Here we replace all lines that are to be duplicated with the new array containing duplicates + new name.
                int k = 0;
                for (int j = 0; j < xmlMapInfoIncoming.stringLineLayerArray.Length; j++)
                {
                    for (int s = 0; s < xmlMapInfoIncoming.stringLineLayerArray[j].stringLinesInLayer.Length; s++)
                    {
                        if (xmlMapInfoIncoming.stringLineLayerArray[j].stringLinesInLayer[s].sName == sNameOfOldLine)
                        {
                            xmlMapInfoIncoming.stringLineLayerArray[j].stringLinesInLayer[s] = stringLinesDuplicateArray[k];
                            // k counts the layers where the name was found. More such layers than
                            // copies would index past the copy array and throw. The break replaces
                            // only the first match within a layer.
                            k++;
                            break;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Applies RemoveZeroCoordinate to every line in place.
        /// </summary>
        public void RemoveZeroCoordinates(ref StringLines[] stringLinesIncoming)
        {
            for (int i = 0; i < stringLinesIncoming.Length; i++)
            {

                this.RemoveZeroCoordinate(ref stringLinesIncoming[i]);

            }
        }


        /// <summary>
        /// Rebuilds the point list without the points UsefulBoolMethods.CoordinateIsZero reports,
        /// keeping the order of the rest.
        /// </summary>
        public void RemoveZeroCoordinate(ref StringLines stringLinesIncoming)
        {
            StringLines stringLinesTemp = new StringLines();
            for (int j = 0; j < stringLinesIncoming.dVectorWithProfileNumber.Length; j++)
            {
                if (!ZalriVia.UsefulBoolMethods.CoordinateIsZero(stringLinesIncoming.dVectorWithProfileNumber[j].dCoordinate))
                {
                    stringLinesTemp.Add(stringLinesIncoming.dVectorWithProfileNumber[j]);
                }


            }
            stringLinesIncoming.dVectorWithProfileNumber = stringLinesTemp.dVectorWithProfileNumber;
        }

        /// <summary>
        /// Sorts by profile number before filtering, so the repeated-point test sees the points in
        /// profile order; bBeforeHeightSet picks which filter runs.
        /// </summary>
        public void SortAndRemoveUnwantedStringLines(ref StringLines stringLineIncoming, bool bBeforeHeightSet)
        {
            SortStringLinesOnProfileNumbers(ref stringLineIncoming);
            if (bBeforeHeightSet)
            {
                this.RemoveUnwantedStringLinesBeforeHeightSet(ref stringLineIncoming);
            }
            else
            {
                this.RemoveUnwantedStringLinesAfterHeightSet(ref stringLineIncoming);
            }
        }

        /// <summary>
        /// Copies vertex numbers as given, without subtracting 1, because AddFacesIfNotOmmited
        /// already made them zero-based. zalriViaTriangle must be at least as long as
        /// trianglePoints.
        /// </summary>
        public void SetRightPointsForTrianles(ref ZalriViaTriangle[] zalriViaTriangle, ReadXMLFromFile.trianglePoints[] trianglePoints)
        {
            for (int i = 0; i < trianglePoints.Length; i++)
            {
                zalriViaTriangle[i].Number_First_Point = trianglePoints[i].FirstPoint;
                zalriViaTriangle[i].Number_Second_Point = trianglePoints[i].SecondPoint;
                zalriViaTriangle[i].Number_Third_Point = trianglePoints[i].ThirdPoint;

            }

        }

        /// <summary>
        /// Reads the current XML node's text, removes unwanted characters with
        /// RemoveUnwantedCharsFromXML, strips leading spaces and adds a zero-based triangle from
        /// the first three tokens. Values with fewer than three tokens add nothing, and tokens
        /// after the third are ignored. A non-numeric token makes Convert.ToInt32 throw a
        /// FormatException.
        /// </summary>
        public void AddFacesIfNotOmmited(System.Xml.XmlTextReader xmlTextReaderIncoming, ref List<ReadXMLFromFile.trianglePoints> tempTriangles)
        {
            string sFace = xmlTextReaderIncoming.Value;

            sFace = ZalriVia.UsefulStringMethods.RemoveUnwantedCharsFromXML(sFace);

            while (sFace.StartsWith(" "))
            {
                sFace = sFace.Remove(0, 1);
            }


            string[] wordsTri = sFace.Split(' ');
            if (wordsTri.Length > 2)
            {
                ReadXMLFromFile.trianglePoints triangeltemp = new ReadXMLFromFile.trianglePoints(Convert.ToInt32(wordsTri[0]) - 1, Convert.ToInt32(wordsTri[1]) - 1, Convert.ToInt32(wordsTri[2]) - 1);
                tempTriangles.Add(triangeltemp);
            }

        }

        /// <summary>
        /// Copies DXF coordinates with Y and Z exchanged, so the DXF Z value becomes Y, the axis
        /// FindFarthestNESW treats as height. It always reports that no id reset is needed and
        /// leaves iIdArraySorted as the caller passed it.
        /// </summary>
        public void SetPointsInTextToVectors(ref ZalriVia.Business.Kinematics.dVector3[] dPointsArray, netDxf.Vector3[] coordinatesInTriangles, ref int[] iIdArraySorted, out bool bIsItNecessaryToResetIDs)
        {
            bIsItNecessaryToResetIDs = false;
            int[] iIdArray = new int[dPointsArray.Length];


            for (int i = 0; i < coordinatesInTriangles.Length; i++)
            {

                dPointsArray[i].Z = coordinatesInTriangles[i].Y;
                dPointsArray[i].Y = coordinatesInTriangles[i].Z;
                dPointsArray[i].X = coordinatesInTriangles[i].X;
                iIdArray[i] = i;

            }

        }
    }
}
