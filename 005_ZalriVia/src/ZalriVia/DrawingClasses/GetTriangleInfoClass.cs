/*
 * Keeps the excavator display in step with a TIN ground surface. The constructor builds the
 * drawing helpers and a screen-sized background bitmap, and copies the chosen surface's vertices
 * into a double array in Z, X, Y order. GetHeightFromBucketCoordinate runs the
 * vertical-intersection calculation and stores its results in fields: cut-line segments, grades,
 * depth and the face row under the bucket. The point-array, height-tip and draw methods later read
 * those fields, so they need at least one calculation first; until then the segment arrays are
 * null. ReDrawGround or ReDrawGroundMapView paints the background into the bitmap, and DrawIn3D or
 * DrawIn3DMapView copies it and draws the overlays on top.
 */
namespace ZalriVia.DrawingClasses
{
    using System;
    using System.Drawing;
    using TorlaLin.Enums;
    using Business.Kinematics;
    using GPS_Classes;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.HelpClasses;
    using TorlaLin.Mathematics;
    using Microsoft.DirectX;
    using Matrix = global::ZalriVia.Sensor.MathLibrary.Matrix;

    /// <summary>
    /// Klassen GetTriangleInfoClass
    /// </summary>
    public class GetTriangleInfoClass : GPS_ClassesInterface
    {
        /// Privata medlemsvariabler GetTriangleInfoClass
        private MainMenuForm mainMenuForm;
        /// <summary>
        /// Created in the constructor and disposed in Dispose; every machine, cross and
        /// bucket-to-screen call is passed on to it.
        /// </summary>
        private TriangleExcavatorClass drawExcavatorIn3D;
        /// <summary>
        /// Starts true so the first height request runs the calculation. After a failure it stays
        /// false, and calculations are throttled by iNoCheckCounter until one succeeds.
        /// </summary>
        public bool bCutLineAndHeightSuccesfullyCalculated = true;
        /// <summary>
        /// Supplied by the caller, but Dispose still disposes it.
        /// </summary>
        public CameraVariablesClass camClass;
        /// <summary>
        /// Sized to the screen resolution. The graphics field draws into it during ReDrawGround,
        /// and DrawIn3D copies it to the target at 0,0 before drawing any overlay.
        /// </summary>
        private Bitmap ScreenBitmap;
        private Graphics graphics;

        /// <summary>
        /// Built from the map info and the current project; its iSurfaceToUse index picks the
        /// surface that every array access in this class reads.
        /// </summary>
        public DrawTriangles drawTriangles;
        private TIN_file_calculations tinFileCalculations;
        /// <summary>
        /// One row per surface vertex, with columns Z, X, Y. This matches the Z, X, Y order of the
        /// matrices built in GetHeightFromBucketCoordinate.
        /// </summary>
        private double[,] dSurfacePoins;
        /// <summary>
        /// Reallocated on every point-array call; the caller gets this same array, so it is
        /// replaced on the next call.
        /// </summary>
        private Point[] pointArrayToReurn;

        /// <summary>
        /// Each segment array holds rows of [horizontal distance, vertical distance below the
        /// bucket]. DrawIn3D turns them into world points by offsetting along a direction and
        /// subtracting column 1 from the bucket height.
        /// </summary>
        private float[,] fLineSegments;
        private float[,] fLineSegments_Left;
        private float[,] fLineSegments_Right;
        private float[,] fLineSegments_ExtraLength;

        /// <summary>
        /// Set as a tangent of the angle the intersection returns, then negated; see the end of
        /// GetHeightFromBucketCoordinate.
        /// </summary>
        public float fGradeTotalGain;
        public float fGradeTotalGainBucketView;

        /// <summary>
        /// The depth from the last calculation. It is returned on success and also used by
        /// GetHeightOtherBuTip and the arrow drawing.
        /// </summary>
        private float fDepth;
        /// <summary>
        /// DrawIn3D highlights the triangle under the bucket only while this equals EXIT_NOT_SET.
        /// </summary>
        public ProjectCalculationResultEnum LVI_Exception;

        /// <summary>
        /// Recalculated before each intersection call as twice the larger absolute bucket side
        /// length.
        /// </summary>
        private float fWidth_of_T = 8.0f;
        /// <summary>
        /// Starts above 10, so the throttle in GetHeightFromBucketCoordinate never blocks the first
        /// call.
        /// </summary>
        private int iNoCheckCounter = 230;
        /// <summary>
        /// The face row that DrawSingleTriangle highlights, set by the intersection calculation.
        /// </summary>
        private int iRowNumberOf_iFaces_of_P5_BT;

        /// <summary>
        /// Float copy of the bucket position, read by the measuring lines and the arrow.
        /// SetBucketCoordinate can update it without touching dBucketCoordinate.
        /// </summary>
        Vector3 vBucketCoordinate = new Vector3(0.0f, 0.0f, 0.0f);
        /// <summary>
        /// Double copy written only when a calculation runs; the cut lines are placed relative to
        /// it.
        /// </summary>
        dVector3 dBucketCoordinate;
        GPS_GetInfoClass gpsGetInfo;

        /// <summary>
        /// The sphere centre passed to the intersection. It is rebuilt on each calculation from
        /// either the boom point or the GPS data, depending on the mode.
        /// </summary>
        Matrix mCentreOfSphere;
        /// <summary>
        /// Horizontal direction between the boom-parallel point and the bucket. It is used in
        /// radians through Math.Sin and Math.Cos to lay the main and extra-length cut lines in
        /// world space.
        /// </summary>
        double forwardDirection;
        /// <summary>
        /// Horizontal direction from the left bucket tip to the right one, used the same way for
        /// the left and right cut lines.
        /// </summary>
        double sideWaysDirection;

        /// <summary>
        /// Two-point buffer reused for every single measuring line, so no array is allocated each
        /// frame.
        /// </summary>
        Vector3[] vToDraw = new Vector3[2];

        /// <summary>
        /// Initializes a new instance of the <see cref="GetTriangleInfoClass" /> class.
        /// </summary>
        public GetTriangleInfoClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming, CameraVariablesClass camClassIncoming, GPS_GetInfoClass gpsGetInfoIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            gpsGetInfo = gpsGetInfoIncoming;
            camClass = camClassIncoming;
            // The project height adjustment goes to the excavator drawer, so the machine is drawn
            // with the same offset the GPS info uses.
            this.drawExcavatorIn3D = new TriangleExcavatorClass(camClass, mainMenuForm, drawImageClassIncoming, gpsGetInfoIncoming.dProjectHeightAdjustment);

            this.drawTriangles = new DrawTriangles(mainMenuForm.xmlMapInfo, this.camClass, mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            ScreenBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            // This graphics object draws into ScreenBitmap and lives as long as it; both are
            // disposed in Dispose.
            graphics = Graphics.FromImage(ScreenBitmap);
            // The TIN calculator gets the unsorted triangles of the current surface, while
            // colouring in RecalculateColorTriangles works on the separate zalriViaTriangels
            // array.
            tinFileCalculations = new TIN_file_calculations(drawTriangles,
                drawTriangles.readXMLCalcClass,
                drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].UnsortedZalriViaTriangels,
                drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse]);

            // Copies each surface vertex once at construction. Vertices changed on the surface
            // later are not seen by the calculation.
            this.dSurfacePoins = new double[drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length, 3];
            for (int i = 0; i < drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length; i++)
            {
                // The source Z goes to column 0 and X to column 1. For example, a vertex with
                // X=10, Y=2, Z=5 becomes the row [5, 10, 2].
                this.dSurfacePoins[i, 0] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Z;
                this.dSurfacePoins[i, 1] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].X;
                this.dSurfacePoins[i, 2] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Y;
            }
        }

        /// <summary>
        /// Converts the main and extra-length cut-line segments from metres to pixels in one array,
        /// main segments first. For example, with 50 pixels per metre, a segment (1.23, 0.4) gives
        /// Math.Round(61.5) = 62 and 20. Because Math.Round rounds halves to even, 62.5 would also
        /// give 62.
        /// </summary>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            int iNumberOfPointsExtraLength = 0;
            // A single-row array whose only row is (0, 0) counts as empty, so it adds no points.
            // Any other row count is used as it is, including zero rows.
            if (fLineSegments_ExtraLength.GetLength(0) != 1)
            {
                iNumberOfPointsExtraLength = fLineSegments_ExtraLength.GetLength(0);
            }
            else if ((fLineSegments_ExtraLength[0, 1] != 0) || (fLineSegments_ExtraLength[0, 0] != 0))
            {
                iNumberOfPointsExtraLength = fLineSegments_ExtraLength.GetLength(0);
            }
            int iNumberOfPoints = 0;
            // Same empty rule as for the extra-length segments: one (0, 0) row gives no main
            // points.
            if (fLineSegments.GetLength(0) != 1)
            {
                iNumberOfPoints = fLineSegments.GetLength(0);
            }
            else if (fLineSegments[0, 1] == 0 && fLineSegments[0, 0] == 0)
            {
                iNumberOfPoints = 0;
            }
            else
            {
                iNumberOfPoints = fLineSegments.GetLength(0);
            }
            this.pointArrayToReurn = new Point[iNumberOfPoints + iNumberOfPointsExtraLength];
            for (int i = 0; i < iNumberOfPoints; i++)
            {
                this.pointArrayToReurn[i].X = (int)Math.Round((fMeterEqualsPixels * fLineSegments[i, 0]), 0);
                this.pointArrayToReurn[i].Y = (int)Math.Round((fMeterEqualsPixels * fLineSegments[i, 1]), 0);
            }
            for (int i = 0; i < iNumberOfPointsExtraLength; i++)
            {
                // The extra-length X values are negated, so those points lie on the opposite side
                // of the origin from the main segments.
                this.pointArrayToReurn[iNumberOfPoints + i].X = -((int)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 0], 0));
                this.pointArrayToReurn[iNumberOfPoints + i].Y = (int)Math.Round((fMeterEqualsPixels * fLineSegments_ExtraLength[i, 1]), 0);
            }
            return pointArrayToReurn;
        }

        /// <summary>
        /// Delegates to the excavator drawer unchanged.
        /// </summary>
        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            this.drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        public void DrawExcavatorAsCrossMapView(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            this.drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        /// <summary>
        /// Intersects the given sideways and height offsets with the left cut-line segments and the
        /// stored depth. It writes the height through the ref parameter and returns whatever the
        /// library reports.
        /// </summary>
        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight)
        {
            return MathLibrary.IfIntersectReturnIntersectionPoint(this.fLineSegments_Left, fSideWaysDiff, fHeightDiff, ref fResultingHeight, this.fDepth);
        }

        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            return drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }

        /// <summary>
        /// Updates only the float copy. The cut lines in DrawIn3D stay anchored to the coordinate
        /// of the last calculation, while the arrow and measuring lines follow this one.
        /// </summary>
        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            this.vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            this.vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
        }

        /// <summary>
        /// Builds one continuous pixel polyline across the bucket. The left segments are read in
        /// reverse, so with 3 left rows the first point comes from row 2. The right segments follow
        /// in order with X negated. Both arrays must already exist from a calculation.
        /// </summary>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            this.pointArrayToReurn = new Point[this.fLineSegments_Left.GetLength(0) + this.fLineSegments_Right.GetLength(0)];
            for (int i = 0; i < this.fLineSegments_Left.GetLength(0); i++)
            {
                this.pointArrayToReurn[i].X = (int)Math.Round((fMeterEqualsPixels * this.fLineSegments_Left[this.fLineSegments_Left.GetLength(0) - 1 - i, 0]), 0);
                this.pointArrayToReurn[i].Y = (int)Math.Round((fMeterEqualsPixels * this.fLineSegments_Left[this.fLineSegments_Left.GetLength(0) - 1 - i, 1]), 0);
            }
            for (int i = 0; i < this.fLineSegments_Right.GetLength(0); i++)
            {
                this.pointArrayToReurn[this.fLineSegments_Left.GetLength(0) + i].X = -((int)Math.Round(fMeterEqualsPixels * this.fLineSegments_Right[i, 0], 0));
                this.pointArrayToReurn[this.fLineSegments_Left.GetLength(0) + i].Y = (int)Math.Round((fMeterEqualsPixels * this.fLineSegments_Right[i, 1]), 0);
            }
            return pointArrayToReurn;
        }

        /// <summary>
        /// Recalculates the cut lines and depth under the bucket when the last calculation
        /// succeeded or when more than 10 calls have been skipped since a failure. It returns
        /// fDepth on success and 0 otherwise, so a zero result needs the success flag to be told
        /// apart from a real zero depth.
        /// </summary>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            if (this.bCutLineAndHeightSuccesfullyCalculated || this.iNoCheckCounter > 10)
            {
                // Resets the skip count on every run, successful or not, so a failed run starts a
                // new wait.
                this.iNoCheckCounter = 0;
                // The width is twice the larger absolute side. For example, sides of -0.6 and 0.8
                // give 1.6.
                if (Math.Abs(fBucketRightSideLength) > (Math.Abs(fBucketLeftSideLength)))
                {
                    this.fWidth_of_T = (Math.Abs(fBucketRightSideLength * 2.0f));
                }
                else
                {
                    this.fWidth_of_T = (Math.Abs(fBucketLeftSideLength * 2.0f));
                }
                this.dBucketCoordinate.X = dBucketCoordinateIncoming.X;
                this.dBucketCoordinate.Y = dBucketCoordinateIncoming.Y;
                this.dBucketCoordinate.Z = dBucketCoordinateIncoming.Z;
                this.vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
                this.vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
                this.vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;

                // Each point is built from its Z, X, Y values and transposed, in the same
                // component order as the dSurfacePoins columns.
                Matrix mBoomParallelCoordinate = new Matrix(new double[3] { dBoomParallelCoordinateIncoming.Z, dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y }, 1);
                mBoomParallelCoordinate.Transpose();
                Matrix mBucketCoordinate = new Matrix(new double[3] { dBucketCoordinate.Z, dBucketCoordinate.X, dBucketCoordinate.Y }, 1);
                mBucketCoordinate.Transpose();

                Matrix mLeftBucketBoltCoordinateIn = new Matrix(new double[3] { dLeftBucketTipIncoming.Z, dLeftBucketTipIncoming.X, dLeftBucketTipIncoming.Y }, 1);
                mLeftBucketBoltCoordinateIn.Transpose();
                Matrix mRightBucketBoltCoordinateIn = new Matrix(new double[3] { dRightBucketTipIncoming.Z, dRightBucketTipIncoming.X, dRightBucketTipIncoming.Y }, 1);
                mRightBucketBoltCoordinateIn.Transpose();

                this.forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming, dBucketCoordinate);
                this.sideWaysDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);

                // In demo or 2D mode the sphere centre is the boom-parallel point with 0.2 taken
                // off its first, Z, component. Otherwise it comes from the GPS information, taken
                // in X, Y, Z order.
                if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                {
                    mCentreOfSphere = new Matrix(new double[3] { dBoomParallelCoordinateIncoming.Z - 0.2, dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y }, 1);
                    mCentreOfSphere.Transpose();
                }
                else
                {
                    mCentreOfSphere = new Matrix(new double[3] { mainMenuForm.gpsInformation.CentreOfSphere.X, mainMenuForm.gpsInformation.CentreOfSphere.Y, mainMenuForm.gpsInformation.CentreOfSphere.Z }, 1);
                    mCentreOfSphere.Transpose();
                }


                // Every out field is overwritten by this call, including the segment arrays,
                // grades, depth, face row and exit code. Readers in this class then see the new
                // results even when the call fails.
                this.bCutLineAndHeightSuccesfullyCalculated = tinFileCalculations.LinesOfVerticalIntersection(
                    mCentreOfSphere, fWidth_of_T, fExtraLengthIncoming,
                    mBoomParallelCoordinate, mBucketCoordinate, this.dSurfacePoins,
                    drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFaces,
                    drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFacesNeighbours,
                    out this.fLineSegments, out this.fLineSegments_Left, out this.fLineSegments_Right,
                    out this.fLineSegments_ExtraLength, out this.fGradeTotalGain, out this.fGradeTotalGainBucketView, out this.fDepth,
                    out this.iRowNumberOf_iFaces_of_P5_BT, out this.LVI_Exception,
                    mLeftBucketBoltCoordinateIn, mRightBucketBoltCoordinateIn);


                // The grades come back as angles and are stored as tangents; the overall grade
                // also has its sign flipped. For example, 0.1 rad becomes about 0.1003 here and
                // about -0.1003 on the next line. This runs even when the calculation failed.
                this.fGradeTotalGainBucketView = (float)Math.Tan(this.fGradeTotalGainBucketView);
                this.fGradeTotalGain = -(float)Math.Tan(this.fGradeTotalGain);
                if (this.bCutLineAndHeightSuccesfullyCalculated == true)
                {
                    return this.fDepth;
                }
                return 0;
            }
            else
            {
                // After a failure the counter climbs from 0 on each skipped call. Once it reaches
                // 11, the next call recalculates, so 11 calls in a row return 0 without any
                // calculation.
                this.iNoCheckCounter++;
                return 0;
            }
        }

        /// <summary>
        /// Disposes the excavator drawer, the camera passed in, the bitmap, its graphics and the
        /// triangle drawer, skipping any that are null. The GPS info, the main form and the TIN
        /// calculator are not disposed here.
        /// </summary>
        public override void Dispose()
        {
            if (drawExcavatorIn3D != null)
            {
                this.drawExcavatorIn3D.Dispose();
            }
            if (camClass != null)
            {
                this.camClass.Dispose();
            }
            if (ScreenBitmap != null)
            {
                this.ScreenBitmap.Dispose();
            }
            if (graphics != null)
            {
                this.graphics.Dispose();
            }
            if (drawTriangles != null)
            {
                this.drawTriangles.Dispose();
            }
        }

        public override void RecalculateColorTriangles()
        {
            // A new reader object on each call recolours the current surface's triangles in place
            // through ref, using the current project's gamma value and difference scale.
            ReadXMLCalculationClass readXMLCalculationClass = new ReadXMLCalculationClass();
            readXMLCalculationClass.SetColorOfTriangle(ref this.drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].zalriViaTriangels, this.mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), this.mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
        }

        /// <summary>
        /// Repaints the background bitmap; nothing reaches the screen until DrawIn3D copies it.
        /// Later steps draw over earlier ones: clear, ground, background maps, stored points, the
        /// selected height point, then benchmarks.
        /// </summary>
        public override void ReDrawGround()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, this.mainMenuForm.HighContrast);
            this.drawTriangles.DrawGround(this.graphics, true, gpsGetInfo);
            // Both calls run for each background map, drawing its index points first and then the
            // map itself.
            for (int i = 0; i < this.mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawIndexPointsBackGroundMap(this.mainMenuForm.zalriViaBackGroundMapStruct[i], this.camClass, graphics, drawTriangles.BlackBrush, gpsGetInfo);
                this.drawTriangles.DrawBackGroundmapStruct(this.graphics, this.mainMenuForm.zalriViaBackGroundMapStruct[i], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            this.RedrawPointsStored();

            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                // Needs iBackMapPoint and jBackMapPoint to point at an existing map and vector
                // whenever bShowHeightPoint is set.
                this.drawTriangles.drawPoint(this.graphics, this.mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], this.drawTriangles.ZalriViaWhiteBrush);
            }

            if (this.gpsGetInfo.ShouldBencharksBeDrawn)
            {
                this.gpsGetInfo.DrawBenchmarks(this.graphics);
            }
        }

        /// <summary>
        /// Draws the stored documentation points into the background bitmap, but only when they are
        /// switched on.
        /// </summary>
        public override void RedrawPointsStored()
        {
            if (gpsGetInfo.bShowStoredPoints == true)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(this.graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }

        }

        /// <summary>
        /// The map-view counterpart, used by ReDrawGroundMapView.
        /// </summary>
        public void RedrawPointsStoredMapView()
        {
            if (gpsGetInfo.bShowStoredPoints == true)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(this.graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }

        }

        /// <summary>
        /// Draws one frame onto the target graphics. It first copies the background, then draws the
        /// highlighted triangle, the measuring lines, the cut lines, the depth arrow and finally
        /// the machine or the cross. The cut lines and arrow use the results of the last successful
        /// calculation.
        /// </summary>
        public override void DrawIn3D(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);

            // The triangle is skipped when a cross is drawn or the calculation ended with an exit
            // code.
            if (this.LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET && (!drawCross))
            {
                drawTriangles.DrawSingleTriangle(this.iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming, this.dSurfacePoins, heightOfBucketEnum);
            }

            // Measures against a reference line in two strokes. The first is a vertical stroke
            // from the reference point up or down to bucket height, then a horizontal stroke from
            // there to the bucket. The stored distance is horizontal in XZ, and the height is the
            // bucket Y minus the reference Y.
            if (gpsGetInfo.bMeasureAgainstString)
            {
                Vector3 toDrawDistance = gpsGetInfo.vVectorToUseToDrawDistToLine;
                toDrawDistance.Y = vBucketCoordinate.Y;

                vToDraw[0] = toDrawDistance;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);

                vToDraw[0] = toDrawDistance;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }

            // Draws a line from the bucket to the selected background point. When both modes are
            // on, its XZ distance overwrites the one just stored by the reference-line block.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = this.mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, Color.Blue, gpsGetInfo.camClass, 1);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }

            // Turns the stored segments back into world points around the bucket. Main segments
            // are offset against forwardDirection and extra-length segments along it. For example,
            // with forwardDirection 0 and a segment (2, 0.5), the main point is Z-2 and the
            // extra-length point is Z+2, both 0.5 below the bucket.
            if (this.bCutLineAndHeightSuccesfullyCalculated && gpsGetInfo.DrawCutlines)
            {
                Vector3[] vector3 = new Vector3[this.fLineSegments.GetLength(0) + this.fLineSegments_ExtraLength.GetLength(0)];
                for (int i = 0; i < this.fLineSegments.GetLength(0); i++)
                {
                    vector3[i] = new Vector3(
                            -(this.fLineSegments[i, 0] * (float)Math.Sin(forwardDirection)) + (float)this.dBucketCoordinate.X,
                            (float)this.dBucketCoordinate.Y - this.fLineSegments[i, 1],
                            -(this.fLineSegments[i, 0] * (float)Math.Cos(forwardDirection)) + (float)this.dBucketCoordinate.Z);
                }
                for (int i = 0; i < this.fLineSegments_ExtraLength.GetLength(0); i++)
                {
                    vector3[i + this.fLineSegments.GetLength(0)] = new Vector3(
                            this.fLineSegments_ExtraLength[i, 0] * (float)Math.Sin(forwardDirection) + (float)this.dBucketCoordinate.X,
                            (float)this.dBucketCoordinate.Y - this.fLineSegments_ExtraLength[i, 1],
                            this.fLineSegments_ExtraLength[i, 0] * (float)Math.Cos(forwardDirection) + (float)this.dBucketCoordinate.Z);
                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vector3, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                // The sideways line runs from the far end of the left segments, by reversed rows
                // offset along sideWaysDirection, through to the right segments offset against it.
                // This gives one continuous stroke across the bucket.
                vector3 = new Vector3[this.fLineSegments_Left.GetLength(0) + this.fLineSegments_Right.GetLength(0)];
                for (int i = 0; i < this.fLineSegments_Left.GetLength(0); i++)
                {
                    vector3[i] = new Vector3(
                        this.fLineSegments_Left[this.fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Sin(sideWaysDirection) + (float)this.dBucketCoordinate.X,
                        (float)this.dBucketCoordinate.Y - this.fLineSegments_Left[this.fLineSegments_Left.GetLength(0) - 1 - i, 1],
                        this.fLineSegments_Left[this.fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Cos(sideWaysDirection) + (float)this.dBucketCoordinate.Z);
                }

                for (int i = 0; i < this.fLineSegments_Right.GetLength(0); i++)
                {
                    vector3[i + this.fLineSegments_Left.GetLength(0)] = new Vector3(
                        -this.fLineSegments_Right[i, 0] * (float)Math.Sin(sideWaysDirection) + (float)this.dBucketCoordinate.X,
                        (float)this.dBucketCoordinate.Y - this.fLineSegments_Right[i, 1],
                        -this.fLineSegments_Right[i, 0] * (float)Math.Cos(sideWaysDirection) + (float)this.dBucketCoordinate.Z);
                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vector3, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }
            // The arrow uses the float bucket position and the depth from the last calculation.
            if (true == gpsGetInfo.DrawArrow && true == this.bCutLineAndHeightSuccesfullyCalculated)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawArrow(this.vBucketCoordinate, this.fDepth, graphicsIncoming, gpsGetInfo.ArrowBrush, camClass, gpsGetInfo.ArrowPen);
            }
            // drawCross replaces the full machine with the cross view. It also suppressed the
            // triangle highlight above.
            if (!drawCross)
            {
                this.drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            }
            else
            {
                DrawExcavatorAsCross(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            }
        }

        /// <summary>
        /// The map-view counterpart of DrawIn3D, using the map-view drawing calls. It draws the
        /// reference-line measurement as one straight line from the reference point to the bucket
        /// and draws no depth arrow.
        /// </summary>
        public void DrawIn3DMapView(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            if (this.LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET && (!drawCross))
            {
                drawTriangles.DrawSingleTriangle(this.iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming, this.dSurfacePoins, heightOfBucketEnum);
            }

            if (gpsGetInfo.bMeasureAgainstString)
            {

                // The distance stored below is still the horizontal XZ distance, and the height is
                // the bucket Y minus the reference Y, as in the 3D view.
                vToDraw[0] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }

            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = this.mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, Color.Blue, gpsGetInfo.camClass, 1);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }

            // Same world-space construction of the forward and sideways cut lines as in DrawIn3D,
            // drawn with the map-view line call.
            if (this.bCutLineAndHeightSuccesfullyCalculated && gpsGetInfo.DrawCutlines)
            {
                Vector3[] vector3 = new Vector3[this.fLineSegments.GetLength(0) + this.fLineSegments_ExtraLength.GetLength(0)];
                for (int i = 0; i < this.fLineSegments.GetLength(0); i++)
                {
                    vector3[i] = new Vector3(
                            -(this.fLineSegments[i, 0] * (float)Math.Sin(forwardDirection)) + (float)this.dBucketCoordinate.X,
                            (float)this.dBucketCoordinate.Y - this.fLineSegments[i, 1],
                            -(this.fLineSegments[i, 0] * (float)Math.Cos(forwardDirection)) + (float)this.dBucketCoordinate.Z);
                }
                for (int i = 0; i < this.fLineSegments_ExtraLength.GetLength(0); i++)
                {
                    vector3[i + this.fLineSegments.GetLength(0)] = new Vector3(
                            this.fLineSegments_ExtraLength[i, 0] * (float)Math.Sin(forwardDirection) + (float)this.dBucketCoordinate.X,
                            (float)this.dBucketCoordinate.Y - this.fLineSegments_ExtraLength[i, 1],
                            this.fLineSegments_ExtraLength[i, 0] * (float)Math.Cos(forwardDirection) + (float)this.dBucketCoordinate.Z);
                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vector3, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                vector3 = new Vector3[this.fLineSegments_Left.GetLength(0) + this.fLineSegments_Right.GetLength(0)];
                for (int i = 0; i < this.fLineSegments_Left.GetLength(0); i++)
                {
                    vector3[i] = new Vector3(
                        this.fLineSegments_Left[this.fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Sin(sideWaysDirection) + (float)this.dBucketCoordinate.X,
                        (float)this.dBucketCoordinate.Y - this.fLineSegments_Left[this.fLineSegments_Left.GetLength(0) - 1 - i, 1],
                        this.fLineSegments_Left[this.fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Cos(sideWaysDirection) + (float)this.dBucketCoordinate.Z);
                }

                for (int i = 0; i < this.fLineSegments_Right.GetLength(0); i++)
                {
                    vector3[i + this.fLineSegments_Left.GetLength(0)] = new Vector3(
                        -this.fLineSegments_Right[i, 0] * (float)Math.Sin(sideWaysDirection) + (float)this.dBucketCoordinate.X,
                        (float)this.dBucketCoordinate.Y - this.fLineSegments_Right[i, 1],
                        -this.fLineSegments_Right[i, 0] * (float)Math.Cos(sideWaysDirection) + (float)this.dBucketCoordinate.Z);
                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vector3, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }

            if (!drawCross)
            {
                this.drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming);
            }
            else
            {
                DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            }
        }

        /// <summary>
        /// The map-view counterpart of ReDrawGround, painting the same layers in the same order
        /// into the background bitmap. It also passes the point-selection flag to the index-point
        /// drawing and adds the plan text last when DrawTextDXF is set, so that text sits on top.
        /// </summary>
        public void ReDrawGroundMapView()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, this.mainMenuForm.HighContrast);
            this.drawTriangles.DrawGroundMapView(this.graphics, true, gpsGetInfo);
            for (int i = 0; i < this.mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawIndexPointsBackGroundMapMapView(this.mainMenuForm.zalriViaBackGroundMapStruct[i], this.camClass, graphics, drawTriangles.BlackBrush, gpsGetInfo.drawImageClass.bSelectPoint, gpsGetInfo);
                this.drawTriangles.DrawBackGroundmapStructMapView(this.graphics, this.mainMenuForm.zalriViaBackGroundMapStruct[i], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            this.RedrawPointsStoredMapView();

            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                this.drawTriangles.drawPointMapView(this.graphics, this.mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], this.drawTriangles.ZalriViaWhiteBrush);
            }

            if (this.gpsGetInfo.ShouldBencharksBeDrawn)
            {
                this.gpsGetInfo.DrawBenchmarksMapView(this.graphics);
            }

            if (gpsGetInfo.DrawTextDXF)
            {
                this.gpsGetInfo.DrawTextInPlans(this.graphics);
            }
        }
    }
}
