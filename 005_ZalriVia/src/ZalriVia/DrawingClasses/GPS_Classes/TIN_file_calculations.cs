/*
 * Computes ground profiles under straight lines across a triangulated terrain stored as tables.
 * LinesOfVerticalIntersection finds a start face through CheckIfInsideMapAndAdjustSquareSize and
 * IdentifyStartFaceF0. It then has StraightLineSearchGivenStartTriangle walk from face to face,
 * using IsLineIntersectingTriangle to find edge crossings and storing x, y, z triples. The main
 * profile ends at P5_BT; BjornsWay places left and right cross profiles, and an optional extension
 * continues past P5_BT. From these it derives pitch, roll and depth, and converts each profile to
 * distance and height pairs. Cached faces, search squares, direction codes and scratch matrices
 * are instance fields, so each call builds on what the previous one left.
 */
using System;
using System.Collections;
using System.Drawing;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using ZalriVia.Sensor.MathLibrary;

namespace ZalriVia.DrawingClasses.GPS_Classes
{
    /////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Description of TIN_file_calculations.
    /// </summary>
    public class TIN_file_calculations
    {
        //----------------------------------------------------------------------

        private bool bDEBUG_LVI;
        /// <summary>
        /// bDEBUG_LVI, bDEBUG_RollAngleDef and bDEBUG_ExOnly only switch Console diagnostics and
        /// the roll debug counter. Nothing in this class assigns them, so they keep their default
        /// value of false.
        /// </summary>
        private bool bDEBUG_RollAngleDef; // Set to false in release
        private bool bDEBUG_ExOnly;

        /// <summary>
        /// Shared scratch result written by the face lookups, square probes, intersection tests and
        /// containment tests. Because it is a field, a nested call can overwrite a value that an
        /// outer method reads later, so it only means something right after the call that set it.
        /// CheckIfInsideMapAndAdjustSquareSize returns this field directly.
        /// </summary>
        private bool bCommandSuccessful;

        /// <summary>
        /// Point counter for the main profile. LinesOfVerticalIntersection resets it to 0 and
        /// passes it by ref to the walks that fill dLineSegments, which add one for every x, y, z
        /// triple they store.
        /// </summary>
        private int iNumberOfPointsIn_dLineSegments;

        private DrawTriangles drawTriangles;

        /// <summary>
        /// Its SetDistanceToBarryPointAndSort2D call fills the distance-sorted face list.
        /// IdentifyStartFaceF0 falls back on that list when the cached face and its three
        /// neighbours do not contain the point.
        /// </summary>
        private ReadXMLCalculationClass readXMLCalculationClass;

        /// <summary>
        /// Passed to that sort. The sorted values are then used directly as row numbers into
        /// iFaces, so this array and the face table later passed to LinesOfVerticalIntersection
        /// must list the faces in the same order.
        /// </summary>
        private ZalriViaTriangle[] zalriViaTriangle;

        /// <summary>
        /// Read only on the first LinesOfVerticalIntersection call. Its east, west, north and south
        /// extents size the search squares.
        /// </summary>
        private Surfaces surfaces;

        // ------------------------------two help variables for LVI() below----------------------------------

        private int iRowNumberOf_iFaces_of_MapEdge;

        /// <summary>
        /// Receives the end face reported by the left, right and extension walks. Those values are
        /// never read, but the walk's ref parameter needs a variable.
        /// </summary>
        private int iDummy;

        /// <summary>
        /// Tolerance for treating two x or y coordinates as the same point. It is also the step by
        /// which a walk's start point is shifted when the line runs exactly through a triangle
        /// corner.
        /// </summary>
        private const double dEpsilon_IntersCheck = 0.0000001;
        /// <summary>
        /// When a face's two crossings lie closer than this in both x and y, a height is taken from
        /// one crossing instead of interpolated. This avoids dividing by an almost-zero coordinate
        /// difference.
        /// </summary>
        private const double dMinDistanceXYBetCoor = 0.01;
        /// <summary>
        /// Threshold below which a coordinate difference counts as zero when direction vectors are
        /// built. It also sets how close a cosine must come to 1 before an angle is forced to 0.
        /// </summary>
        private const double dEpsilon_NormalVector = 0.0000000001; 

        /// <summary>
        /// Result of the most recent IsPointLeftOrRightOfLineAB call made by BjornsWay or
        /// ZalretorsWay; it is read only right after being set.
        /// </summary>
        private EnumWrtLineABThePointIs WrtLineABThePointIs = EnumWrtLineABThePointIs.UNKNOWN_SO_EXIT;

        /// <summary>
        /// Quadrant codes for the sign of an x, y difference. Direction1 means dx &gt; 0 and dy
        /// &gt;= 0; Direction2 means dx &lt;= 0 and dy &gt; 0; Direction3 means dx &lt; 0 and dy
        /// &lt;= 0; Direction4 means dx &gt;= 0 and dy &lt; 0. A difference that is zero in both
        /// matches no case, and the target keeps its previous code.
        /// </summary>
        private enum EnumLineDirection { Direction1_Xpos_Ypos = 0,
                                         Direction2_Xneg_Ypos = 1,
                                         Direction3_Xneg_Yneg = 2,
                                         Direction4_Xpos_Yneg = 3,
                                         EXIT_NOT_SET = 4 }
        /// <summary>
        /// Both are set inside the walk but never reset at its start, so a walk begins with
        /// whatever quadrants the previous walk left. EXIT_NOT_SET lasts only until the first
        /// assignment on this instance.
        /// </summary>
        private EnumLineDirection DirectionOfLVI_ThisIter = EnumLineDirection.EXIT_NOT_SET;
        private EnumLineDirection DirectionOfLVI_1iterAgo = EnumLineDirection.EXIT_NOT_SET;

        /// <summary>
        /// Labels which part of the current triangle a crossing lies on: one of the three edges,
        /// one of the three corners, or NONE_EXIT when IsLineIntersectingTriangle found fewer than
        /// two crossings.
        /// </summary>
        private enum enumIntersectionPointIs { P1_P2 = 0, 
                                               P2_P3 = 1, 
                                               P1_P3 = 2, 
                                               Vertex_P1 = 3, 
                                               Vertex_P2 = 4, 
                                               Vertex_P3 = 5, 
                                               NONE_EXIT = 6,
                                               }

        /// <summary>
        /// After each IsLineIntersectingTriangle call, the _1 label belongs to LinePoint1_ThisIter,
        /// the crossing nearer P5_BT, and it decides which neighbour the walk enters next. The _2
        /// label belongs to the farther crossing.
        /// </summary>
        private enumIntersectionPointIs cvIntersectionPoint_1_Is = enumIntersectionPointIs.NONE_EXIT;
        private enumIntersectionPointIs cvIntersectionPoint_2_Is = enumIntersectionPointIs.NONE_EXIT;

        /// <summary>
        /// Holds the crossing with edge P1–P3. It also serves as swap storage when
        /// IsLineIntersectingTriangle reorders its two result points.
        /// </summary>
        private Matrix LinePoint3_tmp = new Matrix(3, 1);
        /// <summary>
        /// Scratch 3×1 vectors reused for the current triangle's corners during walks. Later in
        /// LinesOfVerticalIntersection they hold the slope vectors for the pitch and roll angles,
        /// so their contents change meaning between phases.
        /// </summary>
        private Matrix P1 = new Matrix(3, 1);
        private Matrix P2 = new Matrix(3, 1);
        private Matrix P3 = new Matrix(3, 1);

        /// <summary>
        /// Crossing of the current face nearest P5_BT, which is where the walk leaves that face.
        /// The walk stores it as the next profile point when it moves on to the neighbour.
        /// </summary>
        private Matrix LinePoint1_ThisIter = new Matrix(3, 1);

        /// <summary>
        /// Copies of the previous pass's crossings. When the walk bounces back, it uses them to
        /// interpolate P5_BT's height in the face it left one pass earlier.
        /// </summary>
        private Matrix LinePoint1_1IterAgo = new Matrix(3, 1);

        /// <summary>
        /// Farther crossing of the current face, paired with LinePoint1 for height interpolation.
        /// Its 1IterAgo copy keeps the previous pass's value.
        /// </summary>
        private Matrix LinePoint2_ThisIter = new Matrix(3, 1);
        private Matrix LinePoint2_1IterAgo = new Matrix(3, 1);

        /// <summary>
        /// Start face for the next walk. The face lookups set it by ref, and
        /// LinesOfVerticalIntersection assigns it before several walks. The walk takes it by value
        /// under the same parameter name, so face changes during a walk never come back to this
        /// field.
        /// </summary>
        private int iRowNumberOf_iFaces_ThisIter = -1;

        /// <summary>
        /// Face history used to detect bounces. LinesOfVerticalIntersection resets both fields to
        /// -1, and walks take them by value, so every walk starts with a history of -1.
        /// </summary>
        private int iRowNumberOf_iFaces_1iterAgo = -1;
        private int iRowNumberOf_iFaces_2iterAgo = -1;

        // Below are help variables for function IdentifyStartFaceF0() describing start radius for search and if the PC and BP SC is inside or outside terrain model
        // Square around the point : Center = coordinates of point ; The following variables talk about the square radius
        private double dRadius_P3_SC = 50.0;
        /// <summary>
        /// Upper bound for growing the square around P3_SC. SetMaximumSquareSize replaces both
        /// maxima and both current radii on the first call, so 50 only matters before that.
        /// </summary>
        private double dRadius_P3_SC_MaximumValue = 50.0;
        /// <summary>
        /// The same radius and upper bound for the square around P5_BT, managed separately from the
        /// P3_SC pair.
        /// </summary>
        private double dRadius_P5_BT = 50.0;
        private double dRadius_P5_BT_MaximumValue = 50.0;

        // The start face when for point P3_SC and P5_BT
        private int iNumberOfFaceInWhich_P3_SC_isLocated = -1;
        /// <summary>
        /// Cached face of each point, -1 until IdentifyStartFaceF0 first finds one. Later lookups
        /// test this face and its three neighbours before scanning the sorted list. Successful
        /// square probes also overwrite it with the face that holds the probe point.
        /// </summary>
        private int iNumberOfFaceInWhich_P5_BT_isLocated = -1;

        // This variable will contain the faces sorted with closest center of face away from P3_SC ( i.e. is sorted wrt distance away from P3_SC )
        private int[] iFaceNrSortedWrtDistanceFrom_P3_SC = new int[0];
        // The same but wrt distance from P5_BT
        private int[] iFaceNrSortedWrtDistanceFrom_P5_BT = new int[0];

        /// <summary>
        /// Cap on how many sorted faces IdentifyStartFaceF0 tests. It is shared by both points and
        /// lowered to the sorted list's length whenever that list is shorter; nothing raises it
        /// again.
        /// </summary>
        private int iMaxNumberOfFacesToCheck = 100;

        /// <summary>
        /// True when the last lookup ended with a square around the point whose sample points all
        /// missed the map. While the point stays strictly inside that square, the next lookup
        /// returns false without searching.
        /// </summary>
        private bool bP3_SC_FarFromMap_LastIteration;
        private bool bP5_BT_FarFromMap_LastIteration;
        /// <summary>
        /// Bounds of the last square probed around each point: centre plus or minus the radius in x
        /// and y. IsSquareAround_P4_BP_InsideMap writes them, and they are recomputed when a grown
        /// radius is stepped back.
        /// </summary>
        private double dP3_SC_PlusX;
        private double dP3_SC_PlusY;
        private double dP3_SC_MinusX;
        private double dP3_SC_MinusY;
        private double dP5_BT_PlusX;
        private double dP5_BT_PlusY;
        private double dP5_BT_MinusX;
        private double dP5_BT_MinusY;

        /// <summary>
        /// Makes SetMaximumSquareSize run only on the first LinesOfVerticalIntersection call of
        /// this instance. Later changes to the surface extents are not picked up.
        /// </summary>
        private bool bMaxSquareSizeIsSet = false;
        /// <summary>
        /// Set when the search starting at P3_SC cannot produce a profile that reaches P4_BP and
        /// P5_BT. It triggers the fallback that starts from P5_BT's own face.
        /// </summary>
        private bool bP3_AndOr_P4_OutsideMap = false;

        // BEGIN DEBUG
        private int iDEBUG_Counter1 = 0;
        /// <summary>
        /// iDEBUG_Counter1 counts pitch computations. iDEBUG_Counter2 counts roll computations
        /// while bDEBUG_RollAngleDef is set, and is reset after each printout once it passes 200.
        /// </summary>
        private int iDEBUG_Counter2 = 0;
        // END DEBUG

        //----------------------------------------------------------------------

        #region Constructor

        /// <summary>
        /// Constructor that provides all input arguments.
        /// </summary>
        public TIN_file_calculations(DrawTriangles drawTrianglesIncoming, ReadXMLCalculationClass readXMLCalculationClassIncoming, 
                                     ZalriViaTriangle[] zalriViaTriangleIncoming, Surfaces surfacesIncoming)
        {
			// Only references are stored, and nothing is validated. zalriViaTriangle must match
			// the face rows later passed in iFaces, because the sorted face numbers are used as
			// iFaces rows.
			drawTriangles = drawTrianglesIncoming;

            readXMLCalculationClass = readXMLCalculationClassIncoming; 

            zalriViaTriangle = zalriViaTriangleIncoming; 

            surfaces = surfacesIncoming;
        }

        #endregion Constructor

        //----------------------------------------------------------------------

        public bool LinesOfVerticalIntersection(Matrix P3_SC,
                                                double dWidth_of_T, 
                                                double dExtraLength, 
                                                Matrix P4_BP,
                                                Matrix P5_BT, 
                                                double [,] dSurfacePnts, 
                                                int[,] iFaces,
                                                int[,] iSurfaceFacesNeighbours, 
                                                out float[,] fLineSegments, 
                                                out float[,] fLineSegments_Left, 
                                                out float[,] fLineSegments_Right, 
                                                out float[,] fLineSegments_ExtraLength,
                                                out float fPitchAngleInRad_FaceOf_P5_BT, 
                                                out float fRollAngleInRad_FaceOf_P5_BT, 
                                                out float fDepth, 
                                                out int iRowNumberOf_iFaces_of_P5_BT,
                                                out ProjectCalculationResultEnum LVI_Exception,
                                                Matrix P5_LBT, 
                                                Matrix P5_RBT )
        {
            // VERSION: 001

            fLineSegments = new float[1, 2];
            // All outputs get defaults first, so every return path leaves them assigned: one 1×2
            // zero row per profile, zero angles and depth, face -1 and EXIT_NOT_SET. Any profile
            // with fewer than two stored points reaches the caller as this default.
            fLineSegments_Left = new float[1, 2]; 
            fLineSegments_Right = new float[1, 2];

            fLineSegments_ExtraLength = new float[1, 2];

            fDepth = 0.0f;
            fPitchAngleInRad_FaceOf_P5_BT = 0.0f;
            fRollAngleInRad_FaceOf_P5_BT = 0.0f;

            // -1 means P5_BT was not found in any face. The cross profiles, angles and depth are
            // computed only when this ends non-negative.
            iRowNumberOf_iFaces_of_P5_BT = -1;

            // Later steps clear P5_BT_OutsideMap whenever an off-map end is acceptable, so a
            // non-default value at return describes the last problem that was not cleared.
            LVI_Exception = ProjectCalculationResultEnum.EXIT_NOT_SET;


            //============================
            // MAIN TASK:
            // 
            // From 3D point 'P3_SC', identify Face 'X' and from 2D point 'P4_BP', go through face 'X' and all its neighbouring
            // triangles until pont 'P4_BP' is reached. 'P5_BT' defines the terrain level after this calculation is done.
            //
            // RETURNS TRUE if completed successfully
            //        FALSE if something whent wrong

            try
            {
                // Prints the managed heap size on entry. The OutOfMemoryException handler prints
                // the same figure before and after collecting.
                if (bDEBUG_LVI)
                {
                    Console.WriteLine("LVI(): TotalMemory usage [bytes] when method entered = " + GC.GetTotalMemory(false));
                }

                // Passed as the fifth argument of every walk, which uses it as its for-loop bound.
                // A walk therefore makes at most 101 passes.
                int iMaxNumberOfAllowedIterations = 100;

                // Passed as the fourth argument, which the walk compares with its pass counter. A
                // walk that exceeds it stops with MaxNumberOfIterationsReached.
                int iMaxNumberOfTrianglesAllowedInLVI = 200;

                // The results are discarded; the calls only touch the tables. A null table
                // therefore throws here and ends in the general catch, which sets Unknown and
                // returns false.
                dSurfacePnts.GetLength(0);
                iFaces.GetLength(0);

                // Main profile as flat x, y, z triples running from P4_BP to P5_BT. The side and
                // extension profiles below all start at P5_BT.
                double[] dLineSegments = new double[0];

                double[] dLineSegments_Left = new double[0];
                double[] dLineSegments_Right = new double[0];

                double[] dLineSegments_ExtraLength = new double[0];

                // Face history is cleared on each call. Walks read these fields by value and
                // LinesOfVerticalIntersection never assigns the two history fields again, so they
                // stay -1 for every walk in this call.
                iRowNumberOf_iFaces_ThisIter = -1;

                iRowNumberOf_iFaces_1iterAgo = -1;
                iRowNumberOf_iFaces_2iterAgo = -1;

                // Reset here because the field persists between calls and the walks only add to
                // it.
                iNumberOfPointsIn_dLineSegments = 0;

                // -------------------------------------------------------

                double[] dLineSegments_tmp = new double[0];
                // Scratch outputs for intermediate walks, such as P3_SC to P4_BP or P3_SC to
                // P5_BT. Their points are not part of the returned profile; only the end face they
                // report is used.
                int iNumberOfPointsIn_dLineSegments_tmp = 0;
                int iRowNumberOf_iFaces_of_tmp = -1;

                // The square sizes depend on the surface extents and are set once per instance;
                // SetMaximumSquareSize does the arithmetic.
                if( !bMaxSquareSizeIsSet )
                {
                    SetMaximumSquareSize( surfaces.dWesternMostPoint - surfaces.dEasternMostPoint, 
                                          surfaces.dNorthernMostPoint - surfaces.dSouthernMostPoint,
                                          ref dRadius_P3_SC_MaximumValue, 
                                          ref dRadius_P5_BT_MaximumValue, 
                                          ref dRadius_P3_SC,
                                          ref dRadius_P5_BT );
                    bMaxSquareSizeIsSet = true;
                }

                //=================================

                dLineSegments = new double[0];
               
                // Finds the face under P3_SC and writes it to iRowNumberOf_iFaces_ThisIter. If
                // there is none, it probes and resizes the square around P3_SC so that later calls
                // can skip the search while P3_SC stays inside a square known to miss the map.
                bCommandSuccessful = CheckIfInsideMapAndAdjustSquareSize( P3_SC, 
                                                                          ref iFaceNrSortedWrtDistanceFrom_P3_SC,
                                                                          ref iNumberOfFaceInWhich_P3_SC_isLocated,
                                                                          ref iRowNumberOf_iFaces_ThisIter,
                                                                          dSurfacePnts,
                                                                          iFaces,
                                                                          iSurfaceFacesNeighbours, 
                                                                          ref dRadius_P3_SC, 
                                                                          ref bP3_SC_FarFromMap_LastIteration, 
                                                                          dRadius_P3_SC_MaximumValue,
                                                                          ref dP3_SC_PlusX,
                                                                          ref dP3_SC_PlusY,
                                                                          ref dP3_SC_MinusX,
                                                                          ref dP3_SC_MinusY );


                if( bCommandSuccessful ) // Then the search point P3_SC is inside the terrain model
                {
                    // Cleared on each call because the field persists between calls.
                    bP3_AndOr_P4_OutsideMap = false;

                    // Coincidence is tested in x and y only, with the 1e-7 tolerance; heights are
                    // ignored.
                    if (Math.Abs(P3_SC[0, 0] - P4_BP[0, 0]) < dEpsilon_IntersCheck && Math.Abs(P3_SC[1, 0] - P4_BP[1, 0]) < dEpsilon_IntersCheck)
                    {
                        // P3_SC and P4_BP coincide in the plane, so search directly from P4_BP to P5_BT
                        StraightLineSearchGivenStartTriangle(iRowNumberOf_iFaces_ThisIter,
                                                             iRowNumberOf_iFaces_1iterAgo,
                                                             iRowNumberOf_iFaces_2iterAgo,
                                                             iMaxNumberOfTrianglesAllowedInLVI,
                                                             iMaxNumberOfAllowedIterations,
                                                             P4_BP,
                                                             P5_BT,
                                                             dSurfacePnts,
                                                             iFaces,
                                                             iSurfaceFacesNeighbours,
                                                             ref dLineSegments,
                                                             ref iNumberOfPointsIn_dLineSegments,
                                                             ref iRowNumberOf_iFaces_of_P5_BT,
                                                             ref iRowNumberOf_iFaces_of_MapEdge,
                                                             ref LVI_Exception);
                    }
                    else
                    {
                        // Try looking from P3_SC to P4_BP
                        StraightLineSearchGivenStartTriangle(iRowNumberOf_iFaces_ThisIter,
                                                             iRowNumberOf_iFaces_1iterAgo,
                                                             iRowNumberOf_iFaces_2iterAgo,
                                                             iMaxNumberOfTrianglesAllowedInLVI,
                                                             iMaxNumberOfAllowedIterations,
                                                             P3_SC,
                                                             P4_BP,
                                                             dSurfacePnts,
                                                             iFaces,
                                                             iSurfaceFacesNeighbours,
                                                             ref dLineSegments_tmp,
                                                             ref iNumberOfPointsIn_dLineSegments_tmp,
                                                             ref iRowNumberOf_iFaces_of_tmp,
                                                             ref iRowNumberOf_iFaces_of_MapEdge,
                                                             ref LVI_Exception);

                        // A walk reports any target beyond the map edge as P5_BT_OutsideMap, and
                        // here that target is P4_BP. Clearing the flag leaves the decision to the
                        // face check that follows.
                        if (LVI_Exception == ProjectCalculationResultEnum.P5_BT_OutsideMap)
                        {
                            // This is okay, it could still be that P5_BT is located within the map
                            LVI_Exception = ProjectCalculationResultEnum.EXIT_NOT_SET;
                        }

                        // A walk sets its end face to a non-negative row only when it stopped at
                        // its target. A non-negative value here therefore means P4_BP lies in a
                        // face reachable from P3_SC.
                        if (iRowNumberOf_iFaces_of_tmp >= 0)
                        {
                            // Then the point P4_BP is contained within the digital terrain model
                            iRowNumberOf_iFaces_ThisIter = iRowNumberOf_iFaces_of_tmp;

                            // Walks the main profile from P4_BP's face to P5_BT. This is the
                            // normal path when P3_SC and P4_BP are both on the map.
                            StraightLineSearchGivenStartTriangle(iRowNumberOf_iFaces_ThisIter,
                                                                 iRowNumberOf_iFaces_1iterAgo,
                                                                 iRowNumberOf_iFaces_2iterAgo,
                                                                 iMaxNumberOfTrianglesAllowedInLVI,
                                                                 iMaxNumberOfAllowedIterations,
                                                                 P4_BP,
                                                                 P5_BT,
                                                                 dSurfacePnts,
                                                                 iFaces,
                                                                 iSurfaceFacesNeighbours,
                                                                 ref dLineSegments,
                                                                 ref iNumberOfPointsIn_dLineSegments,
                                                                 ref iRowNumberOf_iFaces_of_P5_BT,
                                                                 ref iRowNumberOf_iFaces_of_MapEdge,
                                                                 ref LVI_Exception);
                        }
                        else
                        {
                            // The search point P4_BP is NOT inside the terrain model

                            // Try search from the search point P3_SC to the point P5_BT
                            StraightLineSearchGivenStartTriangle(iRowNumberOf_iFaces_ThisIter,
                                                                 iRowNumberOf_iFaces_1iterAgo,
                                                                 iRowNumberOf_iFaces_2iterAgo,
                                                                 iMaxNumberOfTrianglesAllowedInLVI,
                                                                 iMaxNumberOfAllowedIterations,
                                                                 P3_SC,
                                                                 P5_BT,
                                                                 dSurfacePnts,
                                                                 iFaces,
                                                                 iSurfaceFacesNeighbours,
                                                                 ref dLineSegments_tmp,
                                                                 ref iNumberOfPointsIn_dLineSegments_tmp,
                                                                 ref iRowNumberOf_iFaces_of_P5_BT,
                                                                 ref iRowNumberOf_iFaces_of_MapEdge,
                                                                 ref LVI_Exception);
                            // A non-negative end face means the walk from P3_SC reached P5_BT.
                            // That face becomes the start of a backward walk toward P4_BP.
                            if (iRowNumberOf_iFaces_of_P5_BT >= 0)
                            {
                                // Then the point P5_BT is contained within the digital terrain model
                                iRowNumberOf_iFaces_ThisIter = iRowNumberOf_iFaces_of_P5_BT;

                                // Starting at P5_BT keeps the walk on the map until it reaches the
                                // boundary near P4_BP. The ref output iRowNumberOf_iFaces_of_P5_BT
                                // is overwritten with the face where this walk ends, normally -1
                                // because P4_BP is off the map, so it is restored below.
                                StraightLineSearchGivenStartTriangle(iRowNumberOf_iFaces_ThisIter,
                                                                     iRowNumberOf_iFaces_1iterAgo,
                                                                     iRowNumberOf_iFaces_2iterAgo,
                                                                     iMaxNumberOfTrianglesAllowedInLVI,
                                                                     iMaxNumberOfAllowedIterations,
                                                                     P5_BT,
                                                                     P4_BP,
                                                                     dSurfacePnts,
                                                                     iFaces,
                                                                     iSurfaceFacesNeighbours,
                                                                     ref dLineSegments,
                                                                     ref iNumberOfPointsIn_dLineSegments,
                                                                     ref iRowNumberOf_iFaces_of_P5_BT,
                                                                     ref iRowNumberOf_iFaces_of_MapEdge,
                                                                     ref LVI_Exception);
                                // In this backward walk the flag refers to P4_BP, which is
                                // expected to lie off the map.
                                if (LVI_Exception == ProjectCalculationResultEnum.P5_BT_OutsideMap)
                                {
                                    // This is okay, it could still be that P5_BT is located within the map
                                    LVI_Exception = ProjectCalculationResultEnum.EXIT_NOT_SET;
                                }

                                // Reverse array since we looked from P5_BT to P4_BP and not vice versa
                                dLineSegments = ReverseDoubleArrayOf3Dpoints(dLineSegments);

                                // iRowNumberOf_iFaces_ThisIter still holds P5_BT's face because
                                // the walk received it by value. It restores the value the
                                // backward walk overwrote.
                                iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_ThisIter;
                            }
                            else 
                            {
                                // Both P4_BP and P5_BT located outside the map
                                bP3_AndOr_P4_OutsideMap = true;
                            }

                        }
                    }

                    // An outside-map result still present here means the main profile did not end
                    // at P5_BT. Clearing the face skips the angle and cross-profile section below.
                    if( LVI_Exception == ProjectCalculationResultEnum.P5_BT_OutsideMap )
                    {
                        if (bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nLVI(): Exception.P5_BT_OutsideMap. dLineSegments.Length = " + dLineSegments.Length.ToString());
                            Console.WriteLine("LVI(): fLineSegments.GetLength(0) = " + fLineSegments.GetLength(0).ToString());
                            Console.WriteLine("LVI(): fLineSegments.GetLength(1) = " + fLineSegments.GetLength(1).ToString());
                            Console.WriteLine("LVI(): continuing...");
                        }

                        iRowNumberOf_iFaces_of_P5_BT = -1;
                    }
                }
                else
                {
                    // The search point P3_SC is outside the terrain model
                    bP3_AndOr_P4_OutsideMap = true;
                } 

                // Fallback: find P5_BT's face directly and walk backward toward P4_BP, so the
                // profile still covers the part of the line that lies on the map.
                if (bP3_AndOr_P4_OutsideMap)
                {
                    bool bP5_BT_WithinSC = false;
                    // The bounds are those left by the last probe around P3_SC. Because the
                    // comparisons are strict, a point exactly on the square's border counts as
                    // outside.
                    if (P5_BT[0, 0] < dP3_SC_PlusX && P5_BT[0, 0] > dP3_SC_MinusX)
                    {
                        if (P5_BT[1, 0] < dP3_SC_PlusY && P5_BT[1, 0] > dP3_SC_MinusY)
                        {
                            bP5_BT_WithinSC = true;
                        }
                        else
                        {
                            bP5_BT_WithinSC = false;
                        }
                    }
                    else
                    {
                        bP5_BT_WithinSC = false;
                    }
                    // A separate lookup is done only when P5_BT lies outside that square.
                    // Otherwise bCommandSuccessful keeps whatever value the preceding calls left
                    // in the field, and that value decides the branch below.
                    if (!bP5_BT_WithinSC)
                    {
                        bCommandSuccessful = CheckIfInsideMapAndAdjustSquareSize(P5_BT,
                                                                                  ref iFaceNrSortedWrtDistanceFrom_P5_BT,
                                                                                  ref iNumberOfFaceInWhich_P5_BT_isLocated,
                                                                                  ref iRowNumberOf_iFaces_ThisIter,
                                                                                  dSurfacePnts,
                                                                                  iFaces,
                                                                                  iSurfaceFacesNeighbours,
                                                                                  ref dRadius_P5_BT,
                                                                                  ref bP5_BT_FarFromMap_LastIteration,
                                                                                  dRadius_P5_BT_MaximumValue,
                                                                                  ref dP5_BT_PlusX,
                                                                                  ref dP5_BT_PlusY,
                                                                                  ref dP5_BT_MinusX,
                                                                                  ref dP5_BT_MinusY);
                    }

                    // Here iRowNumberOf_iFaces_ThisIter holds the face the lookup found for P5_BT,
                    // and the walk starts from there.
                    if( bCommandSuccessful )
                    {
                        // Then the point P5_BT is contained within the digital terrain model
                        StraightLineSearchGivenStartTriangle(iRowNumberOf_iFaces_ThisIter,
                                                             iRowNumberOf_iFaces_1iterAgo,
                                                             iRowNumberOf_iFaces_2iterAgo,
                                                             iMaxNumberOfTrianglesAllowedInLVI,
                                                             iMaxNumberOfAllowedIterations,
                                                             P5_BT,
                                                             P4_BP,
                                                             dSurfacePnts,
                                                             iFaces,
                                                             iSurfaceFacesNeighbours,
                                                             ref dLineSegments,
                                                             ref iNumberOfPointsIn_dLineSegments,
                                                             ref iRowNumberOf_iFaces_of_P5_BT,
                                                             ref iRowNumberOf_iFaces_of_MapEdge,
                                                             ref LVI_Exception);

                        // As above, the flag refers to P4_BP, the target of this backward walk.
                        if ( LVI_Exception == ProjectCalculationResultEnum.P5_BT_OutsideMap )
                        {
                            // This is okay, it could still be that P5_BT is located within the map
                            LVI_Exception = ProjectCalculationResultEnum.EXIT_NOT_SET;
                        }

                        // Reversing turns the P5_BT-to-P4_BP points into P4_BP-to-P5_BT order. The
                        // last triple is then the ground point under P5_BT, as in the forward
                        // case.
                        dLineSegments = ReverseDoubleArrayOf3Dpoints(dLineSegments);

                        // Same restoration as in the earlier backward walk: the walk overwrote the
                        // face output, while iRowNumberOf_iFaces_ThisIter still holds P5_BT's
                        // face.
                        iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_ThisIter;
                    }
                    else
                    {
                        // No start face was found for P5_BT either, so nothing can be walked. All
                        // outputs keep the defaults set at the top.
                        LVI_Exception = ProjectCalculationResultEnum.Both_P4_BP_and_P5_BT_OutsideMap;
                        if(bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nLVI(): Exception.Both_P4_BP_and_P5_BT_OutsideMap. dLineSegments.Length = " + dLineSegments.Length.ToString());
                            Console.WriteLine("LVI(): fLineSegments.GetLength(0) = " + fLineSegments.GetLength(0).ToString());
                            Console.WriteLine("LVI(): fLineSegments.GetLength(1) = " + fLineSegments.GetLength(1).ToString());
                            Console.WriteLine("LVI(): returning 'false' ");
                        }
                        return false;
                    }
                }

                // -----

                // If we can still reach the point P5_BT we of course calculate pitch and roll angle of given triangle in which this point is located
                int iLoopCounter_2_3 = 0;

                // Side profiles start at P5_BT and run half the T width to each side. Their point
                // counters are local and never read.
                dLineSegments_Left = new double[0];
                int iLoopCounter_4_5 = 0;

                dLineSegments_Right = new double[0];

                // ----------------------------------------------------------------

                // What we do here is that we calculate a cross profile straight from this point - to obtain the ground level
                // and the appropriate pitch and roll angles. 

                if( iRowNumberOf_iFaces_of_P5_BT < 0 ) 
                {
                    // The method still returns true below, and fLineSegments is still filled from
                    // whatever dLineSegments holds. Callers must check LVI_Exception, not only the
                    // return value.
                    LVI_Exception = ProjectCalculationResultEnum.P5_BT_OutsideMap;
                }
                else
                {
                    // START OF -------------------------------.Left.--------------------------------------

                    // ------------------------------------------------------------
                    Matrix CrossSlopeVector = new Matrix(2, 1);
                    // BjornsWay writes only x and y of PL and PR. The walk never reads the z of
                    // its start or target; crossings use x and y, and heights come from the faces.
                    Matrix PL = new Matrix(3, 1);
                    Matrix PR = new Matrix(3, 1);

                    // Places PL and PR half of dWidth_of_T on either side of P5_BT, along the
                    // P5_LBT–P5_RBT direction, with PL to the left of the P4_BP→P5_BT line. The
                    // returned value is overwritten before use.
                    double dRetVal = BjornsWay(dWidth_of_T, P4_BP, P5_BT, CrossSlopeVector, ref PL, ref PR, P5_LBT, P5_RBT);

                    // Both side walks and the extension walk start from P5_BT's face.
                    iRowNumberOf_iFaces_ThisIter = iRowNumberOf_iFaces_of_P5_BT;

                    StraightLineSearchGivenStartTriangle(iRowNumberOf_iFaces_ThisIter,
                                                         iRowNumberOf_iFaces_1iterAgo,
                                                         iRowNumberOf_iFaces_2iterAgo,
                                                         iMaxNumberOfTrianglesAllowedInLVI,
                                                         iMaxNumberOfAllowedIterations,
                                                         P5_BT,
                                                         PL,
                                                         dSurfacePnts,
                                                         iFaces,
                                                         iSurfaceFacesNeighbours,
                                                         ref dLineSegments_Left,
                                                         ref iLoopCounter_2_3,
                                                         ref iDummy,
                                                         ref iRowNumberOf_iFaces_of_MapEdge,
                                                         ref LVI_Exception);


                    // If PL is off the map, the left profile simply stops at the map edge.
                    // Clearing the flag keeps the final result from reporting it.
                    if( LVI_Exception == ProjectCalculationResultEnum.P5_BT_OutsideMap )
                    {
                        if(bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nLVI(). Check# 5. PL outside map.");
                        }

                        // This is okay
                        LVI_Exception = ProjectCalculationResultEnum.EXIT_NOT_SET;
                    }

                    // Walk toward PR. The first two points of this profile also feed the roll
                    // angle below.
                    StraightLineSearchGivenStartTriangle(iRowNumberOf_iFaces_ThisIter,
                                                         iRowNumberOf_iFaces_1iterAgo,
                                                         iRowNumberOf_iFaces_2iterAgo,
                                                         iMaxNumberOfTrianglesAllowedInLVI,
                                                         iMaxNumberOfAllowedIterations,
                                                         P5_BT,
                                                         PR,
                                                         dSurfacePnts,
                                                         iFaces,
                                                         iSurfaceFacesNeighbours,
                                                         ref dLineSegments_Right,
                                                         ref iLoopCounter_4_5,
                                                         ref iDummy,
                                                         ref iRowNumberOf_iFaces_of_MapEdge,
                                                         ref LVI_Exception);


                    // As on the left, PR lying off the map only shortens the right profile.
                    if( LVI_Exception == ProjectCalculationResultEnum.P5_BT_OutsideMap )
                    {
                        if(bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nLVI(). Check# 6. PR outside map.");
                        }

                        // This is okay
                        LVI_Exception = ProjectCalculationResultEnum.EXIT_NOT_SET;
                    }

                    // END OF -------------------------------.Right.--------------------------------------

                    //------------------------------------------------

                    Matrix P6_VP = new Matrix(2, 1);
                    // Horizontal vector from P4_BP to P5_BT; dRetVal becomes its length.
                    P6_VP[0, 0] = P5_BT[0, 0] - P4_BP[0, 0];
                    P6_VP[1, 0] = P5_BT[1, 0] - P4_BP[1, 0];
                    dRetVal = Math.Sqrt(Math.Pow(P6_VP[0, 0], 2.0) + Math.Pow(P6_VP[1, 0], 2.0));

                    // Extra length--------------

                    // Multiply by scaling parameter 'dExtraLength'

                    P6_VP[0, 0] = P6_VP[0, 0] * dExtraLength / dRetVal;
                    // Rescales the vector to length dExtraLength. Example: P4_BP (0, 0), P5_BT (3,
                    // 4) and dExtraLength 2 give length 5 and vector (1.2, 1.6), so P6 is (4.2,
                    // 5.6).
                    P6_VP[1, 0] = P6_VP[1, 0] * dExtraLength / dRetVal;

                    // ----

                    Matrix P6 = new Matrix(3, 1);
                    // P6 continues the main line past P5_BT. Only its x and y are set, which is
                    // all the walk reads.
                    P6[0, 0] = P5_BT[0, 0] + P6_VP[0, 0];
                    P6[1, 0] = P5_BT[1, 0] + P6_VP[1, 0];

                    dLineSegments_ExtraLength = new double[0];
                    int iLoopCounter_6_dummy = 0;

                    // With zero or negative dExtraLength the extension profile stays empty, and
                    // fLineSegments_ExtraLength keeps its 1×2 zero default.
                    if (dExtraLength > 0.0)
                    {
                        StraightLineSearchGivenStartTriangle(iRowNumberOf_iFaces_ThisIter,
                                                             iRowNumberOf_iFaces_1iterAgo,
                                                             iRowNumberOf_iFaces_2iterAgo,
                                                             iMaxNumberOfTrianglesAllowedInLVI,
                                                             iMaxNumberOfAllowedIterations,
                                                             P5_BT,
                                                             P6,
                                                             dSurfacePnts,
                                                             iFaces,
                                                             iSurfaceFacesNeighbours,
                                                             ref dLineSegments_ExtraLength,
                                                             ref iLoopCounter_6_dummy,
                                                             ref iDummy,
                                                             ref iRowNumberOf_iFaces_of_MapEdge,
                                                             ref LVI_Exception);

                        // An off-map P6 only shortens the extension profile to the map edge.
                        if (LVI_Exception == ProjectCalculationResultEnum.P5_BT_OutsideMap)
                        {
                            if (bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nLVI(). Check# 5. P6 outside map.");
                            }

                            // This is okay
                            LVI_Exception = ProjectCalculationResultEnum.EXIT_NOT_SET;
                        }
                    }

                    //------------------------------------------------
                    double dAngleTMPInRad = 0.0;

                    // Pitch comes from the last segment of the main profile, the one arriving at
                    // P5_BT, so at least two stored points are needed; otherwise pitch stays 0.
                    if (dLineSegments.Length >= 6)
                    {
                        iDEBUG_Counter1++;

                        // P1 points from the last stored point back to the second-last one, and P2
                        // is its horizontal projection.
                        P1[0, 0] = dLineSegments[dLineSegments.Length - 6] - dLineSegments[dLineSegments.Length - 3];
                        P1[1, 0] = dLineSegments[dLineSegments.Length - 5] - dLineSegments[dLineSegments.Length - 2];
                        P1[2, 0] = dLineSegments[dLineSegments.Length - 4] - dLineSegments[dLineSegments.Length - 1];

                        P2[0, 0] = P1[0, 0];
                        P2[1, 0] = P1[1, 0];
                        P2[2, 0] = 0.0;

                        // The dot product divided by the two Norm2 lengths gives the cosine of the
                        // angle between the segment and the horizontal. Example: P1 (−3, 0, 1) and
                        // P2 (−3, 0, 0) give 9 / (√10 · 3) ≈ 0.9487, and acos gives about 0.3217
                        // rad.
                        dRetVal = Matrix.VectorDotProduct(P1, P2) / (P1.Norm2() * P2.Norm2());

                        // Forces 0 for a horizontal segment and for rounding that pushes the ratio
                        // to or past 1, where Math.Acos would return NaN. Dividing by 1.0 does not
                        // change the value.
                        if (Math.Abs(Math.Abs(dRetVal) - 1.0) < dEpsilon_NormalVector ||
                            ((Math.Abs(dRetVal)) / (1.0)) >= 1.0)
                        {
                            dAngleTMPInRad = 0.0;
                        }
                        else
                        {
                            dAngleTMPInRad = Math.Acos(dRetVal);

                            // A positive P1 z means the second-last point is higher, so the ground
                            // falls toward P5_BT and the pitch becomes negative. In the example
                            // above the result is −0.3217 rad.
                            if (P1[2, 0] > 0.0)
                            {
                                dAngleTMPInRad *= -1.0;
                            }

                        }

                        fPitchAngleInRad_FaceOf_P5_BT = (float)dAngleTMPInRad;
                    }

                    double dRollAngleInRad_FaceOf_P5_BT = 0.0;
                    // Roll uses the first segment of the right profile, from the ground point at
                    // P5_BT to the first point toward PR. The cosine, clamp and sign rules match
                    // the pitch.
                    if (dLineSegments_Right.Length >= 6)
                    {
                        if( bDEBUG_RollAngleDef )
                        {
                            iDEBUG_Counter2++;
                        }

                        // P1 points from the second stored point back to the first. A first point
                        // higher than the second gives a negative roll.
                        P1[0, 0] = dLineSegments_Right[0] - dLineSegments_Right[3];
                        P1[1, 0] = dLineSegments_Right[1] - dLineSegments_Right[4];
                        P1[2, 0] = dLineSegments_Right[2] - dLineSegments_Right[5];

                        P2[0, 0] = P1[0, 0];
                        P2[1, 0] = P1[1, 0];
                        P2[2, 0] = 0.0;

                        dRetVal = Matrix.VectorDotProduct(P1, P2) / (P1.Norm2() * P2.Norm2());

                        // Same guard as for pitch: a level cross segment or a rounded ratio of 1
                        // or more yields 0 instead of NaN.
                        if (Math.Abs(Math.Abs(dRetVal) - 1.0) < dEpsilon_NormalVector ||
                            ((Math.Abs(dRetVal)) / (1.0)) >= 1.0)
                        {
                            dRollAngleInRad_FaceOf_P5_BT = 0.0;
                        }
                        else
                        {
                            dRollAngleInRad_FaceOf_P5_BT = Math.Acos(dRetVal);

                            if (P1[2, 0] > 0.0)
                            {
                                dRollAngleInRad_FaceOf_P5_BT *= -1.0;
                            }
                        }

                        fRollAngleInRad_FaceOf_P5_BT = (float)dRollAngleInRad_FaceOf_P5_BT;

                        // Prints on the 201st roll computation since the last printout, then
                        // restarts the count.
                        if (bDEBUG_RollAngleDef)
                        {
                            if (iDEBUG_Counter2 > 200)
                            {
                                Console.WriteLine("\nLVI(): dRollAngleInRad_FaceOf_P5_BT = " + dRollAngleInRad_FaceOf_P5_BT.ToString());

                                iDEBUG_Counter2 = 0;
                            }
                        }
                    }

                    // Height of P5_BT above the ground point at the end of the main profile, which
                    // is the point under P5_BT in every path that reaches here. Example: P5_BT at
                    // z 12 over ground at 10 gives 2.
                    fDepth = (float)(P5_BT[2, 0] - dLineSegments[dLineSegments.Length - 1]);

                } // if( iRowNumberOf_iFaces_of_P5_BT >= 0 )

                if (bDEBUG_LVI)
                {
                    Console.WriteLine("\nLVI(): P5_BT ");
                    Console.WriteLine("LVI(): P5_BT[0, 0] = " + P5_BT[0, 0].ToString());
                    Console.WriteLine("LVI(): P5_BT[1, 0] = " + P5_BT[1, 0].ToString());
                    Console.WriteLine("LVI(): P5_BT[2, 0] = " + P5_BT[2, 0].ToString());

                    Console.WriteLine("\nLVI(): dLineSegments.Length = " + dLineSegments.Length.ToString());
                    Console.WriteLine("\nLVI(): dLineSegments_Left.Length = " + dLineSegments_Left.Length.ToString());
                    Console.WriteLine("\nLVI(): dLineSegments_Right.Length = " + dLineSegments_Right.Length.ToString());
                    Console.WriteLine("\nLVI(): dLineSegments_ExtraLength.Length = " + dLineSegments_ExtraLength.Length.ToString());
                }

                // -------------------

                // Moving-------------------
                if (dLineSegments.Length >= 6)
                {
                    // One row per stored point. Column 0 is the horizontal distance from P5_BT,
                    // and column 1 is P5_BT's z minus the point's z. With fewer than two points
                    // the 1×2 default remains.
                    fLineSegments = new float[dLineSegments.Length / 3, 2];

                    for (int i = 0; i < fLineSegments.GetLength(0); i++)
                    {
                        // Pass 0 fills rows 0 and 1 and pass 1 does nothing, so row i always comes
                        // from triple i. Example: 9 values give 3 rows, from points 0, 1 and 2.
                        if (i == 0)
                        {
                            fLineSegments[0, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments[0], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments[1], 2.0));
                            fLineSegments[0, 1] = (float)(P5_BT[2, 0] - dLineSegments[2]);

                            fLineSegments[1, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments[3], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments[4], 2.0));
                            fLineSegments[1, 1] = (float)(P5_BT[2, 0] - dLineSegments[5]);
                        }
                        else if (i != 1)
                        {
                            // (i + 1) * 3 − 3 equals 3i, the x index of triple i.
                            fLineSegments[i, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments[(i + 1) * 3 - 3], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments[(i + 1) * 3 - 2], 2.0));
                            fLineSegments[i, 1] = (float)(P5_BT[2, 0] - dLineSegments[(i + 1) * 3 - 1]);
                        }
                    }
                }

                if (dLineSegments_Left.Length >= 6)
                {
                    // Side profiles drop their first triple, the point at P5_BT itself, so there
                    // is one row fewer than points. Example: 12 values (4 points) give 3 rows,
                    // from points 1, 2 and 3.
                    fLineSegments_Left = new float[dLineSegments_Left.Length / 3 - 1, 2];

                    for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
                    {
                        if (i == 0)
                        {
                            fLineSegments_Left[0, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments_Left[3], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments_Left[4], 2.0));
                            fLineSegments_Left[0, 1] = (float)(P5_BT[2, 0] - dLineSegments_Left[5]);

                            // Guards the second row, which exists only with at least three points.
                            // With exactly two points the array has a single row.
                            if (dLineSegments_Left.Length >= 9)
                            {
                                fLineSegments_Left[1, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments_Left[6], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments_Left[7], 2.0));
                                fLineSegments_Left[1, 1] = (float)(P5_BT[2, 0] - dLineSegments_Left[8]);
                            }
                        }
                        else if (i != 1)
                        {
                            // (i + 2) * 3 − 3 equals 3i + 3, the x index of triple i + 1, which
                            // matches the one-point offset.
                            fLineSegments_Left[i, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments_Left[(i + 2) * 3 - 3], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments_Left[(i + 2) * 3 - 2], 2.0));
                            fLineSegments_Left[i, 1] = (float)(P5_BT[2, 0] - dLineSegments_Left[(i + 2) * 3 - 1]);
                        }
                    }
                }

                if (dLineSegments_Right.Length >= 6)
                {
                    // Same layout as the left profile, for the walk toward PR.
                    fLineSegments_Right = new float[dLineSegments_Right.Length / 3 - 1, 2];

                    for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
                    {
                        if (i == 0)
                        {
                            fLineSegments_Right[0, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments_Right[3], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments_Right[4], 2.0));
                            fLineSegments_Right[0, 1] = (float)(P5_BT[2, 0] - dLineSegments_Right[5]);

                            // Row 1 exists only with three or more points, as on the left.
                            if (dLineSegments_Right.Length >= 9)
                            {
                                fLineSegments_Right[1, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments_Right[6], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments_Right[7], 2.0));
                                fLineSegments_Right[1, 1] = (float)(P5_BT[2, 0] - dLineSegments_Right[8]);
                            }
                        }
                        else if (i != 1)
                        {
                            // Row i comes from triple i + 1, skipping the point at P5_BT.
                            fLineSegments_Right[i, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments_Right[(i + 2) * 3 - 3], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments_Right[(i + 2) * 3 - 2], 2.0));
                            fLineSegments_Right[i, 1] = (float)(P5_BT[2, 0] - dLineSegments_Right[(i + 2) * 3 - 1]);
                        }
                    }
                }

                if (dLineSegments_ExtraLength.Length >= 6)
                {
                    // Same layout for the extension toward P6. Distances grow outward from P5_BT
                    // along the continued main line.
                    fLineSegments_ExtraLength = new float[dLineSegments_ExtraLength.Length / 3 - 1, 2];

                    for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                    {
                        if (i == 0)
                        {
                            fLineSegments_ExtraLength[0, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments_ExtraLength[3], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments_ExtraLength[4], 2.0));
                            fLineSegments_ExtraLength[0, 1] = (float)(P5_BT[2, 0] - dLineSegments_ExtraLength[5]);

                            // Guard for the second row, as in the side profiles.
                            if (dLineSegments_ExtraLength.Length >= 9)
                            {
                                fLineSegments_ExtraLength[1, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments_ExtraLength[6], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments_ExtraLength[7], 2.0));
                                fLineSegments_ExtraLength[1, 1] = (float)(P5_BT[2, 0] - dLineSegments_ExtraLength[8]);
                            }
                        }
                        else if (i != 1)
                        {
                            fLineSegments_ExtraLength[i, 0] = (float)Math.Sqrt(Math.Pow(P5_BT[0, 0] - dLineSegments_ExtraLength[(i + 2) * 3 - 3], 2.0) + Math.Pow(P5_BT[1, 0] - dLineSegments_ExtraLength[(i + 2) * 3 - 2], 2.0));
                            fLineSegments_ExtraLength[i, 1] = (float)(P5_BT[2, 0] - dLineSegments_ExtraLength[(i + 2) * 3 - 1]);
                        }
                    }
                }


                if (bDEBUG_LVI)
                {
                    // Point dumps are limited to short profiles: 21 values is seven points on the
                    // main line, and 15 is five points per side.
                    if (dLineSegments.Length <= 21)
                    {
                        Console.WriteLine("\nLVI(): content of dLineSegments : ");
                        for (int i = 0; i < dLineSegments.Length; i++)
                        {
                            Console.WriteLine("LVI(): dLineSegments[ " + i.ToString() + "] = " + dLineSegments[i].ToString());
                        }

                        Console.WriteLine("\nLVI(): content of fLineSegments : ");
                        for (int i = 0; i < fLineSegments.GetLength(0); i++)
                        {
                            Console.WriteLine("LVI(): fLineSegments[ " + i.ToString() + ", 0] = " + fLineSegments[i, 0].ToString());
                            Console.WriteLine("LVI(): fLineSegments[ " + i.ToString() + ", 1] = " + fLineSegments[i, 1].ToString());
                        }
                    }

                    if (dLineSegments_Left.Length <= 15)
                    {
                        Console.WriteLine("\nLVI(): content of dLineSegments_Left : ");
                        for (int i = 0; i < dLineSegments_Left.Length; i++)
                        {
                            Console.WriteLine("LVI(): dLineSegments_Left[ " + i.ToString() + "] = " + dLineSegments_Left[i].ToString());
                        }

                        Console.WriteLine("\nLVI(): content of fLineSegments_Left : ");
                        for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
                        {
                            Console.WriteLine("LVI(): fLineSegments_Left[ " + i.ToString() + ", 0] = " + fLineSegments_Left[i, 0].ToString());
                            Console.WriteLine("LVI(): fLineSegments_Left[ " + i.ToString() + ", 1] = " + fLineSegments_Left[i, 1].ToString());
                        }
                    }

                    if (dLineSegments_Right.Length <= 15)
                    {
                        Console.WriteLine("\nLVI(): content of dLineSegments_Right : ");
                        for (int i = 0; i < dLineSegments_Right.Length; i++)
                        {
                            Console.WriteLine("LVI(): dLineSegments_Right[ " + i.ToString() + "] = " + dLineSegments_Right[i].ToString());
                        }

                        Console.WriteLine("\nLVI(): content of fLineSegments_Right : ");
                        for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
                        {
                            Console.WriteLine("LVI(): fLineSegments_Right[ " + i.ToString() + ", 0] = " + fLineSegments_Right[i, 0].ToString());
                            Console.WriteLine("LVI(): fLineSegments_Right[ " + i.ToString() + ", 1] = " + fLineSegments_Right[i, 1].ToString());
                        }
                    }

                }
                // Also reached when P5_BT was not located; LVI_Exception then holds
                // P5_BT_OutsideMap.
                return true;
            } // try
            catch (System.OutOfMemoryException OoE)
            {
                if (bDEBUG_ExOnly || bDEBUG_LVI)
                {
                    Console.WriteLine("\nLVI(): OutOfMemoryException");
                    Console.WriteLine("LVI(): TotalMemory usage [bytes] prior to GC.Collect() = " + GC.GetTotalMemory(false));
                }

                // Forces a full collection and waits for finalizers before returning false.
                // LVI_Exception keeps whatever value it had when the exception was thrown.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // Only references the exception; the string is discarded.
                OoE.ToString();

                if (bDEBUG_ExOnly || bDEBUG_LVI)
                {
                    Console.WriteLine("\nLVI(): OutOfMemoryException. Garbage emptied.");
                    Console.WriteLine("LVI(): TotalMemory usage [bytes] after GC.Collect() = " + GC.GetTotalMemory(false));
                }

                // Outputs keep whatever was assigned before the failure.
                return false;
            }
            catch (Exception ex)
            {
                ex.ToString();

                if (bDEBUG_ExOnly || bDEBUG_LVI)
                {
                    Console.WriteLine("\nLVI(): Exception: " + ex.ToString());
                }

                // Any other exception, such as an index outside the tables, is reported as
                // Unknown, and outputs keep whatever was assigned before the throw.
                LVI_Exception = ProjectCalculationResultEnum.Unknown;

                return false;
            }
        }// LinesOfVerticalIntersection() 

        //----------------------------------------------------------------------

        private double ZalretorsWay(double dWidth_of_T, Matrix P4_BP, Matrix P5_BT, Matrix CrossSlopeVector, ref Matrix PL, ref Matrix PR)
        {
            // Based on two points, P4_BP and P5_BT, construct the cross slope direction vector, CrossSlopeVector, such that we can decide 
            // where the left point PL and right point PR are located 
        
            double a = P4_BP[0, 0] - P5_BT[0, 0];
            // Alternative to BjornsWay that derives the cross direction from P4_BP and P5_BT
            // alone. (a, b) is the horizontal vector from P5_BT to P4_BP, and (1, −a/b) is
            // perpendicular to it because a·1 + b·(−a/b) = 0. Scaling, placement of PL and PR, and
            // the left/right swap are the same as in BjornsWay.
            double b = P4_BP[1, 0] - P5_BT[1, 0];

            // Control that the parameters 'a' and 'b' are not both 0
            if( !(Math.Abs(a) < dEpsilon_NormalVector) || !( Math.Abs(b) < dEpsilon_NormalVector ) )
            {
                // The special cases take the perpendicular of an axis-aligned line: with a zero a
                // the line runs along y, so the cross direction is x, and the reverse for b. When
                // both are below the threshold the block is skipped, and CrossSlopeVector keeps
                // the values it arrived with.
                if (Math.Abs(a) < dEpsilon_NormalVector)
                {
                    // If a = 0, then we know that the CrossSlopeVector is y = 0, and x = 1
                    CrossSlopeVector[0, 0] = 1.0;
                    CrossSlopeVector[1, 0] = 0.0;
                }
                else if (Math.Abs(b) < dEpsilon_NormalVector)
                {
                    // If b = 0, then we know that the CrossSlopeVector is y = 1, and x = 0
                    CrossSlopeVector[0, 0] = 0.0;
                    CrossSlopeVector[1, 0] = 1.0;
                }
                else
                {
                    // If a and b are both different from 0, we set x to 1.0 for the slope, and determine y accordingly
                    CrossSlopeVector[0, 0] = 1.0;
                    CrossSlopeVector[1, 0] = -a / b;
                }
            }

            // Before we determine this direction, we have to correct it such that it is the half width of the T-bar
            double dAbsoluteValueOfVector = Math.Sqrt(Math.Pow(CrossSlopeVector[0, 0], 2.0) + Math.Pow(CrossSlopeVector[1, 0], 2.0));

            // Normalising and multiplying by half of dWidth_of_T puts PL and PR dWidth_of_T apart.
            // Example: direction (1, 2) with width 4 has length √5 and becomes (0.894, 1.789).
            CrossSlopeVector[0, 0] = CrossSlopeVector[0, 0] * 0.5 * dWidth_of_T / dAbsoluteValueOfVector;
            CrossSlopeVector[1, 0] = CrossSlopeVector[1, 0] * 0.5 * dWidth_of_T / dAbsoluteValueOfVector;

            // Now that we have this direction we can use this vector to calculate the points PL and PR
            PL[0, 0] = P5_BT[0, 0] + CrossSlopeVector[0, 0];
            // PL is P5_BT plus the scaled vector and PR is P5_BT minus it; only x and y are
            // written.
            PL[1, 0] = P5_BT[1, 0] + CrossSlopeVector[1, 0];

            PR[0, 0] = P5_BT[0, 0] - CrossSlopeVector[0, 0];
            PR[1, 0] = P5_BT[1, 0] - CrossSlopeVector[1, 0];

            // If one looks at
            //    +(PL)
            //    |
            //    |
            //  (P4_BP)+------------ +(P5_BT)
            //    |
            //    |
            //    +(PR)

            // then another control has to be performed in order to exchange the points PL and PR                        

            WrtLineABThePointIs = IsPointLeftOrRightOfLineAB( P4_BP[0, 0], P4_BP[1, 0], 
                                                                          P5_BT[0, 0], P5_BT[1, 0], 
                                                                          PR[0, 0], PR[1, 0]   );

            // Left means PR is counter-clockwise of the P4_BP→P5_BT direction. The two points are
            // then exchanged, which leaves PR on the right, or on the line when the three points
            // are collinear.
            if( WrtLineABThePointIs == EnumWrtLineABThePointIs.Left )
            {
                // dAbsoluteValueOfVector is reused as swap storage, so after a swap the returned
                // value is PR's former x rather than the vector length.
                dAbsoluteValueOfVector = PR[0, 0]; // oldPR_x
                double dPointC_y_oldPR = PR[1, 0]; // oldPR_y

                PR[0, 0] = PL[0, 0];
                PR[1, 0] = PL[1, 0];

                PL[0, 0] = dAbsoluteValueOfVector; // newPL_x
                PL[1, 0] = dPointC_y_oldPR; // newPL_y
            }

            return dAbsoluteValueOfVector;
        }

        /// <summary>
        /// Places the cross-profile targets PL and PR around P5_BT, half of dWidth_of_T away on
        /// each side along the P5_LBT–P5_RBT direction. It then names them so that PL lies left of
        /// the P4_BP→P5_BT direction. Only x and y of PL and PR are written. The return value is
        /// the unscaled direction length, or PR's former x after a swap.
        /// </summary>
        private double BjornsWay(double dWidth_of_T, Matrix P4_BP, Matrix P5_BT, Matrix CrossSlopeVector, ref Matrix PL, ref Matrix PR, Matrix P5_LBT, Matrix P5_RBT )
        {
            // Based on the two points P5_LBT and P5_RBT, construct the cross slope direction vector, CrossSlopeVector, such that we can decide 
            // where the left point PL and right point PR are located 

            double a = P5_LBT[0, 0] - P5_RBT[0, 0];
            // (a, b) is the horizontal vector from P5_RBT to P5_LBT.
            double b = P5_LBT[1, 0] - P5_RBT[1, 0];

            // Rotates (a, b) by 90 degrees to (b, −a). Taking the perpendicular (1, −a/b) of the
            // rotated vector then gives a direction parallel to P5_LBT − P5_RBT. Example: (2, 4)
            // becomes (4, −2), whose perpendicular (1, 2) is parallel to (2, 4).
            double dTMP = a;
            a = b;
            b = -dTMP;

            // Control that the parameters 'a' and 'b' are not both 0
            if (!(Math.Abs(a) < dEpsilon_NormalVector) || !(Math.Abs(b) < dEpsilon_NormalVector))
            {
                // After the rotation, a zero a means the original vector ran along x, giving (1,
                // 0). A zero b means it ran along y, giving (0, 1). If P5_LBT and P5_RBT coincide
                // in x and y, the block is skipped and CrossSlopeVector keeps its incoming values.
                if (Math.Abs(a) < dEpsilon_NormalVector)
                {
                    // If a = 0, then we know that the CrossSlopeVector is y = 0, and x = 1
                    CrossSlopeVector[0, 0] = 1.0;
                    CrossSlopeVector[1, 0] = 0.0;
                }
                else if (Math.Abs(b) < dEpsilon_NormalVector)
                {
                    // If b = 0, then we know that the CrossSlopeVector is y = 1, and x = 0
                    CrossSlopeVector[0, 0] = 0.0;
                    CrossSlopeVector[1, 0] = 1.0;
                }
                else
                {
                    // If a and b are both different from 0, we set x to 1.0 for the slope, and determine y accordingly
                    CrossSlopeVector[0, 0] = 1.0;
                    CrossSlopeVector[1, 0] = -a / b;
                }
            }

            // Before we determine this direction, we have to correct it such that it is the half width of the T-bar
            double dAbsoluteValueOfVector = Math.Sqrt(Math.Pow(CrossSlopeVector[0, 0], 2.0) + Math.Pow(CrossSlopeVector[1, 0], 2.0));

            // Scaled to half of dWidth_of_T, so PL and PR end up dWidth_of_T apart with P5_BT in
            // the middle.
            CrossSlopeVector[0, 0] = CrossSlopeVector[0, 0] * 0.5 * dWidth_of_T / dAbsoluteValueOfVector;
            CrossSlopeVector[1, 0] = CrossSlopeVector[1, 0] * 0.5 * dWidth_of_T / dAbsoluteValueOfVector;

            // Now that we have this direction we can use this vector to calculate the points PL and PR
            PL[0, 0] = P5_BT[0, 0] + CrossSlopeVector[0, 0];
            // Example: P5_BT (10, 0), direction (0, 1) and width 4 give PL (10, 2) and PR (10,
            // −2).
            PL[1, 0] = P5_BT[1, 0] + CrossSlopeVector[1, 0];

            PR[0, 0] = P5_BT[0, 0] - CrossSlopeVector[0, 0];
            PR[1, 0] = P5_BT[1, 0] - CrossSlopeVector[1, 0];

            // If one looks at
            //    +(PL)
            //    |
            //    |
            //  (P4_BP)+------------ +(P5_BT)
            //    |
            //    |
            //    +(PR)

            // then another control has to be performed in order to exchange the points PL and PR                        

            WrtLineABThePointIs = IsPointLeftOrRightOfLineAB(P4_BP[0, 0], P4_BP[1, 0],
                                                                          P5_BT[0, 0], P5_BT[1, 0],
                                                                          PR[0, 0], PR[1, 0]);

            // Continuing the example with P4_BP at (0, 0): for PR (10, −2) the cross product is
            // 10·(−2) − 0 = −20, which is Right, so there is no swap. A direction pointing the
            // other way would exchange the points.
            if (WrtLineABThePointIs == EnumWrtLineABThePointIs.Left)
            {
                dAbsoluteValueOfVector = PR[0, 0]; // oldPR_x
                double dPointC_y_oldPR = PR[1, 0]; // oldPR_y

                PR[0, 0] = PL[0, 0];
                PR[1, 0] = PL[1, 0];

                PL[0, 0] = dAbsoluteValueOfVector; // newPL_x
                PL[1, 0] = dPointC_y_oldPR; // newPL_y
            }

            return dAbsoluteValueOfVector;
        }


        /// <summary>
        /// Derives the largest search-square radius from the map extents. Each extent is divided by
        /// 20 and capped at 10, and the smaller result is used for both points. Both maxima and
        /// both current radii get that value, replacing the initial 50. Example: extents 400 and
        /// 100 give 20, capped to 10, and 5, so all four become 5.
        /// </summary>
        private void SetMaximumSquareSize(double dDeltaPnts_X, double dDeltaPnts_Y,
                                          ref double dRadius_P3_SC_MaximumValue, ref double dRadius_P5_BT_MaximumValue,
                                          ref double dRadius_P3_SC, ref double dRadius_P5_BT)
        {

            // Math.Abs makes the sign of the caller's west-minus-east and north-minus-south
            // differences irrelevant.
            double dTMP_dRadius_P3_SC_MaximumValue = Math.Abs(dDeltaPnts_X) / 20.0;
            double dTMP_dRadius_P5_BT_MaximumValue = Math.Abs(dDeltaPnts_Y) / 20.0;

            // Hard cap on the radius, in the map's coordinate units.
            double dConstMaxVal = 10.0;

            if (dTMP_dRadius_P3_SC_MaximumValue > dConstMaxVal)
            {
                dTMP_dRadius_P3_SC_MaximumValue = dConstMaxVal;
            }

            if (dTMP_dRadius_P5_BT_MaximumValue > dConstMaxVal)
            {
                dTMP_dRadius_P5_BT_MaximumValue = dConstMaxVal;
            }

            // The smaller value is used for everything; a tie takes the else branch, which
            // produces the same result.
            if (dTMP_dRadius_P3_SC_MaximumValue < dTMP_dRadius_P5_BT_MaximumValue)
            {
                dRadius_P3_SC_MaximumValue = dTMP_dRadius_P3_SC_MaximumValue;
                dRadius_P5_BT_MaximumValue = dTMP_dRadius_P3_SC_MaximumValue;

                dRadius_P3_SC = dTMP_dRadius_P3_SC_MaximumValue;
                dRadius_P5_BT = dTMP_dRadius_P3_SC_MaximumValue;
            }
            else
            {
                dRadius_P3_SC_MaximumValue = dTMP_dRadius_P5_BT_MaximumValue;
                dRadius_P5_BT_MaximumValue = dTMP_dRadius_P5_BT_MaximumValue;

                dRadius_P3_SC = dTMP_dRadius_P5_BT_MaximumValue;
                dRadius_P5_BT = dTMP_dRadius_P5_BT_MaximumValue;
            }
        }


		/// <summary>
		/// Looks up the face under a point and, when there is none, sizes a square around it for
		/// later calls. If the last call left a far-from-map square and the point is still strictly
		/// inside it, the method returns false at once. Otherwise it calls IdentifyStartFaceF0 with
		/// sorting. If that fails, it probes the square's eight sample points, halving the radius
		/// while they hit the map or doubling it up to the maximum while they miss. It returns true
		/// only when a face contains the point itself.
		/// </summary>
		private bool CheckIfInsideMapAndAdjustSquareSize( Matrix P4_BP, 
                                                          ref int[] iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                          ref int iNumberOfFaceInWhich_P4_BP_isLocated, 
                                                          ref int iRowNumberOf_iFaces_ThisIter,
                                                          double[,] dSurfacePnts, 
                                                          int[,] iFaces,
                                                          int[,] iSurfaceFacesNeighbours, 
                                                          ref double dRadius_P4_BP, 
                                                          ref bool bP4_BP_FarFromMap_LastIteration, 
                                                          double dRadius_P4_BP_MaximumValue,
                                                          ref double dP4_BP_PlusX,
                                                          ref double dP4_BP_PlusY,
                                                          ref double dP4_BP_MinusX,
                                                          ref double dP4_BP_MinusY )
        {
            bool bSquareIsInside = false;

            // Shortcut branch: the last call left a square whose eight sample points all missed
            // the map.
            if (bP4_BP_FarFromMap_LastIteration)
            {
                if (P4_BP[0, 0] < dP4_BP_PlusX && P4_BP[0, 0] > dP4_BP_MinusX)
                {
                    if (P4_BP[1, 0] < dP4_BP_PlusY && P4_BP[1, 0] > dP4_BP_MinusY)
                    {
                        bSquareIsInside = true;
                    }
                    else
                    {
                        bSquareIsInside = false;
                    }
                }
                else
                {
                    bSquareIsInside = false;
                }

                if (bSquareIsInside)
                {
                    // Returning false without a search keeps repeated calls cheap while the point
                    // stays in the square. The full search resumes as soon as the point leaves it.
                    bCommandSuccessful = false; // Lets square enlarge gradually
                }
                else
                {
                    // The point has left the square, so a full lookup with sorting around the
                    // point is done.
                    bCommandSuccessful = IdentifyStartFaceF0( P4_BP, true,
                                                              ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                              ref iNumberOfFaceInWhich_P4_BP_isLocated, 
                                                              dSurfacePnts, 
                                                              iFaces,
                                                              iSurfaceFacesNeighbours, 
                                                              ref iRowNumberOf_iFaces_ThisIter );

                    // This will make the square smaller if it is too large
                    if (!bCommandSuccessful)
                    {
                        // True means at least one of the eight sample points lies in a face, so
                        // the map reaches into the current square.
                        if (IsSquareAround_P4_BP_InsideMap(  false, P4_BP,
                                                            ref iFaceNrSortedWrtDistanceFrom_P4_BP,
                                                            ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                            dRadius_P4_BP,
                                                            ref iRowNumberOf_iFaces_ThisIter,
                                                            dSurfacePnts, iFaces,
                                                            iSurfaceFacesNeighbours,
                                                            ref dP4_BP_PlusX,
                                                            ref dP4_BP_PlusY,
                                                            ref dP4_BP_MinusX,
                                                            ref dP4_BP_MinusY ))
                        {
                            bP4_BP_FarFromMap_LastIteration = false;

                            // Halves the radius up to 16 times and stops at the first radius whose
                            // square misses the map. Example: radius 5 that hits is retried at
                            // 2.5, then 1.25, and so on; after 16 halvings it is 5/65536.
                            for (int i = 0; i < 16; i++)
                            {
                                dRadius_P4_BP = dRadius_P4_BP / 2.0;
                                if (!IsSquareAround_P4_BP_InsideMap(false, P4_BP,
                                                                    ref iFaceNrSortedWrtDistanceFrom_P4_BP,
                                                                    ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                                    dRadius_P4_BP,
                                                                    ref iRowNumberOf_iFaces_ThisIter,
                                                                    dSurfacePnts, iFaces,
                                                                    iSurfaceFacesNeighbours,
                                                                    ref dP4_BP_PlusX,
                                                                    ref dP4_BP_PlusY,
                                                                    ref dP4_BP_MinusX,
                                                                    ref dP4_BP_MinusY))
                                {
                                    // The square at this radius missed, and its bounds were stored
                                    // by that probe, so the next call can use the shortcut. If
                                    // every halving still hits, the flag stays false.
                                    bP4_BP_FarFromMap_LastIteration = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // The square misses the map, so it grows by doubling while the doubled
                            // radius stays within the maximum. Example: maximum 5 and radius 1.25
                            // try 2.5 and then 5; if 5 hits, the radius returns to 2.5 and the
                            // bounds are recomputed. Once doubling would pass the maximum, the
                            // remaining passes do nothing.
                            if (dRadius_P4_BP < dRadius_P4_BP_MaximumValue)
                            {
                                for (int i = 0; i < 16; i++)
                                {
                                    if (dRadius_P4_BP * 2.0 <= dRadius_P4_BP_MaximumValue)
                                    {
                                        dRadius_P4_BP = dRadius_P4_BP * 2.0;

                                        if (IsSquareAround_P4_BP_InsideMap(false, P4_BP,
                                                                            ref iFaceNrSortedWrtDistanceFrom_P4_BP,
                                                                            ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                                            dRadius_P4_BP,
                                                                            ref iRowNumberOf_iFaces_ThisIter,
                                                                            dSurfacePnts, iFaces,
                                                                            iSurfaceFacesNeighbours,
                                                                            ref dP4_BP_PlusX,
                                                                            ref dP4_BP_PlusY,
                                                                            ref dP4_BP_MinusX,
                                                                            ref dP4_BP_MinusY))
                                        {
                                            // Steps back to the last radius that missed. The probe
                                            // just made stored bounds for the larger radius, so
                                            // the bounds are recomputed.
                                            dRadius_P4_BP = dRadius_P4_BP / 2.0;

                                            // The x and y values should be recalculated now after that the radius around the point has been finally decided
                                            dP4_BP_PlusX = P4_BP[0, 0] + dRadius_P4_BP;
                                            dP4_BP_PlusY = P4_BP[1, 0] + dRadius_P4_BP;
                                            dP4_BP_MinusX = P4_BP[0, 0] - dRadius_P4_BP;
                                            dP4_BP_MinusY = P4_BP[1, 0] - dRadius_P4_BP;

                                            break;
                                        }
                                    }
                                }
                            }

                            // Whether the square grew, stayed at the maximum or stepped back, the
                            // remembered square missed the map, which enables the shortcut.
                            bP4_BP_FarFromMap_LastIteration = true;
                        }

                        // The result stays false whenever no face contains the point itself, even
                        // if the square reached the map.
                        bCommandSuccessful = false;
                    }
                    else
                    {
                        // A face was found, so the shortcut is switched off for the next call.
                        bP4_BP_FarFromMap_LastIteration = false;
                    }

                }
            }
            else
            {
                // Normal branch, entered when the last call did not leave a far-from-map square.
                // From here on the logic matches the search path of the shortcut branch.
                bCommandSuccessful = IdentifyStartFaceF0(P4_BP, true,
                                                         ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                         ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                         dSurfacePnts, 
                                                         iFaces,
                                                         iSurfaceFacesNeighbours, 
                                                         ref iRowNumberOf_iFaces_ThisIter);

                // This will make the square smaller if it is too large
                if (!bCommandSuccessful)
                {
                    // Same eight-sample probe at the current radius. A hit also moves the cached
                    // face toward the sample that hit.
                    if (IsSquareAround_P4_BP_InsideMap(false, P4_BP,
                                                        ref iFaceNrSortedWrtDistanceFrom_P4_BP,
                                                        ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                        dRadius_P4_BP,
                                                        ref iRowNumberOf_iFaces_ThisIter,
                                                        dSurfacePnts, iFaces,
                                                        iSurfaceFacesNeighbours,
                                                        ref dP4_BP_PlusX,
                                                        ref dP4_BP_PlusY,
                                                        ref dP4_BP_MinusX,
                                                        ref dP4_BP_MinusY))
                    {
                        // The map reaches into the square, so the shortcut is cleared before
                        // halving.
                        bP4_BP_FarFromMap_LastIteration = false;

                        for (int i = 0; i < 16; i++)
                        {
                            dRadius_P4_BP = dRadius_P4_BP / 2.0;
                            if (!IsSquareAround_P4_BP_InsideMap(false, P4_BP,
                                                                ref iFaceNrSortedWrtDistanceFrom_P4_BP,
                                                                ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                                dRadius_P4_BP,
                                                                ref iRowNumberOf_iFaces_ThisIter,
                                                                dSurfacePnts, iFaces,
                                                                iSurfaceFacesNeighbours,
                                                                ref dP4_BP_PlusX,
                                                                ref dP4_BP_PlusY,
                                                                ref dP4_BP_MinusX,
                                                                ref dP4_BP_MinusY))
                            {
                                // First radius whose square misses: remember it for the shortcut.
                                bP4_BP_FarFromMap_LastIteration = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Growth is attempted only below the maximum. At or above it, the bounds
                        // from the probe just made stay as the remembered square.
                        if (dRadius_P4_BP < dRadius_P4_BP_MaximumValue)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                if (dRadius_P4_BP * 2.0 <= dRadius_P4_BP_MaximumValue)
                                {
                                    dRadius_P4_BP = dRadius_P4_BP * 2.0;

                                    if (IsSquareAround_P4_BP_InsideMap(false, P4_BP,
                                                                        ref iFaceNrSortedWrtDistanceFrom_P4_BP,
                                                                        ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                                        dRadius_P4_BP,
                                                                        ref iRowNumberOf_iFaces_ThisIter,
                                                                        dSurfacePnts, iFaces,
                                                                        iSurfaceFacesNeighbours,
                                                                        ref dP4_BP_PlusX,
                                                                        ref dP4_BP_PlusY,
                                                                        ref dP4_BP_MinusX,
                                                                        ref dP4_BP_MinusY))
                                    {
                                        // Back to the last missing radius, with the bounds
                                        // recomputed for it.
                                        dRadius_P4_BP = dRadius_P4_BP / 2.0;

                                        // The x and y values should be recalculated now after that the radius around the point has been finally decided
                                        dP4_BP_PlusX = P4_BP[0, 0] + dRadius_P4_BP;
                                        dP4_BP_PlusY = P4_BP[1, 0] + dRadius_P4_BP;
                                        dP4_BP_MinusX = P4_BP[0, 0] - dRadius_P4_BP;
                                        dP4_BP_MinusY = P4_BP[1, 0] - dRadius_P4_BP;

                                        break;
                                    }
                                }
                            }
                        }

                        // The remembered square misses the map in every outcome of this branch.
                        bP4_BP_FarFromMap_LastIteration = true;
                    }

                    bCommandSuccessful = false;
                }
            }

            // Returns the shared field, which holds either the last IdentifyStartFaceF0 result or
            // the false set above.
            return bCommandSuccessful;
        }

        /// <summary>
        /// Tests whether the map reaches into the square of half-side dRadiusIncoming around P4_BP
        /// by looking up faces for eight sample points: four corners first, then the four edge
        /// midpoints. It returns true at the first sample that lies in a face, and false if none
        /// do. The four bound values are written first on every call, and callers keep them as the
        /// remembered square.
        /// </summary>
        private bool IsSquareAround_P4_BP_InsideMap(bool bSortTrianglesIncoming, Matrix P4_BP,
                                                    ref int[] iFaceNrSortedWrtDistanceFrom_P4_BP,
                                                    ref int iNumberOfFaceInWhich_P4_BP_isLocated,
                                                    double dRadiusIncoming,
                                                    ref int iRowNumberOf_iFaces_ThisIter,
                                                    double[,] dSurfacePnts, int[,] iFaces,
                                                    int[,] iSurfaceFacesNeighbours,
                                                    ref double dP4_BP_PlusX,
                                                    ref double dP4_BP_PlusY,
                                                    ref double dP4_BP_MinusX,
                                                    ref double dP4_BP_MinusY )
        {
            // Example: centre (100, 200) and radius 5 give x from 95 to 105 and y from 195 to 205.
            dP4_BP_PlusX = P4_BP[0, 0] + dRadiusIncoming;
            dP4_BP_PlusY = P4_BP[1, 0] + dRadiusIncoming;
            dP4_BP_MinusX = P4_BP[0, 0] - dRadiusIncoming;
            dP4_BP_MinusY = P4_BP[1, 0] - dRadiusIncoming;

            // Only x and y of the samples are set. Every caller in this class passes false for
            // sorting, so the lookups reuse the list already sorted around the centre point
            // instead of sorting around each sample.
            Matrix P4 = new Matrix(3, 1);
            Matrix P5 = new Matrix(3, 1);
            Matrix P6 = new Matrix(3, 1);
            Matrix P7 = new Matrix(3, 1);

            // Corners are tested in this order: (+x, +y), (−x, −y), (−x, +y), (+x, −y).
            P4[0, 0] = dP4_BP_PlusX;
            P4[1, 0] = dP4_BP_PlusY;

            P5[0, 0] = dP4_BP_MinusX;
            P5[1, 0] = dP4_BP_PlusY;

            P6[0, 0] = dP4_BP_MinusX;
            P6[1, 0] = dP4_BP_MinusY;

            P7[0, 0] = dP4_BP_PlusX;
            P7[1, 0] = dP4_BP_MinusY;

            // A hit also writes the sample's face into the cached face and into
            // iRowNumberOf_iFaces_ThisIter, so the next lookup for the centre point starts near
            // that sample.
            bCommandSuccessful = IdentifyStartFaceF0(P4, bSortTrianglesIncoming, 
                                                     ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                     ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                     dSurfacePnts, iFaces,
                                                     iSurfaceFacesNeighbours,
                                                     ref iRowNumberOf_iFaces_ThisIter);
            if (!bCommandSuccessful)
            {
                bCommandSuccessful = IdentifyStartFaceF0(P6, bSortTrianglesIncoming, 
                                                         ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                         ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                         dSurfacePnts, iFaces,
                                                         iSurfaceFacesNeighbours,
                                                         ref iRowNumberOf_iFaces_ThisIter);
                if (!bCommandSuccessful)
                {
                    bCommandSuccessful = IdentifyStartFaceF0(P5, bSortTrianglesIncoming, 
                                                             ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                             ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                             dSurfacePnts, iFaces,
                                                             iSurfaceFacesNeighbours,
                                                             ref iRowNumberOf_iFaces_ThisIter);
                    if (!bCommandSuccessful)
                    {
                        bCommandSuccessful = IdentifyStartFaceF0(P7, bSortTrianglesIncoming, 
                                                                 ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                                 ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                                 dSurfacePnts, iFaces,
                                                                 iSurfaceFacesNeighbours,
                                                                 ref iRowNumberOf_iFaces_ThisIter);
                        if (!bCommandSuccessful)
                        {
                            // Second round: edge midpoints, tested right, top, left, bottom.
                            P4[0, 0] = dP4_BP_PlusX;
                            P4[1, 0] = P4_BP[1, 0];

                            P5[0, 0] = dP4_BP_MinusX;
                            P5[1, 0] = P4_BP[1, 0];

                            P6[0, 0] = P4_BP[0, 0];
                            P6[1, 0] = dP4_BP_PlusY;

                            P7[0, 0] = P4_BP[0, 0];
                            P7[1, 0] = dP4_BP_MinusY;

                            bCommandSuccessful = IdentifyStartFaceF0(P4, bSortTrianglesIncoming, // bSortTriangles
                                                                     ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                                     ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                                     dSurfacePnts, iFaces,
                                                                     iSurfaceFacesNeighbours,
                                                                     ref iRowNumberOf_iFaces_ThisIter);
                            if (!bCommandSuccessful)
                            {
                                bCommandSuccessful = IdentifyStartFaceF0(P6, bSortTrianglesIncoming,  // bSortTriangles
                                                                         ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                                         ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                                         dSurfacePnts, iFaces,
                                                                         iSurfaceFacesNeighbours,
                                                                         ref iRowNumberOf_iFaces_ThisIter);
                                if (!bCommandSuccessful)
                                {
                                    bCommandSuccessful = IdentifyStartFaceF0(P5, bSortTrianglesIncoming, // bSortTriangles
                                                                             ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                                             ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                                             dSurfacePnts, 
                                                                             iFaces,
                                                                             iSurfaceFacesNeighbours,
                                                                             ref iRowNumberOf_iFaces_ThisIter);
                                    if (!bCommandSuccessful)
                                    {
                                        bCommandSuccessful = IdentifyStartFaceF0(P7, bSortTrianglesIncoming, // bSortTriangles
                                                                                 ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                                                 ref iNumberOfFaceInWhich_P4_BP_isLocated,
                                                                                 dSurfacePnts, 
                                                                                 iFaces,
                                                                                 iSurfaceFacesNeighbours,
                                                                                 ref iRowNumberOf_iFaces_ThisIter);
                                        if (!bCommandSuccessful)
                                        {
                                            // Only the eight sample positions are examined; the
                                            // rest of the square's border and its interior are
                                            // not.
                                            return false;
                                        }
                                        else
                                        {
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Walks face by face along the line through P4_BP and P5_BT, starting in the given face,
        /// and writes the ground profile as x, y, z triples. The profile holds a start point at
        /// P4_BP with interpolated height, each crossing where the line leaves a face, and finally
        /// P5_BT's ground point or the point where the line leaves the map.
        /// iRowNumberOf_iFaces_of_P5_BT ends as the face whose crossings gave P5_BT's height, or
        /// -1. LVI_Exception becomes P5_BT_OutsideMap when the map ends first.
        /// </summary>
        private void StraightLineSearchGivenStartTriangle( int iRowNumberOf_iFaces_ThisIter,
                                                           int iRowNumberOf_iFaces_1iterAgo,
                                                           int iRowNumberOf_iFaces_2iterAgo,
                                                           int iMaxNumberOfAllowedIterations,
													       int iMaxNumberOfTrianglesAllowedInLVI,
                                                           Matrix P4_BP,
                                                           Matrix P5_BT,
                                                           double[,] dSurfacePnts,
                                                           int[,] iFaces,
                                                           int[,] iSurfaceFacesNeighbours,
                                                           ref double[] dLineSegments,
                                                           ref int iNumberOfPointsIn_dLineSegments,
                                                           ref int iRowNumberOf_iFaces_of_P5_BT,
                                                           ref int iRowNumberOf_iFaces_of_MapEdge,
                                                           ref ProjectCalculationResultEnum LVI_Exception
                                                         )
        {
            // Ends the for loop after a pass that neither moved to a neighbour nor shifted off a
            // corner.
            bool bBreakLoop = false;

            int iLoopCounter = 0;

            // Bounds the for loop: passes continue while this is at most the fifth argument.
            // LinesOfVerticalIntersection sets that argument to 100, so a walk makes at most 101
            // passes.
            int iCounterGT200 = 0;

            // Set when the pass moved to a neighbour or shifted the start off a corner. A pass
            // that leaves it false ends the walk.
            bool bJumpedToNextFace = false;

            // Initializing arrays we return to the calling code
            dLineSegments = new double[0];

            iNumberOfPointsIn_dLineSegments = 0;


            // ---

            dSurfacePnts.GetLength(0);
            // As in LinesOfVerticalIntersection, the results are discarded, and a null table
            // throws here.
            iFaces.GetLength(0);

            // ---

            double Check4;

            //--------

            // START OF FOR#4:-----------------------------------------------------------

            for (; ( !bBreakLoop ) && iCounterGT200 <= iMaxNumberOfTrianglesAllowedInLVI; iCounterGT200++)
            {
                // Counts passes from 1. Pass 1 is the only one that adds the start point and seeds
                // the quadrants.
                iLoopCounter = iLoopCounter + 1; //j

                // Exceeding the fourth argument ends the walk with MaxNumberOfIterationsReached.
                // The points stored so far are kept, and the face output stays at -1 from the
                // previous pass's reset.
                if (iLoopCounter > iMaxNumberOfAllowedIterations)
                {
                    LVI_Exception = ProjectCalculationResultEnum.MaxNumberOfIterationsReached;
                    return;
                }

                bJumpedToNextFace = false;

                // Cleared on every pass, so only a value set in the final pass survives. A walk
                // that ends without placing its target reports -1.
                iRowNumberOf_iFaces_of_P5_BT = -1;
                iRowNumberOf_iFaces_of_MapEdge = -1;

                // =============================

                // Corner 1 of the face
                P1[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 0], 0];
                // An iFaces row gives three point indices, and each dSurfacePnts row holds x, y, z
                // in columns 0, 1 and 2.
                P1[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 0], 1];
                P1[2, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 0], 2];

                // Corner 2 of the face
                P2[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 1], 0];
                P2[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 1], 1];
                P2[2, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 1], 2];

                // Corner 3 of the face
                P3[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 2], 0];
                P3[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 2], 1];
                P3[2, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 2], 2];

                //-----

                // Store previous values of LinePoint2 and LinePoint1
                LinePoint2_1IterAgo[0, 0] = LinePoint2_ThisIter[0, 0];
                // The previous pass's crossings are kept for the case where the walk bounces back
                // and P5_BT's height must come from the face left one pass ago.
                LinePoint2_1IterAgo[1, 0] = LinePoint2_ThisIter[1, 0];
                LinePoint2_1IterAgo[2, 0] = LinePoint2_ThisIter[2, 0];

                LinePoint1_1IterAgo[0, 0] = LinePoint1_ThisIter[0, 0];
                LinePoint1_1IterAgo[1, 0] = LinePoint1_ThisIter[1, 0];
                LinePoint1_1IterAgo[2, 0] = LinePoint1_ThisIter[2, 0];

                // Finds where the infinite line through P4_BP and P5_BT crosses this face's edges;
                // LinePoint1_ThisIter is the crossing nearer P5_BT.
                bCommandSuccessful = IsLineIntersectingTriangle( P4_BP, P5_BT, P1, P2, P3,
                                                                 ref LinePoint1_ThisIter, ref cvIntersectionPoint_1_Is, 
				                                                 ref LinePoint2_ThisIter, ref cvIntersectionPoint_2_Is );

                // ========================================

                if ( bCommandSuccessful == true )
                {
                    // On pass 1 the start face contains P4_BP. Its height is interpolated between
                    // the two crossings that bracket it and stored as the first profile point.
                    if (iLoopCounter == 1)
                    {
                        // START OF FOR#3:------------------------------------------------------------------

                        if (Math.Abs(P4_BP[0, 0] - LinePoint1_ThisIter[0, 0]) < dEpsilon_IntersCheck && Math.Abs(P4_BP[1, 0] - LinePoint1_ThisIter[1, 0]) < dEpsilon_IntersCheck)
                        {
                            // P4_BP coincides with the nearer crossing, so that crossing's height
                            // is used directly.
                            Check4 = LinePoint1_ThisIter[2, 0];
                        }
                        else if (Math.Abs(LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0]) < dMinDistanceXYBetCoor && Math.Abs(LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0]) < dMinDistanceXYBetCoor)
                        {
                            // The two crossings almost coincide, less than 0.01 apart in both x
                            // and y, as when the line clips a corner. Interpolating would divide
                            // by a tiny difference.
                            Check4 = LinePoint1_ThisIter[2, 0];
                        }
                        else if (Math.Abs(P4_BP[0, 0] - LinePoint1_ThisIter[0, 0]) > dEpsilon_IntersCheck)
                        {
                            // Linear interpolation along x: z1 + (z2 − z1)(x4 − x1)/(x2 − x1).
                            // Example: crossings (0, 0, 10) and (4, 0, 14) with P4_BP x of 1 give
                            // 4 / (4 / 1) + 10 = 11.
                            Check4 = ((LinePoint2_ThisIter[2, 0]
                                - LinePoint1_ThisIter[2, 0])
                                / ((LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0])
                                    / (P4_BP[0, 0] - LinePoint1_ThisIter[0, 0]))
                                    + LinePoint1_ThisIter[2, 0]);
                        }
                        else
                        {
                            // Same interpolation along y, used when P4_BP and the nearer crossing
                            // share an x coordinate, as for a line parallel to the y axis.
                            Check4 = ((LinePoint2_ThisIter[2, 0]
                                - LinePoint1_ThisIter[2, 0])
                                / ((LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0])
                                    / (P4_BP[1, 0] - LinePoint1_ThisIter[1, 0]))
                                    + LinePoint1_ThisIter[2, 0]);
                        }

                        // The start point keeps P4_BP's x and y but takes the ground height, not
                        // P4_BP's own z.
                        dLineSegments = AddToDoubleArray(dLineSegments, P4_BP[0, 0]);
                        dLineSegments = AddToDoubleArray(dLineSegments, P4_BP[1, 0]);
                        dLineSegments = AddToDoubleArray(dLineSegments, Check4);

                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                        // Overwrites the copies made at the top of the pass, so the previous-pass
                        // values equal this pass's crossings. The quadrant seeding below reads
                        // LinePoint1_1IterAgo.
                        LinePoint2_1IterAgo[0, 0] = LinePoint2_ThisIter[0, 0];
                        LinePoint2_1IterAgo[1, 0] = LinePoint2_ThisIter[1, 0];
                        LinePoint2_1IterAgo[2, 0] = LinePoint2_ThisIter[2, 0];

                        LinePoint1_1IterAgo[0, 0] = LinePoint1_ThisIter[0, 0];
                        LinePoint1_1IterAgo[1, 0] = LinePoint1_ThisIter[1, 0];
                        LinePoint1_1IterAgo[2, 0] = LinePoint1_ThisIter[2, 0];

                        // END OF FOR#3:-------------------------------------------------------------------
                    }

                    // START FOR#5:------------------------------------------------------------------
                    if (dLineSegments.Length >= 6)
                    {
                        // With two or more stored points, the quadrant of (previous point − last
                        // point) becomes the reference walking direction. A repeated point matches
                        // no case and keeps the old value.
                        if (dLineSegments[dLineSegments.Length - 6] >
                            dLineSegments[dLineSegments.Length - 3] &&
                            dLineSegments[dLineSegments.Length - 5] >=
                            dLineSegments[dLineSegments.Length - 2]
                            )
                        {
                            DirectionOfLVI_1iterAgo = EnumLineDirection.Direction1_Xpos_Ypos;
                        }
                        else if (dLineSegments[dLineSegments.Length - 6] <=
                                   dLineSegments[dLineSegments.Length - 3] &&
                                   dLineSegments[dLineSegments.Length - 5] >
                                   dLineSegments[dLineSegments.Length - 2]
                            )
                        {
                            DirectionOfLVI_1iterAgo = EnumLineDirection.Direction2_Xneg_Ypos;
                        }
                        else if (dLineSegments[dLineSegments.Length - 6] <
                                   dLineSegments[dLineSegments.Length - 3] &&
                                   dLineSegments[dLineSegments.Length - 5] <=
                                   dLineSegments[dLineSegments.Length - 2]
                            )
                        {
                            DirectionOfLVI_1iterAgo = EnumLineDirection.Direction3_Xneg_Yneg;
                        }
                        else if (dLineSegments[dLineSegments.Length - 6] >=
                                   dLineSegments[dLineSegments.Length - 3] &&
                                   dLineSegments[dLineSegments.Length - 5] <
                                   dLineSegments[dLineSegments.Length - 2]
                            )
                        {
                            DirectionOfLVI_1iterAgo = EnumLineDirection.Direction4_Xpos_Yneg;
                        }
                    }

                    // ---------------------

                    if (iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 1] > 0)
                    {
                        // Reached only while column 1 of this face's neighbour row is positive;
                        // otherwise the else at the end of this block ends the walk. A crossing
                        // exactly on a corner is handled by shifting the start instead of choosing
                        // a neighbour.
                        if (cvIntersectionPoint_1_Is == enumIntersectionPointIs.Vertex_P1 ||
                            cvIntersectionPoint_1_Is == enumIntersectionPointIs.Vertex_P2 ||
                            cvIntersectionPoint_1_Is == enumIntersectionPointIs.Vertex_P3)
                        {
                            // We are at a vertex, so the start point is moved slightly and the search continues
                            P4_BP[0, 0] = P4_BP[0, 0] - dEpsilon_IntersCheck;
                            // Shifts the start by 1e-7 in both x and y and re-tests the same face
                            // on the next pass; the face index does not change.
                            P4_BP[1, 0] = P4_BP[1, 0] - dEpsilon_IntersCheck;

                            bJumpedToNextFace = true;
                        }
                        else
                        {
                            // The line leaves through edge P1–P2, whose neighbour is in column 2.
                            // The branches for P2–P3 (column 3) and P1–P3 (column 4) below repeat
                            // this logic.
                            if (cvIntersectionPoint_1_Is == enumIntersectionPointIs.P1_P2)
                            {
                                // A negative entry means there is no neighbour across this edge,
                                // so the line reaches the map boundary, which the else branch
                                // handles.
                                if (iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 2] > -1)
                                {
                                    // Here we are normally running through the map
                                    bJumpedToNextFace = true;

                                    // One iteration ago we switch which triangle is the current variable
                                    if (iLoopCounter == 1)
                                    {
                                        // On pass 1 both history slots get the start face, so a
                                        // bounce back to it on pass 2 is recognised.
                                        iRowNumberOf_iFaces_2iterAgo = iRowNumberOf_iFaces_ThisIter;
                                        iRowNumberOf_iFaces_1iterAgo = iRowNumberOf_iFaces_ThisIter;
                                        iRowNumberOf_iFaces_ThisIter = iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 2];
                                    }
                                    else
                                    {
                                        // Shifts the history to hold the face from two passes ago,
                                        // the face just processed and the neighbour entered next.
                                        iRowNumberOf_iFaces_2iterAgo = iRowNumberOf_iFaces_1iterAgo;
                                        iRowNumberOf_iFaces_1iterAgo = iRowNumberOf_iFaces_ThisIter;
                                        iRowNumberOf_iFaces_ThisIter = iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 2];
                                    }

                                    // Entering the face visited two passes ago means the walk is
                                    // bouncing across one shared edge. The code treats this as
                                    // P5_BT lying in one of the two faces, and the walk ends in
                                    // both sub-cases.
                                    if (iRowNumberOf_iFaces_ThisIter == iRowNumberOf_iFaces_2iterAgo)
                                    {
                                        // Quadrant of (LinePoint1_ThisIter − P5_BT), using the
                                        // same rules as the stored reference quadrant of (previous
                                        // point − last point).
                                        if (LinePoint1_ThisIter[0, 0] > P5_BT[0, 0] &&
                                            LinePoint1_ThisIter[1, 0] >= P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction1_Xpos_Ypos;
                                        }
                                        else if (LinePoint1_ThisIter[0, 0] <= P5_BT[0, 0] &&
                                                 LinePoint1_ThisIter[1, 0] > P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction2_Xneg_Ypos;
                                        }
                                        else if (LinePoint1_ThisIter[0, 0] < P5_BT[0, 0] &&
                                                 LinePoint1_ThisIter[1, 0] <= P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction3_Xneg_Yneg;
                                        }
                                        else if (LinePoint1_ThisIter[0, 0] >= P5_BT[0, 0] &&
                                                 LinePoint1_ThisIter[1, 0] < P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction4_Xpos_Yneg;
                                        }

                                        // A differing quadrant is read as P5_BT lying before the
                                        // last stored point. That point is replaced by P5_BT, and
                                        // its height comes from the previous pass's crossings in
                                        // the face being re-entered.
                                        if (DirectionOfLVI_ThisIter != DirectionOfLVI_1iterAgo &&
                                            DirectionOfLVI_1iterAgo != EnumLineDirection.EXIT_NOT_SET)
                                        {
                                            // Replaces the x and y of the last stored triple in
                                            // place; no point is added and the count does not
                                            // change.
                                            dLineSegments[dLineSegments.Length - 3] = P5_BT[0, 0];
                                            dLineSegments[dLineSegments.Length - 2] = P5_BT[1, 0];

                                            // The height uses the same four cases as the start
                                            // point, applied to the previous pass's crossings.
                                            if (Math.Abs(P5_BT[0, 0] - LinePoint1_1IterAgo[0, 0]) < dEpsilon_IntersCheck &&
                                                Math.Abs(P5_BT[1, 0] - LinePoint1_1IterAgo[1, 0]) < dEpsilon_IntersCheck)
                                            {
                                                Check4 = LinePoint1_1IterAgo[2, 0];
                                            }
                                            else if (Math.Abs(LinePoint2_1IterAgo[0, 0] - LinePoint1_1IterAgo[0, 0]) < dMinDistanceXYBetCoor &&
                                                 Math.Abs(LinePoint2_1IterAgo[1, 0] - LinePoint1_1IterAgo[1, 0]) < dMinDistanceXYBetCoor)
                                            {
                                                // For crossings that almost coincide, the farther
                                                // crossing's height is taken.
                                                Check4 = LinePoint2_1IterAgo[2, 0];
                                            }
                                            else if (Math.Abs(P5_BT[0, 0] - LinePoint1_1IterAgo[0, 0]) > dEpsilon_IntersCheck)
                                            {
                                                Check4 = ((LinePoint2_1IterAgo[2, 0]
                                                    - LinePoint1_1IterAgo[2, 0])
                                                    / ((LinePoint2_1IterAgo[0, 0] - LinePoint1_1IterAgo[0, 0])
                                                        / (P5_BT[0, 0] - LinePoint1_1IterAgo[0, 0]))
                                                        + LinePoint1_1IterAgo[2, 0]);
                                            }
                                            else
                                            {
                                                Check4 = ((LinePoint2_1IterAgo[2, 0]
                                                    - LinePoint1_1IterAgo[2, 0])
                                                    / ((LinePoint2_1IterAgo[1, 0] - LinePoint1_1IterAgo[1, 0])
                                                        / (P5_BT[1, 0] - LinePoint1_1IterAgo[1, 0]))
                                                        + LinePoint1_1IterAgo[2, 0]);
                                            }

                                            dLineSegments[dLineSegments.Length - 1] = Check4;

                                            // The face recorded is the one whose crossings
                                            // supplied the height: the current face, which equals
                                            // the face from two passes ago.
                                            iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_ThisIter;
                                            break; // Direction or value of LVI has switched - exit the for-loop
                                        }
                                        else
                                        {
                                            // Matching quadrants: P5_BT is taken to lie past the
                                            // last stored point, inside the face just left. It is
                                            // appended with a height interpolated on this pass's
                                            // crossings.
                                            dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[0, 0]);
                                            dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[1, 0]);

                                            if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) < dEpsilon_IntersCheck &&
                                                Math.Abs(P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]) < dEpsilon_IntersCheck)
                                            {
                                                Check4 = LinePoint1_ThisIter[2, 0];
                                            }
                                            else if (Math.Abs(LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0]) < dMinDistanceXYBetCoor &&
                                                 Math.Abs(LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0]) < dMinDistanceXYBetCoor)
                                            {
                                                Check4 = LinePoint2_ThisIter[2, 0];
                                            }
                                            else if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) > dEpsilon_IntersCheck)
                                            {
                                                Check4 = ((LinePoint2_ThisIter[2, 0]
                                                    - LinePoint1_ThisIter[2, 0])
                                                    / ((LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0])
                                                        / (P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]))
                                                        + LinePoint1_ThisIter[2, 0]);
                                            }
                                            else
                                            {
                                                Check4 = ((LinePoint2_ThisIter[2, 0]
                                                    - LinePoint1_ThisIter[2, 0])
                                                    / ((LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0])
                                                        / (P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]))
                                                        + LinePoint1_ThisIter[2, 0]);
                                            }

                                            dLineSegments = AddToDoubleArray(dLineSegments, Check4);

                                            iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                            // That face is now in iRowNumberOf_iFaces_1iterAgo
                                            // after the history shift.
                                            iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_1iterAgo;
                                            break; // Direction or value of LVI has switched - exit the for-loop
                                        }
                                    }
                                    else
                                    {
                                        // Pass 1 seeds both quadrants from (start point − first
                                        // exit crossing), the same previous-minus-last sense used
                                        // from pass 2 on.
                                        if (iLoopCounter == 1)
                                        {
                                            if (dLineSegments[dLineSegments.Length - 3] > LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] >= LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction1_Xpos_Ypos;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction1_Xpos_Ypos;
                                            }
                                            else if (dLineSegments[dLineSegments.Length - 3] <= LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] > LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction2_Xneg_Ypos;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction2_Xneg_Ypos;
                                            }
                                            else if (dLineSegments[dLineSegments.Length - 3] < LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] <= LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction3_Xneg_Yneg;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction3_Xneg_Yneg;
                                            }
                                            else if (dLineSegments[dLineSegments.Length - 3] >= LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] < LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction4_Xpos_Yneg;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction4_Xpos_Yneg;
                                            }
                                        }

                                        // Normal step: the exit crossing becomes the next profile
                                        // point, with the face's own height at that spot.
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[0, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[1, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[2, 0]);

                                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;
                                    }
                                }
                                else
                                {
                                    // Map boundary: the face is recorded as the edge face, and the
                                    // x and y of its corners are reloaded for the containment
                                    // test.
                                    P1[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 0], 0];
                                    P1[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 0], 1];

                                    P2[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 1], 0];
                                    P2[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 1], 1];

                                    P3[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 2], 0];
                                    P3[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 2], 1];

                                    iRowNumberOf_iFaces_of_MapEdge = iRowNumberOf_iFaces_ThisIter;

                                    // IsPointWithinFace treats P5_BT points exactly on edges P1–P2
                                    // or P1–P3 of this face as outside.
                                    bCommandSuccessful = IsPointWithinFace(P5_BT, P1, P2, P3);

                                    if (bCommandSuccessful)
                                    {
                                        // P5_BT is inside this last face, so the walk ends at its
                                        // ground point with no exception.
                                        dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[0, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[1, 0]);

                                        if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) < dEpsilon_IntersCheck &&
                                            Math.Abs(P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]) < dEpsilon_IntersCheck)
                                        {
                                            Check4 = LinePoint1_ThisIter[2, 0];
                                        }
                                        else if (Math.Abs(LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0]) < dMinDistanceXYBetCoor &&
                                             Math.Abs(LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0]) < dMinDistanceXYBetCoor)
                                        {
                                            Check4 = LinePoint2_ThisIter[2, 0];
                                        }
                                        else if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) > dEpsilon_IntersCheck)
                                        {
                                            Check4 = ((LinePoint2_ThisIter[2, 0]
                                                - LinePoint1_ThisIter[2, 0])
                                                / ((LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0])
                                                    / (P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]))
                                                    + LinePoint1_ThisIter[2, 0]);
                                        }
                                        else
                                        {
                                            Check4 = ((LinePoint2_ThisIter[2, 0]
                                                - LinePoint1_ThisIter[2, 0])
                                                / ((LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0])
                                                    / (P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]))
                                                    + LinePoint1_ThisIter[2, 0]);
                                        }

                                        dLineSegments = AddToDoubleArray(dLineSegments, Check4);

                                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                        iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_ThisIter;
                                    }
                                    else
                                    {
                                        // P5_BT lies beyond the map. The profile ends at the
                                        // boundary crossing, and the caller learns this through
                                        // P5_BT_OutsideMap, which it may clear when the target is
                                        // optional.
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[0, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[1, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[2, 0]);

                                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                        LVI_Exception = ProjectCalculationResultEnum.P5_BT_OutsideMap;
                                    }
                                }
                            }

                            // Runs only when no earlier edge branch jumped. A boundary outcome on
                            // P1–P2 also leaves the flag false, but then the label test keeps this
                            // branch from running.
                            if (!bJumpedToNextFace && cvIntersectionPoint_1_Is == enumIntersectionPointIs.P2_P3)
                            {
                                // Column 3 holds the neighbour across edge P2–P3.
                                if (iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 3] > -1)
                                {
                                    // Here we are normally running through the map
                                    bJumpedToNextFace = true;

                                    // One iteration ago we switch which triangle is the current variable
                                    if (iLoopCounter == 1)
                                    {
                                        iRowNumberOf_iFaces_2iterAgo = iRowNumberOf_iFaces_ThisIter;
                                        iRowNumberOf_iFaces_1iterAgo = iRowNumberOf_iFaces_ThisIter;
                                        iRowNumberOf_iFaces_ThisIter = iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 3];
                                    }
                                    else
                                    {
                                        iRowNumberOf_iFaces_2iterAgo = iRowNumberOf_iFaces_1iterAgo;
                                        iRowNumberOf_iFaces_1iterAgo = iRowNumberOf_iFaces_ThisIter;
                                        iRowNumberOf_iFaces_ThisIter = iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 3];
                                    }

                                    // Bounce detection and placement of P5_BT work as for edge
                                    // P1–P2.
                                    if (iRowNumberOf_iFaces_ThisIter == iRowNumberOf_iFaces_2iterAgo)
                                    {
                                        if (LinePoint1_ThisIter[0, 0] > P5_BT[0, 0] &&
                                            LinePoint1_ThisIter[1, 0] >= P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction1_Xpos_Ypos;
                                        }
                                        else if (LinePoint1_ThisIter[0, 0] <= P5_BT[0, 0] &&
                                                 LinePoint1_ThisIter[1, 0] > P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction2_Xneg_Ypos;
                                        }
                                        else if (LinePoint1_ThisIter[0, 0] < P5_BT[0, 0] &&
                                                 LinePoint1_ThisIter[1, 0] <= P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction3_Xneg_Yneg;
                                        }
                                        else if (LinePoint1_ThisIter[0, 0] >= P5_BT[0, 0] &&
                                                 LinePoint1_ThisIter[1, 0] < P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction4_Xpos_Yneg;
                                        }

                                        if (DirectionOfLVI_ThisIter != DirectionOfLVI_1iterAgo &&
                                            DirectionOfLVI_1iterAgo != EnumLineDirection.EXIT_NOT_SET)
                                        {
                                            dLineSegments[dLineSegments.Length - 3] = P5_BT[0, 0];
                                            dLineSegments[dLineSegments.Length - 2] = P5_BT[1, 0];

                                            if (Math.Abs(P5_BT[0, 0] - LinePoint1_1IterAgo[0, 0]) < dEpsilon_IntersCheck &&
                                                Math.Abs(P5_BT[1, 0] - LinePoint1_1IterAgo[1, 0]) < dEpsilon_IntersCheck)
                                            {
                                                Check4 = LinePoint1_1IterAgo[2, 0];
                                            }
                                            else if (Math.Abs(LinePoint2_1IterAgo[0, 0] - LinePoint1_1IterAgo[0, 0]) < dMinDistanceXYBetCoor &&
                                                 Math.Abs(LinePoint2_1IterAgo[1, 0] - LinePoint1_1IterAgo[1, 0]) < dMinDistanceXYBetCoor)
                                            {
                                                Check4 = LinePoint2_1IterAgo[2, 0];
                                            }
                                            else if (Math.Abs(P5_BT[0, 0] - LinePoint1_1IterAgo[0, 0]) > dEpsilon_IntersCheck)
                                            {
                                                Check4 = ((LinePoint2_1IterAgo[2, 0]
                                                    - LinePoint1_1IterAgo[2, 0])
                                                    / ((LinePoint2_1IterAgo[0, 0] - LinePoint1_1IterAgo[0, 0])
                                                        / (P5_BT[0, 0] - LinePoint1_1IterAgo[0, 0]))
                                                        + LinePoint1_1IterAgo[2, 0]);
                                            }
                                            else
                                            {
                                                Check4 = ((LinePoint2_1IterAgo[2, 0]
                                                    - LinePoint1_1IterAgo[2, 0])
                                                    / ((LinePoint2_1IterAgo[1, 0] - LinePoint1_1IterAgo[1, 0])
                                                        / (P5_BT[1, 0] - LinePoint1_1IterAgo[1, 0]))
                                                        + LinePoint1_1IterAgo[2, 0]);
                                            }

                                            dLineSegments[dLineSegments.Length - 1] = Check4;

                                            iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_ThisIter;
                                            break; // Direction or value of LVI has switched - exit the for-loop
                                        }
                                        else
                                        {
                                            dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[0, 0]);
                                            dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[1, 0]);

                                            if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) < dEpsilon_IntersCheck &&
                                                Math.Abs(P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]) < dEpsilon_IntersCheck)
                                            {
                                                Check4 = LinePoint1_ThisIter[2, 0];
                                            }
                                            else if (Math.Abs(LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0]) < dMinDistanceXYBetCoor &&
                                                 Math.Abs(LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0]) < dMinDistanceXYBetCoor)
                                            {
                                                Check4 = LinePoint2_ThisIter[2, 0];
                                            }
                                            else if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) > dEpsilon_IntersCheck)
                                            {
                                                Check4 = ((LinePoint2_ThisIter[2, 0]
                                                    - LinePoint1_ThisIter[2, 0])
                                                    / ((LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0])
                                                        / (P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]))
                                                        + LinePoint1_ThisIter[2, 0]);
                                            }
                                            else
                                            {
                                                Check4 = ((LinePoint2_ThisIter[2, 0]
                                                    - LinePoint1_ThisIter[2, 0])
                                                    / ((LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0])
                                                        / (P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]))
                                                        + LinePoint1_ThisIter[2, 0]);
                                            }

                                            dLineSegments = AddToDoubleArray(dLineSegments, Check4);

                                            iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                            // The face just left, now one pass back in the
                                            // history.
                                            iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_1iterAgo;
                                            break; // Direction or value of LVI has switched - exit the for-loop
                                        }
                                    }
                                    else
                                    {
                                        if (iLoopCounter == 1)
                                        {
                                            if (dLineSegments[dLineSegments.Length - 3] > LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] >= LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction1_Xpos_Ypos;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction1_Xpos_Ypos;
                                            }
                                            else if (dLineSegments[dLineSegments.Length - 3] <= LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] > LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction2_Xneg_Ypos;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction2_Xneg_Ypos;
                                            }
                                            else if (dLineSegments[dLineSegments.Length - 3] < LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] <= LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction3_Xneg_Yneg;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction3_Xneg_Yneg;
                                            }
                                            else if (dLineSegments[dLineSegments.Length - 3] >= LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] < LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction4_Xpos_Yneg;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction4_Xpos_Yneg;
                                            }
                                        }

                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[0, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[1, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[2, 0]);

                                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                    } // if (iRowNumberOf_iFaces_ThisIter == iRowNumberOf_iFaces_2iterAgo)
                                }
                                else
                                {
                                    P1[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 0], 0];
                                    P1[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 0], 1];

                                    P2[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 1], 0];
                                    P2[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 1], 1];

                                    P3[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 2], 0];
                                    P3[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 2], 1];

                                    // Boundary handling as for edge P1–P2.
                                    iRowNumberOf_iFaces_of_MapEdge = iRowNumberOf_iFaces_ThisIter;

                                    bCommandSuccessful = IsPointWithinFace(P5_BT, P1, P2, P3);

                                    if (bCommandSuccessful)
                                    {
                                        dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[0, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[1, 0]);

                                        if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) < dEpsilon_IntersCheck &&
                                            Math.Abs(P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]) < dEpsilon_IntersCheck)
                                        {
                                            Check4 = LinePoint1_ThisIter[2, 0];
                                        }
                                        else if (Math.Abs(LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0]) < dMinDistanceXYBetCoor &&
                                             Math.Abs(LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0]) < dMinDistanceXYBetCoor)
                                        {
                                            Check4 = LinePoint2_ThisIter[2, 0];
                                        }
                                        else if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) > dEpsilon_IntersCheck)
                                        {
                                            Check4 = ((LinePoint2_ThisIter[2, 0]
                                                - LinePoint1_ThisIter[2, 0])
                                                / ((LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0])
                                                    / (P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]))
                                                    + LinePoint1_ThisIter[2, 0]);
                                        }
                                        else
                                        {
                                            Check4 = ((LinePoint2_ThisIter[2, 0]
                                                - LinePoint1_ThisIter[2, 0])
                                                / ((LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0])
                                                    / (P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]))
                                                    + LinePoint1_ThisIter[2, 0]);
                                        }

                                        dLineSegments = AddToDoubleArray(dLineSegments, Check4);

                                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                        iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_ThisIter;
                                    }
                                    else
                                    {
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[0, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[1, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[2, 0]);

                                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                        LVI_Exception = ProjectCalculationResultEnum.P5_BT_OutsideMap;
                                    }
                                }
                            }

                            // Last edge case: P1–P3, with the neighbour in column 4.
                            if (!bJumpedToNextFace && cvIntersectionPoint_1_Is == enumIntersectionPointIs.P1_P3)
                            {
                                // A negative entry again marks the map boundary.
                                if (iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 4] > -1)
                                {
                                    // Here we are normally running through the map
                                    bJumpedToNextFace = true;

                                    // One iteration ago we switch which triangle is the current variable
                                    if (iLoopCounter == 1)
                                    {
                                        iRowNumberOf_iFaces_2iterAgo = iRowNumberOf_iFaces_ThisIter;
                                        iRowNumberOf_iFaces_1iterAgo = iRowNumberOf_iFaces_ThisIter;
                                        iRowNumberOf_iFaces_ThisIter = iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 4];
                                    }
                                    else
                                    {
                                        iRowNumberOf_iFaces_2iterAgo = iRowNumberOf_iFaces_1iterAgo;
                                        iRowNumberOf_iFaces_1iterAgo = iRowNumberOf_iFaces_ThisIter;
                                        iRowNumberOf_iFaces_ThisIter = iSurfaceFacesNeighbours[iRowNumberOf_iFaces_ThisIter, 4];
                                    }

                                    // Same bounce test as for the other two edges.
                                    if (iRowNumberOf_iFaces_ThisIter == iRowNumberOf_iFaces_2iterAgo)
                                    {
                                        if (LinePoint1_ThisIter[0, 0] > P5_BT[0, 0] &&
                                            LinePoint1_ThisIter[1, 0] >= P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction1_Xpos_Ypos;
                                        }
                                        else if (LinePoint1_ThisIter[0, 0] <= P5_BT[0, 0] &&
                                                 LinePoint1_ThisIter[1, 0] > P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction2_Xneg_Ypos;
                                        }
                                        else if (LinePoint1_ThisIter[0, 0] < P5_BT[0, 0] &&
                                                 LinePoint1_ThisIter[1, 0] <= P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction3_Xneg_Yneg;
                                        }
                                        else if (LinePoint1_ThisIter[0, 0] >= P5_BT[0, 0] &&
                                                 LinePoint1_ThisIter[1, 0] < P5_BT[1, 0])
                                        {
                                            DirectionOfLVI_ThisIter = EnumLineDirection.Direction4_Xpos_Yneg;
                                        }

                                        if (DirectionOfLVI_ThisIter != DirectionOfLVI_1iterAgo &&
                                            DirectionOfLVI_1iterAgo != EnumLineDirection.EXIT_NOT_SET)
                                        {
                                            dLineSegments[dLineSegments.Length - 3] = P5_BT[0, 0];
                                            dLineSegments[dLineSegments.Length - 2] = P5_BT[1, 0];

                                            if (Math.Abs(P5_BT[0, 0] - LinePoint1_1IterAgo[0, 0]) < dEpsilon_IntersCheck &&
                                                Math.Abs(P5_BT[1, 0] - LinePoint1_1IterAgo[1, 0]) < dEpsilon_IntersCheck)
                                            {
                                                Check4 = LinePoint1_1IterAgo[2, 0];
                                            }
                                            else if (Math.Abs(LinePoint2_1IterAgo[0, 0] - LinePoint1_1IterAgo[0, 0]) < dMinDistanceXYBetCoor &&
                                                 Math.Abs(LinePoint2_1IterAgo[1, 0] - LinePoint1_1IterAgo[1, 0]) < dMinDistanceXYBetCoor)
                                            {
                                                Check4 = LinePoint2_1IterAgo[2, 0];
                                            }
                                            else if (Math.Abs(P5_BT[0, 0] - LinePoint1_1IterAgo[0, 0]) > dEpsilon_IntersCheck)
                                            {
                                                Check4 = ((LinePoint2_1IterAgo[2, 0]
                                                    - LinePoint1_1IterAgo[2, 0])
                                                    / ((LinePoint2_1IterAgo[0, 0] - LinePoint1_1IterAgo[0, 0])
                                                        / (P5_BT[0, 0] - LinePoint1_1IterAgo[0, 0]))
                                                        + LinePoint1_1IterAgo[2, 0]);
                                            }
                                            else
                                            {
                                                Check4 = ((LinePoint2_1IterAgo[2, 0]
                                                    - LinePoint1_1IterAgo[2, 0])
                                                    / ((LinePoint2_1IterAgo[1, 0] - LinePoint1_1IterAgo[1, 0])
                                                        / (P5_BT[1, 0] - LinePoint1_1IterAgo[1, 0]))
                                                        + LinePoint1_1IterAgo[2, 0]);
                                            }

                                            dLineSegments[dLineSegments.Length - 1] = Check4;

                                            iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_ThisIter;
                                            break; // Direction or value of LVI has switched - exit the for-loop
                                        }
                                        else
                                        {
                                            dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[0, 0]);
                                            dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[1, 0]);

                                            if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) < dEpsilon_IntersCheck &&
                                                Math.Abs(P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]) < dEpsilon_IntersCheck)
                                            {
                                                Check4 = LinePoint1_ThisIter[2, 0];
                                            }
                                            else if (Math.Abs(LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0]) < dMinDistanceXYBetCoor &&
                                                 Math.Abs(LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0]) < dMinDistanceXYBetCoor)
                                            {
                                                Check4 = LinePoint2_ThisIter[2, 0];
                                            }
                                            else if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) > dEpsilon_IntersCheck)
                                            {
                                                Check4 = ((LinePoint2_ThisIter[2, 0]
                                                    - LinePoint1_ThisIter[2, 0])
                                                    / ((LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0])
                                                        / (P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]))
                                                        + LinePoint1_ThisIter[2, 0]);
                                            }
                                            else
                                            {
                                                Check4 = ((LinePoint2_ThisIter[2, 0]
                                                    - LinePoint1_ThisIter[2, 0])
                                                    / ((LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0])
                                                        / (P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]))
                                                        + LinePoint1_ThisIter[2, 0]);
                                            }

                                            dLineSegments = AddToDoubleArray(dLineSegments, Check4);

                                            iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                            // The face just left supplies P5_BT's height and is
                                            // reported as its face.
                                            iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_1iterAgo;
                                            break; // Direction or value of LVI has switched - exit the for-loop
                                        }
                                    }
                                    else
                                    {
                                        if (iLoopCounter == 1)
                                        {
                                            if (dLineSegments[dLineSegments.Length - 3] > LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] >= LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction1_Xpos_Ypos;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction1_Xpos_Ypos;
                                            }
                                            else if (dLineSegments[dLineSegments.Length - 3] <= LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] > LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction2_Xneg_Ypos;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction2_Xneg_Ypos;
                                            }
                                            else if (dLineSegments[dLineSegments.Length - 3] < LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] <= LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction3_Xneg_Yneg;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction3_Xneg_Yneg;
                                            }
                                            else if (dLineSegments[dLineSegments.Length - 3] >= LinePoint1_1IterAgo[0, 0] &&
                                                dLineSegments[dLineSegments.Length - 2] < LinePoint1_1IterAgo[1, 0])
                                            {
                                                DirectionOfLVI_ThisIter = EnumLineDirection.Direction4_Xpos_Yneg;
                                                DirectionOfLVI_1iterAgo = EnumLineDirection.Direction4_Xpos_Yneg;
                                            }
                                        }

                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[0, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[1, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[2, 0]);

                                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                    } // if (iRowNumberOf_iFaces_ThisIter == iRowNumberOf_iFaces_2iterAgo)
                                }
                                else
                                {
                                    P1[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 0], 0];
                                    P1[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 0], 1];

                                    P2[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 1], 0];
                                    P2[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 1], 1];

                                    P3[0, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 2], 0];
                                    P3[1, 0] = dSurfacePnts[iFaces[iRowNumberOf_iFaces_ThisIter, 2], 1];

                                    // The edge face is recorded before testing whether P5_BT lies
                                    // inside it.
                                    iRowNumberOf_iFaces_of_MapEdge = iRowNumberOf_iFaces_ThisIter;

                                    bCommandSuccessful = IsPointWithinFace(P5_BT, P1, P2, P3);

                                    if (bCommandSuccessful)
                                    {
                                        dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[0, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, P5_BT[1, 0]);

                                        if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) < dEpsilon_IntersCheck &&
                                            Math.Abs(P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]) < dEpsilon_IntersCheck)
                                        {
                                            Check4 = LinePoint1_ThisIter[2, 0];
                                        }
                                        else if (Math.Abs(LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0]) < dMinDistanceXYBetCoor &&
                                             Math.Abs(LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0]) < dMinDistanceXYBetCoor)
                                        {
                                            Check4 = LinePoint2_ThisIter[2, 0];
                                        }
                                        else if (Math.Abs(P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]) > dEpsilon_IntersCheck)
                                        {
                                            Check4 = ((LinePoint2_ThisIter[2, 0]
                                                - LinePoint1_ThisIter[2, 0])
                                                / ((LinePoint2_ThisIter[0, 0] - LinePoint1_ThisIter[0, 0])
                                                    / (P5_BT[0, 0] - LinePoint1_ThisIter[0, 0]))
                                                    + LinePoint1_ThisIter[2, 0]);
                                        }
                                        else
                                        {
                                            Check4 = ((LinePoint2_ThisIter[2, 0]
                                                - LinePoint1_ThisIter[2, 0])
                                                / ((LinePoint2_ThisIter[1, 0] - LinePoint1_ThisIter[1, 0])
                                                    / (P5_BT[1, 0] - LinePoint1_ThisIter[1, 0]))
                                                    + LinePoint1_ThisIter[2, 0]);
                                        }

                                        dLineSegments = AddToDoubleArray(dLineSegments, Check4);

                                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                        iRowNumberOf_iFaces_of_P5_BT = iRowNumberOf_iFaces_ThisIter;
                                    }
                                    else
                                    {
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[0, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[1, 0]);
                                        dLineSegments = AddToDoubleArray(dLineSegments, LinePoint1_ThisIter[2, 0]);

                                        iNumberOfPointsIn_dLineSegments = iNumberOfPointsIn_dLineSegments + 1;

                                        LVI_Exception = ProjectCalculationResultEnum.P5_BT_OutsideMap;
                                    }
                                }
                            }
                        }

                        // No jump and no shift means the walk reached the map boundary, with or
                        // without P5_BT, so the loop ends.
                        if (!bJumpedToNextFace)
                        {
                            // No passage found / or hit point found, and loop broken
                            bBreakLoop = true;
                        }
                    }
                    else
                    {
                        // Column 1 of this face's neighbour row is zero or negative, so the walk
                        // stops without storing this face's crossing.
                        bBreakLoop = true;
                    }
                    // END FOR#5:------------------------------------------------------------------
                }
                else // if (bCommandSuccessful == false)
                {
                    // No passage found / or hit point found, and loop broken
                    bBreakLoop = true;
                }

                //=============================
            }
            // END FOR#4:-----------------------------------------------------------
        }

        //----------------------------------------------------------------------

        private bool IsLineIntersectingTriangle(Matrix P4_BP, Matrix P5_BT, Matrix P1, Matrix P2, Matrix P3,
		                                        ref Matrix LinePoint1, ref enumIntersectionPointIs IntersectionPoint_1Is, 
										        ref Matrix LinePoint2, ref enumIntersectionPointIs IntersectionPoint_2Is )
        {
            // Here we 'construct' L1---------------------

            Matrix L1 = new Matrix(3, 1); // L represents 'line direction vector' 

            // Works on the infinite line through P4_BP and P5_BT, not the segment between them,
            // and in x and y only. (a, b) is the vector from P5_BT to P4_BP, and L1 is a
            // horizontal normal to it, so a point X lies on the line when L1·(X − P4_BP) is zero.
            double a = P4_BP[0, 0] - P5_BT[0, 0];
            double b = P4_BP[1, 0] - P5_BT[1, 0];

            // Points that match in x and y define no line, so no crossing is reported.
            if (Math.Abs(a) < dEpsilon_NormalVector && Math.Abs(b) < dEpsilon_NormalVector)
            {
                return false;
            }

            // Axis-aligned lines get the matching axis as their normal; otherwise the normal is
            // (1, −a/b, 0), which is perpendicular to (a, b). Example: P4_BP (0, 0) and P5_BT (2,
            // 1) give a = −2, b = −1 and L1 = (1, −2, 0).
            if (Math.Abs(a) < dEpsilon_NormalVector)
            {
                L1[0, 0] = 1.0;
                L1[1, 0] = 0.0;
                L1[2, 0] = 0.0;
            }
            else if (Math.Abs(b) < dEpsilon_NormalVector)
            {
                L1[0, 0] = 0.0;
                L1[1, 0] = 1.0;
                L1[2, 0] = 0.0;
            }
            else
            {
                // Equations:
                // v_y = - v_x * a / b
                // v_x = 1.0
                L1[0, 0] = 1.0;
                L1[1, 0] = -a / b;
                L1[2, 0] = 0.0;
            }

            // We have now defines vector 'L1'
            //----------------------------------

            int iNoIntersects = 0;
            // Each edge is parameterised from its second corner as X = P2 + s(P1 − P2). An s in
            // [0, 1] means the line crosses that edge, endpoints included.
            bool bIntersect12 = false;
            bool bIntersect23 = false;

            // A zero denominator means the edge is parallel to the line. s then stays −1 and the
            // edge counts as missed.
            double TMPO = Matrix.VectorDotProduct(L1, P1 - P2);

            double s_12 = -1.0;
            
            if (TMPO != 0.0)
            {
                // Solving L1·(P2 + s(P1 − P2) − P4_BP) = 0 gives this ratio. Example: P1 (0, 2,
                // 5), P2 (0, −2, 3) and a line along x through y = 0 give L1 (0, 1, 0), s = 2/4 =
                // 0.5 and crossing (0, 0, 4).
                s_12 = Matrix.VectorDotProduct(L1, P4_BP - P2) / TMPO;

                if (s_12 >= 0.0 && s_12 <= 1.0)
                {
                    bIntersect12 = true;
                    iNoIntersects++;

                    // The height is interpolated along the edge, so the crossing lies on the
                    // face's plane.
                    LinePoint1[0, 0] = P2[0, 0] + s_12 * (P1[0, 0] - P2[0, 0]);
                    LinePoint1[1, 0] = P2[1, 0] + s_12 * (P1[1, 0] - P2[1, 0]);
                    LinePoint1[2, 0] = P2[2, 0] + s_12 * (P1[2, 0] - P2[2, 0]);
                }
            }

            // Edge P2–P3, parameterised from P3 toward P2 and written to LinePoint2.
            double TMPT = Matrix.VectorDotProduct(L1, P2 - P3);
            double s_23 = -1.0;
            
            if (TMPT != 0.0)
            {
                s_23 = Matrix.VectorDotProduct(L1, P4_BP - P3) / TMPT;

                if (s_23 >= 0.0 && s_23 <= 1.0)
                {
                    bIntersect23 = true;
                    iNoIntersects++;

                    LinePoint2[0, 0] = P3[0, 0] + s_23 * (P2[0, 0] - P3[0, 0]);
                    LinePoint2[1, 0] = P3[1, 0] + s_23 * (P2[1, 0] - P3[1, 0]);
                    LinePoint2[2, 0] = P3[2, 0] + s_23 * (P2[2, 0] - P3[2, 0]);
                }
            }

            // Edge P3–P1, parameterised from P3 toward P1 and written to the LinePoint3_tmp field.
            double TMPTH = Matrix.VectorDotProduct(L1, P1 - P3);
            double s_31 = -1.0;

            if (TMPTH != 0.0)
            {
                s_31 = Matrix.VectorDotProduct(L1, P4_BP - P3) / TMPTH;

                if (s_31 >= 0.0 && s_31 <= 1.0)
                {
                    iNoIntersects++;

                    LinePoint3_tmp[0, 0] = P3[0, 0] + s_31 * (P1[0, 0] - P3[0, 0]);
                    LinePoint3_tmp[1, 0] = P3[1, 0] + s_31 * (P1[1, 0] - P3[1, 0]);
                    LinePoint3_tmp[2, 0] = P3[2, 0] + s_31 * (P1[2, 0] - P3[2, 0]);
                }
            }

            // Prepare return values
            IntersectionPoint_1Is = enumIntersectionPointIs.NONE_EXIT;
            // Labels are reset before classification, so a false result always leaves both at
            // NONE_EXIT. A single crossing has still overwritten LinePoint1 or LinePoint2 above.
            IntersectionPoint_2Is = enumIntersectionPointIs.NONE_EXIT;

            // Two crossings mean the line passes through the face. Three arise, for example, when
            // it runs through a corner shared by two crossed edges.
            if (iNoIntersects >= 2)
            {
                // With a P1–P2 crossing, its partner is on P2–P3 or P1–P3. Without one, the two
                // crossings are on P2–P3 and P1–P3.
                if (bIntersect12)
                {
                    // LinePoint1 == is now point on the line segment P1 - P2
                    IntersectionPoint_1Is = enumIntersectionPointIs.P1_P2;

                    if (bIntersect23)
                    {
                        IntersectionPoint_2Is = enumIntersectionPointIs.P2_P3;

                        // Test if the line touches a vertex, i.e. two of the intersection points coincide
                        if (iNoIntersects == 3)
                        {
                            // Corner detection compares coordinates for exact equality. Crossings
                            // that differ by rounding are not treated as a corner and keep their
                            // edge labels.
                            if (LinePoint1[0, 0] == LinePoint2[0, 0] && LinePoint1[1, 0] == LinePoint2[1, 0] && LinePoint1[2, 0] == LinePoint2[2, 0])
                            {
                                // Then we know that the Line Segment 'P4_BP - P5_BT' intersects the line segment 'P1-P2' and the 'P2-P3'
                                // at one and the same point, which is in this case corner 'P2'

                                LinePoint2[0, 0] = P3[0, 0] + s_31 * (P1[0, 0] - P3[0, 0]);
                                // Both crossings were corner P2, so the second point is replaced
                                // by the crossing on the opposite edge, P1–P3.
                                LinePoint2[1, 0] = P3[1, 0] + s_31 * (P1[1, 0] - P3[1, 0]);
                                LinePoint2[2, 0] = P3[2, 0] + s_31 * (P1[2, 0] - P3[2, 0]);

                                IntersectionPoint_1Is = enumIntersectionPointIs.Vertex_P2;
                                IntersectionPoint_2Is = enumIntersectionPointIs.P1_P3;
                            }
                            else if (LinePoint1[0, 0] == LinePoint3_tmp[0, 0] && LinePoint1[1, 0] == LinePoint3_tmp[1, 0] && LinePoint1[2, 0] == LinePoint3_tmp[2, 0])
                            {
                                // The P1–P2 and P1–P3 crossings coincide at corner P1, and the
                                // P2–P3 crossing in LinePoint2 is the other side.
                                IntersectionPoint_1Is = enumIntersectionPointIs.Vertex_P1;
                                IntersectionPoint_2Is = enumIntersectionPointIs.P2_P3;
                            }
                            else if (LinePoint2[0, 0] == LinePoint3_tmp[0, 0] && LinePoint2[1, 0] == LinePoint3_tmp[1, 0] && LinePoint2[2, 0] == LinePoint3_tmp[2, 0])
                            {
                                // The P2–P3 and P1–P3 crossings coincide at corner P3.
                                IntersectionPoint_1Is = enumIntersectionPointIs.P1_P2;
                                IntersectionPoint_2Is = enumIntersectionPointIs.Vertex_P3;
                            }

                        }
                    }
                    else
                    {
                        // LinePoint2 == P1_P3
                        LinePoint2[0, 0] = LinePoint3_tmp[0, 0];
                        // Only P1–P2 and P1–P3 were crossed, so the P1–P3 crossing becomes the
                        // second point.
                        LinePoint2[1, 0] = LinePoint3_tmp[1, 0];
                        LinePoint2[2, 0] = LinePoint3_tmp[2, 0];
                        IntersectionPoint_2Is = enumIntersectionPointIs.P1_P3;
                    }
                }
                else
                {
                    // There is no P1–P2 crossing: LinePoint2 already holds the P2–P3 crossing, and
                    // the P1–P3 crossing moves into LinePoint1.
                    IntersectionPoint_2Is = enumIntersectionPointIs.P2_P3;

                    // LinePoint1 == P1_P3
                    LinePoint1[0, 0] = LinePoint3_tmp[0, 0];
                    LinePoint1[1, 0] = LinePoint3_tmp[1, 0];
                    LinePoint1[2, 0] = LinePoint3_tmp[2, 0];
                    IntersectionPoint_1Is = enumIntersectionPointIs.P1_P3;
                }

                // From the above code LinePoint1 and LinePoint2 are switched around sometimes.
                // This is checked here, and corrected if false
                double dTMP_dist1 = Math.Sqrt(Math.Pow(P5_BT[0, 0] - LinePoint1[0, 0], 2.0) + Math.Pow(P5_BT[1, 0] - LinePoint1[1, 0], 2.0));
                // Orders the pair by horizontal distance to P5_BT so that LinePoint1 is the nearer
                // one, which the walk treats as the exit toward P5_BT.
                double dTMP_dist2 = Math.Sqrt(Math.Pow(P5_BT[0, 0] - LinePoint2[0, 0], 2.0) + Math.Pow(P5_BT[1, 0] - LinePoint2[1, 0], 2.0));

                // Equal distances keep the order found above.
                if (dTMP_dist1 > dTMP_dist2)
                {
                    LinePoint3_tmp[0, 0] = LinePoint1[0, 0];
                    LinePoint3_tmp[1, 0] = LinePoint1[1, 0];
                    LinePoint3_tmp[2, 0] = LinePoint1[2, 0];

                    enumIntersectionPointIs TMP_LinePoint1Is = IntersectionPoint_1Is;

                    LinePoint1[0, 0] = LinePoint2[0, 0];
                    LinePoint1[1, 0] = LinePoint2[1, 0];
                    LinePoint1[2, 0] = LinePoint2[2, 0];

                    IntersectionPoint_1Is = IntersectionPoint_2Is;

                    LinePoint2[0, 0] = LinePoint3_tmp[0, 0];
                    LinePoint2[1, 0] = LinePoint3_tmp[1, 0];
                    LinePoint2[2, 0] = LinePoint3_tmp[2, 0];

                    IntersectionPoint_2Is = TMP_LinePoint1Is;
                }

                return true;
            }

            // Fewer than two crossings: the line misses the face or only touches one point of it.
            return false;
        }

        //----------------------------------------------------------------------

        /// <summary>
        /// Identifies the start face or triangle ID given a point where the Pole Center and Boom Tip lie. 
        /// </summary>
        private bool IdentifyStartFaceF0(Matrix P4_BP, bool bSortTriangles, 
                                         ref int[] iFaceNrSortedWrtDistanceFrom_P4_BP,
                                         ref int iNumberOfFaceInWhich_P4_BP_isLocated,
                                         double[,] dSurfacePnts, int[,] iFaces,
                                         int[,] iSurfaceFacesNeighbours, 
                                         ref int iRowNumberOf_iFaces_OfIdentifiedFace )
        {
            // Prints the cached face and the point being located.
            if (bDEBUG_LVI)
            {
                Console.WriteLine("\nIdentifyStartFaceF0() entered with iNumberOfFaceInWhich_P3_SC_isLocatedd' = " + iNumberOfFaceInWhich_P4_BP_isLocated.ToString());

                Console.WriteLine("IdentifyStartFaceF0(): P4_BP[0,0] = " + P4_BP[0, 0].ToString());
                Console.WriteLine("IdentifyStartFaceF0(): P4_BP[1,0] = " + P4_BP[1, 0].ToString());
                Console.WriteLine("IdentifyStartFaceF0(): P4_BP[2,0] = " + P4_BP[2, 0].ToString());
            }

            dSurfacePnts.GetLength(0);
            iFaces.GetLength(0);

            // 2×1 matrices are enough because IsPointWithinFace reads only x and y.
            Matrix P4 = new Matrix(2, 1);
            Matrix P5 = new Matrix(2, 1);
            Matrix P6 = new Matrix(2, 1);

            // First try: the face found for this point last time, which still holds while the
            // point moves within it.
            if( iNumberOfFaceInWhich_P4_BP_isLocated >= 0 ) // False until a face has been identified once
            {
                P4[0, 0] = dSurfacePnts[iFaces[iNumberOfFaceInWhich_P4_BP_isLocated, 0], 0];
                P4[1, 0] = dSurfacePnts[iFaces[iNumberOfFaceInWhich_P4_BP_isLocated, 0], 1];

                P5[0, 0] = dSurfacePnts[iFaces[iNumberOfFaceInWhich_P4_BP_isLocated, 1], 0];
                P5[1, 0] = dSurfacePnts[iFaces[iNumberOfFaceInWhich_P4_BP_isLocated, 1], 1];

                P6[0, 0] = dSurfacePnts[iFaces[iNumberOfFaceInWhich_P4_BP_isLocated, 2], 0];
                P6[1, 0] = dSurfacePnts[iFaces[iNumberOfFaceInWhich_P4_BP_isLocated, 2], 1];

                bCommandSuccessful = IsPointWithinFace(P4_BP, P4, P5, P6);
            }
            else
            {
                bCommandSuccessful = false;
            }

            if( bCommandSuccessful )
            {
                iRowNumberOf_iFaces_OfIdentifiedFace = iNumberOfFaceInWhich_P4_BP_isLocated;

                return true;
            }
            else
            {
                // Else try neighboring faces
                if (iNumberOfFaceInWhich_P4_BP_isLocated >= 0)
                {
                    // Second try: the neighbours across P1–P2, P2–P3 and P1–P3 (columns 2, 3 and
                    // 4), for a point that moved into an adjacent face. A hit updates the cache.
                    int iiTMP = iSurfaceFacesNeighbours[iNumberOfFaceInWhich_P4_BP_isLocated, 2];
                    if(iiTMP >= 0)
                    {
                        P4[0, 0] = dSurfacePnts[iFaces[iiTMP, 0], 0];
                        P4[1, 0] = dSurfacePnts[iFaces[iiTMP, 0], 1];

                        P5[0, 0] = dSurfacePnts[iFaces[iiTMP, 1], 0];
                        P5[1, 0] = dSurfacePnts[iFaces[iiTMP, 1], 1];

                        P6[0, 0] = dSurfacePnts[iFaces[iiTMP, 2], 0];
                        P6[1, 0] = dSurfacePnts[iFaces[iiTMP, 2], 1];

                        bCommandSuccessful = IsPointWithinFace(P4_BP, P4, P5, P6);

                        if (bCommandSuccessful)
                        {
                            iRowNumberOf_iFaces_OfIdentifiedFace = iiTMP;
                            iNumberOfFaceInWhich_P4_BP_isLocated = iiTMP;

                            return true;
                        }
                    }

                    // Neighbour across edge P2–P3.
                    iiTMP = iSurfaceFacesNeighbours[iNumberOfFaceInWhich_P4_BP_isLocated, 3];
                    if (iiTMP >= 0)
                    {
                        P4[0, 0] = dSurfacePnts[iFaces[iiTMP, 0], 0];
                        P4[1, 0] = dSurfacePnts[iFaces[iiTMP, 0], 1];

                        P5[0, 0] = dSurfacePnts[iFaces[iiTMP, 1], 0];
                        P5[1, 0] = dSurfacePnts[iFaces[iiTMP, 1], 1];

                        P6[0, 0] = dSurfacePnts[iFaces[iiTMP, 2], 0];
                        P6[1, 0] = dSurfacePnts[iFaces[iiTMP, 2], 1];

                        bCommandSuccessful = IsPointWithinFace(P4_BP, P4, P5, P6);

                        if (bCommandSuccessful)
                        {
                            iRowNumberOf_iFaces_OfIdentifiedFace = iiTMP;
                            iNumberOfFaceInWhich_P4_BP_isLocated = iiTMP;

                            return true;
                        }
                    }

                    // Neighbour across edge P1–P3.
                    iiTMP = iSurfaceFacesNeighbours[iNumberOfFaceInWhich_P4_BP_isLocated, 4];
                    if (iiTMP >= 0)
                    {
                        P4[0, 0] = dSurfacePnts[iFaces[iiTMP, 0], 0];
                        P4[1, 0] = dSurfacePnts[iFaces[iiTMP, 0], 1];

                        P5[0, 0] = dSurfacePnts[iFaces[iiTMP, 1], 0];
                        P5[1, 0] = dSurfacePnts[iFaces[iiTMP, 1], 1];

                        P6[0, 0] = dSurfacePnts[iFaces[iiTMP, 2], 0];
                        P6[1, 0] = dSurfacePnts[iFaces[iiTMP, 2], 1];

                        bCommandSuccessful = IsPointWithinFace(P4_BP, P4, P5, P6);

                        if (bCommandSuccessful)
                        {
                            iRowNumberOf_iFaces_OfIdentifiedFace = iiTMP;
                            iNumberOfFaceInWhich_P4_BP_isLocated = iiTMP;

                            return true;
                        }
                    }
                }

                // As a last resort, which takes time, the faces are sorted by distance and the algorithm
                // attempts to identify the face by going through the triangles one by one

                if( bSortTriangles )
                {
                    // Last resort: reorders iFaceNrSortedWrtDistanceFrom_P4_BP by distance from
                    // the point, which is passed as a Vector3 built from its y, z and x components
                    // in that order. When bSortTriangles is false, the list from an earlier sort
                    // is reused as it is.
                    readXMLCalculationClass.SetDistanceToBarryPointAndSort2D(zalriViaTriangle,
                                                                             ref iFaceNrSortedWrtDistanceFrom_P4_BP, 
                                                                             new Microsoft.DirectX.Vector3((float)P4_BP[1, 0], (float)P4_BP[2, 0], (float)P4_BP[0, 0]),
                                                                             false);
                }

                // ----

                if( iMaxNumberOfFacesToCheck > iFaceNrSortedWrtDistanceFrom_P4_BP.Length )
                {
                    // The cap is a field shared by both points, so lowering it here also limits
                    // later scans.
                    iMaxNumberOfFacesToCheck = iFaceNrSortedWrtDistanceFrom_P4_BP.Length;
                }

                // Tests at most iMaxNumberOfFacesToCheck faces, nearest first. With an empty list
                // nothing is tested and the result is false.
                for (int i = 0; i < iMaxNumberOfFacesToCheck; i++)
                {
                    // Entries larger than the face count are skipped.
                    if (iFaceNrSortedWrtDistanceFrom_P4_BP[i] <= iFaces.GetLength(0))
                    {
                        // Corner 1 of the face
                        P4[0, 0] = dSurfacePnts[iFaces[iFaceNrSortedWrtDistanceFrom_P4_BP[i], 0], 0];
                        P4[1, 0] = dSurfacePnts[iFaces[iFaceNrSortedWrtDistanceFrom_P4_BP[i], 0], 1];

                        // Corner 2 of the face
                        P5[0, 0] = dSurfacePnts[iFaces[iFaceNrSortedWrtDistanceFrom_P4_BP[i], 1], 0];
                        P5[1, 0] = dSurfacePnts[iFaces[iFaceNrSortedWrtDistanceFrom_P4_BP[i], 1], 1];

                        // Corner 3 of the face
                        P6[0, 0] = dSurfacePnts[iFaces[iFaceNrSortedWrtDistanceFrom_P4_BP[i], 2], 0];
                        P6[1, 0] = dSurfacePnts[iFaces[iFaceNrSortedWrtDistanceFrom_P4_BP[i], 2], 1];

                        bCommandSuccessful = IsPointWithinFace(P4_BP, P4, P5, P6);

                        if ( bCommandSuccessful )
                        {
                            iRowNumberOf_iFaces_OfIdentifiedFace = iFaceNrSortedWrtDistanceFrom_P4_BP[i];
                            // Caching the face lets the next call for this point succeed at the
                            // first or second try.
                            iNumberOfFaceInWhich_P4_BP_isLocated = iFaceNrSortedWrtDistanceFrom_P4_BP[i];

                            if(bDEBUG_LVI)
                            {
                                Console.WriteLine("\nIdentifyStartFaceF0(): F0 successfully identified = " + iFaceNrSortedWrtDistanceFrom_P4_BP[i].ToString() + " at iteration nr i = " + i.ToString());
                            }

                            return true;
                        }
                    }
                }

                if (bDEBUG_LVI)
                {
                    Console.WriteLine("\nIdentifyStartFaceF0(): Failed to find F0. Returning 'false'");
                }

                // No tested face contains the point, and the cached face keeps its old value.
                return false;
            }// else
        }// IdentifyStartFaceF0() 

        //----------------------------------------------------------------------

        public bool IsPointWithinFace(Matrix P0, Matrix P1, Matrix P2, Matrix P3)
        {
            // P1, P2 and P3 are the three corners of the face, P0 is any point.

            Matrix P1_2 = P2 - P1;
            // Solves P0 − P1 = u·(P2 − P1) + v·(P3 − P1) in x and y with 2D cross products: u =
            // cross(P0 − P1, e3)/c and v = cross(e2, P0 − P1)/c, where c = cross(e2, e3). The
            // terms a − b and d − e expand these, since the cross product is linear in its first
            // argument.
            Matrix P1_3 = P3 - P1;


            double a = P0[0, 0] * P1_3[1, 0] - P0[1, 0] * P1_3[0, 0];
            double b = P1[0, 0] * P1_3[1, 0] - P1[1, 0] * P1_3[0, 0];
			   
            double c = P1_2[0, 0] * P1_3[1, 0] - P1_2[1, 0] * P1_3[0, 0];

            double d = P0[0, 0] * P1_2[1, 0] - P0[1, 0] * P1_2[0, 0];
            double e = P1[0, 0] * P1_2[1, 0] - P1[1, 0] * P1_2[0, 0];

            double dUnit_1 = -1.0;
            double dUnit_2 = -1.0;
            // A degenerate face with collinear corners has c = 0. u and v then stay −1, and the
            // test fails.
            if (c != 0.0)
            {
                dUnit_1 = (a - b) / c;
                dUnit_2 = -((d - e) / c);
            }

            // u > 0 and v > 0 are strict while u + v ≤ 1 is not, so points on edges P1–P2 or P1–P3
            // count as outside and points on P2–P3 as inside. Example: corners (0, 0), (1, 0), (0,
            // 1) and point (0.25, 0.25) give c = 1, u = 0.25 and v = 0.25, summing to 0.5, so the
            // point is inside.
            if (dUnit_1 > 0.0 && dUnit_2 > 0.0 && dUnit_1 + dUnit_2 <= 1.0)
            {
                return true;
            }

            return false;
        }//IsPointWithinFace() 

        //----------------------------------------------------------------------

        public EnumWrtLineABThePointIs IsPointLeftOrRightOfLineAB(double dPointA_x, double dPointA_y, double dPointB_x, double dPointB_y, double dPointC_x, double dPointC_y)
        {
            // Point A represents (x,y) coordinates of one point on the line
            // Point B represents (x,y) coordinates of the other point on the line
            // Point C represents (x,y) for the point which is tested against the line

            double TermZ1 = (dPointB_x - dPointA_x) * (dPointB_y - dPointA_y);
            // The four terms combine so that (Z2 + Z3 + Z4) − Z1 equals the cross product (B − A)
            // × (C − A). A positive value means C is counter-clockwise of A→B, which the method
            // returns as Left.
            double TermZ2 = (dPointC_x - dPointA_x) * (dPointC_y - dPointA_y);
            double TermZ3 = (dPointB_x - dPointC_x) * (dPointB_y - dPointC_y);
            double TermZ4 = (dPointB_x - dPointC_x) * (dPointC_y - dPointA_y) * 2.0;

            // Exact floating-point comparison, so OnTheLine is returned only on an exact match.
            // Example: A (0, 0), B (1, 0), C (0, 1) give Z1 = 0, Z2 = 0, Z3 = −1 and Z4 = 2; the
            // sum 1 exceeds 0, so the result is Left.
            if (TermZ1 == (TermZ2 + TermZ3 + TermZ4))
            {
                return EnumWrtLineABThePointIs.OnTheLine;
            }
            else if (TermZ1 < (TermZ2 + TermZ3 + TermZ4))
            {
                return EnumWrtLineABThePointIs.Left;
            }

            return EnumWrtLineABThePointIs.Right;
        }

        //----------------------------------------------------------------------

        public int[] AddToIntArray( int[] iOldArray, int iNewItem )
        {
            // Each call copies the whole array into an ArrayList and back into a new array.
            // Appending n items one by one therefore costs time proportional to n squared, and
            // callers must use the returned array. A null array makes the ArrayList constructor
            // throw ArgumentNullException.
            ArrayList arrayListInt = new ArrayList(iOldArray);

            arrayListInt.Add( iNewItem );

            return (int[])arrayListInt.ToArray( typeof( int ) );
        }

        //----------------------------------------------------------------------

        public double[] AddToDoubleArray(double[] dOldArray, double dNewItem)
        {
            // Same copy-and-append scheme for doubles. The walk calls it three times per stored
            // point, so each coordinate costs a full copy of the profile so far.
            ArrayList arrayListInt = new ArrayList(dOldArray);

            arrayListInt.Add(dNewItem);

            return (double[])arrayListInt.ToArray(typeof(double));
        }

        //----------------------------------------------------------------------

        public double[] ReverseDoubleArrayOf3Dpoints(double[] dArray)
        {
            // Reverses the order of x, y, z triples while keeping each triple intact. Example:
            // [x1, y1, z1, x2, y2, z2] becomes [x2, y2, z2, x1, y1, z1].
            double[] dReturnvalues = new double[dArray.Length];

            // Only Length / 3 whole triples are copied. With a length not divisible by 3, the
            // leading leftover values are dropped and the last slots stay 0.
            for (int i = 0; i < dArray.Length / 3; i++)
            {
                dReturnvalues[0 + 3 * i] = dArray[dArray.Length - 1 - 2 - 3 * i];
                dReturnvalues[1 + 3 * i] = dArray[dArray.Length - 1 - 1 - 3 * i];
                dReturnvalues[2 + 3 * i] = dArray[dArray.Length - 1 - 0 - 3 * i];
            }

            return dReturnvalues;
        }

        //----------------------------------------------------------------------
    }
}
