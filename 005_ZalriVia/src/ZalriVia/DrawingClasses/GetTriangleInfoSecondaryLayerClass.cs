/*
 * Measures the excavator bucket against one surface of a secondary-layer TIN map and draws the
 * result. The constructor selects that surface and copies its points into a Z, X, Y array.
 * ReDrawGround paints ground, background maps and markers into a screen-sized bitmap, and DrawIn3D
 * copies that bitmap to the target before overlaying lines, the arrow and the machine.
 * GetHeightFromBucketCoordinate stores the bucket position and fills the line-segment arrays,
 * depth and grades. The point-array methods and DrawIn3D read those afterwards, so it has to run
 * before them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalriVia.DrawingClasses
{
    public class GetTriangleInfoSecondaryLayerClass : GPS_ClassesInterface
    {
        private TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm;
        private TriangleExcavatorClass drawExcavatorIn3D;
        public CameraVariablesClass camClass;
        private Bitmap ScreenBitmap;
        /// <summary>
        /// Drawing through this object changes only the cached bitmap; DrawIn3D shows it by copying
        /// ScreenBitmap to the caller's graphics.
        /// </summary>
        private Graphics graphics; // This graphics draws on the ScreenBitmap
        private DrawTriangles drawTriangles;
        private GPS_Classes.TIN_file_calculations tinFileCalculations;
        /// <summary>
        /// One row per surface point, with columns in Z, X, Y order, the same order used for the
        /// matrices passed to LinesOfVerticalIntersection.
        /// </summary>
        private double[,] dSurfacePoins;
        /// <summary>
        /// Holds the array most recently returned by either point-array method; each call allocates
        /// a fresh one.
        /// </summary>
        private Point[] pointArrayToReurn;
        /// <summary>
        /// Profiles filled as out parameters by LinesOfVerticalIntersection; each row holds a
        /// horizontal offset in column 0 and a vertical value in column 1, in metres. They stay
        /// null until GetHeightFromBucketCoordinate has run.
        /// </summary>
        private float[,] fLineSegments;
        private float[,] fLineSegments_Left;
        private float[,] fLineSegments_Right;
        private float[,] fLineSegments_ExtraLength;

        public float fGradeTotalGain;

        /// <summary>
        /// Both grades are stored as raw calculation output and then replaced by their tangent in
        /// GetHeightFromBucketCoordinate.
        /// </summary>
        public float fGradeTotalGainBucketView;
        private float fDepth;

        // Finding triangleSide:
        private float fWidth_of_T = 8;

        public GPS_Classes.ProjectCalculationResultEnum LVI_Exception;
        private int iRowNumberOf_iFaces_of_P5_BT;
        private Business.Kinematics.dVector3 dBucketCoordinate;
        GPS_GetInfoClass gpsGetInfo;

        private Microsoft.DirectX.Vector3 vBucketCoordinate = new Microsoft.DirectX.Vector3(0, 0, 0);
        private ZalriVia.Sensor.MathLibrary.Matrix mCentreOfSphere;

        // when calculation failing, dont run overly many calcualtions...
        public bool bCutLineAndHeightSuccesfullyCalculated = true;
        /// <summary>
        /// Counts skipped calculations after a failure; the starting value is above the threshold
        /// of 10.
        /// </summary>
        private int iNoCheckCounter = 230;

        /// <summary>
        /// Reused for each two-point line in DrawIn3D to avoid allocating a new array per line.
        /// </summary>
        private Microsoft.DirectX.Vector3[] vToDraw = new Microsoft.DirectX.Vector3[2];// Help array
        private string projectName;
        /// <summary>
        /// Horizontal directions in radians, kept from the last calculation so DrawIn3D can turn
        /// the 2D profiles back into world positions.
        /// </summary>
        private double forwardDirection;
        private double sideWaysDirection;

        public GetTriangleInfoSecondaryLayerClass(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming, CameraVariablesClass camClassIncoming, GPS_GetInfoClass gpsGetInfoIncoming, string projectName)
        {
            this.mainMenuForm = mainMenuFormIncoming;
            gpsGetInfo = gpsGetInfoIncoming;
            this.projectName = projectName;

            this.camClass = camClassIncoming;
            // The camera passed in here is shared with the excavator drawer and is disposed by
            // this class's Dispose.
            drawExcavatorIn3D = new TriangleExcavatorClass(this.camClass, mainMenuForm, drawImageClassIncoming, gpsGetInfoIncoming.dProjectHeightAdjustment);// The height adjustment makes the marking of the bucket position adjusted

            // The map info is the secondary project's, and the layer name is read from the
            // settings of the current project.
            drawTriangles = new DrawTriangles(mainMenuForm.xmlMapInfoSecondaryProject, camClass, mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.ReadUseSecondaryLayerProjectName(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
            // The cached ground image matches the screen resolution, so DrawIn3D can copy it at
            // 0,0 without scaling.
            ScreenBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            graphics = Graphics.FromImage(ScreenBitmap);

            tinFileCalculations = new GPS_Classes.TIN_file_calculations(drawTriangles, drawTriangles.readXMLCalcClass, drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].UnsortedZalriViaTriangels, drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse]);

            // Reorders each point from X, Y, Z into Z, X, Y columns; for example a point X=10,
            // Y=2, Z=5 becomes the row {5, 10, 2}.
            dSurfacePoins = new double[drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length, 3];
            for (int i = 0; i < drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length; i++)
            {
                dSurfacePoins[i, 0] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Z;
                dSurfacePoins[i, 1] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].X;
                dSurfacePoins[i, 2] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Y;
            }
        }

        /// <summary>
        /// Turns the forward cut profile into pixel points: main segments first, then the
        /// extra-length segments with their X sign flipped. For example, with 50 pixels per metre a
        /// segment (1.24, 0.3) becomes (62, 15) and an extra segment (0.5, 0.2) becomes (-25, 10).
        /// </summary>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            int lengthFExtraLength = 0;
            // A single all-zero row is counted as no extra-length data; any other row count is
            // used as it is.
            if (fLineSegments_ExtraLength.GetLength(0) != 1)
                lengthFExtraLength = fLineSegments_ExtraLength.GetLength(0);
            else
            {
                if (fLineSegments_ExtraLength[0, 1] != 0 || fLineSegments_ExtraLength[0, 0] != 0)
                    lengthFExtraLength = fLineSegments_ExtraLength.GetLength(0);
            }

            int lengthFLineSegments = 0;
            if (fLineSegments.GetLength(0) != 1)
                lengthFLineSegments = fLineSegments.GetLength(0);
            else
            {
                // The same rule applies to the main profile: a lone (0, 0) row contributes no
                // points.
                if (fLineSegments[0, 1] == 0 && fLineSegments[0, 0] == 0)
                    lengthFLineSegments = 0;
                else
                    lengthFLineSegments = fLineSegments.GetLength(0);
            }

            pointArrayToReurn = new Point[lengthFLineSegments + lengthFExtraLength];

            for (int i = 0; i < lengthFLineSegments; i++)
            {
                pointArrayToReurn[i].X = (Int32)Math.Round(fMeterEqualsPixels * fLineSegments[i, 0], 0);
                pointArrayToReurn[i].Y = (Int32)Math.Round(fMeterEqualsPixels * fLineSegments[i, 1], 0);
            }
            for (int i = 0; i < lengthFExtraLength; i++)
            {
                pointArrayToReurn[lengthFLineSegments + i].X = -(Int32)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 0], 0);
                pointArrayToReurn[lengthFLineSegments + i].Y = (Int32)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 1], 0);
            }
            return pointArrayToReurn;
        }

        public override void DrawExcavatorAsCross(ZalriVia.HeightOfBucket heightOfBucket, Graphics graphics, Business.Kinematics.dVector3 differenceBucketBoomBolt, Business.Kinematics.dVector3 dLeftBucketCoordinateIncoming, Business.Kinematics.dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        /// <summary>
        /// Looks up the left-side profile at the given sideways offset and height difference, using
        /// the depth from the last calculation. The bool comes straight from the intersection
        /// routine and the found height is written into fResultingHeight.
        /// </summary>
        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, Business.Kinematics.dVector3 dBucketCoordinateRight)
        {
            return TorlaLin.Mathematics.MathLibrary.IfIntersectReturnIntersectionPoint(fLineSegments_Left, fSideWaysDiff, fHeightDiff, ref fResultingHeight, this.fDepth);
        }

        public override Point GetBucketCoordinateAsPoint(Business.Kinematics.dVector3 dBucketCoordinateIncoming)
        {
            return drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }

        /// <summary>
        /// Updates only the float copy used for drawing; dBucketCoordinate, which anchors the cut
        /// lines, changes only in GetHeightFromBucketCoordinate.
        /// </summary>
        public override void SetBucketCoordinate(Business.Kinematics.dVector3 dBucketCoordinateIncoming)
        {
            this.vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            this.vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            this.vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
        }

        /// <summary>
        /// Builds the sideways profile as one polyline. The left rows are read last to first, so
        /// the line starts at the outer end of the left side. The right rows follow in order with X
        /// negated. With 3 left and 2 right rows, the result is L2, L1, L0, R0, R1.
        /// </summary>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            pointArrayToReurn = new Point[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];

            for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
            {
                pointArrayToReurn[i].X = (Int32)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0], 0);
                pointArrayToReurn[i].Y = (Int32)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1], 0);
            }
            for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
            {
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].X = -(Int32)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 0], 0);
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].Y = (Int32)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 1], 0);
            }
            return pointArrayToReurn;
        }

        public override float GetHeightFromBucketCoordinate(Business.Kinematics.dVector3 dBucketCoordinateIncoming, Business.Kinematics.dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, Business.Kinematics.dVector3 dLeftBucketTipIncoming, Business.Kinematics.dVector3 dRightBucketTipIncoming)
        {
            // After a failed calculation, the next 11 calls only increment the counter and return
            // 0: the counter goes from 0 to 11, and the call after that retries. A successful
            // result lets every call recalculate.
            if (bCutLineAndHeightSuccesfullyCalculated || iNoCheckCounter > 10)
            {
                iNoCheckCounter = 0;
                // For example, side lengths of -0.6 (left) and 0.9 (right) give a width of 1.8.
                if (Math.Abs(fBucketRightSideLength) > Math.Abs(fBucketLeftSideLength))
                    fWidth_of_T = Math.Abs(fBucketRightSideLength * 2);
                else
                    fWidth_of_T = Math.Abs(fBucketLeftSideLength * 2);

                this.dBucketCoordinate.X = dBucketCoordinateIncoming.X;
                this.dBucketCoordinate.Y = dBucketCoordinateIncoming.Y;
                this.dBucketCoordinate.Z = dBucketCoordinateIncoming.Z;

                this.vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
                this.vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
                this.vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;

                // Each point becomes a one-row matrix in Z, X, Y order and is transposed into a
                // column vector, matching the row layout of dSurfacePoins.
                ZalriVia.Sensor.MathLibrary.Matrix mBoomParallelCoordinateIncoming = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dBoomParallelCoordinateIncoming.Z, dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y }, 1);
                mBoomParallelCoordinateIncoming.Transpose();

                ZalriVia.Sensor.MathLibrary.Matrix mBucketCoordinateDp = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dBucketCoordinate.Z, dBucketCoordinate.X, dBucketCoordinate.Y }, 1);
                mBucketCoordinateDp.Transpose();

                ZalriVia.Sensor.MathLibrary.Matrix mLeftBucketCoordinateDp = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dLeftBucketTipIncoming.Z, dLeftBucketTipIncoming.X, dLeftBucketTipIncoming.Y }, 1);
                mLeftBucketCoordinateDp.Transpose();

                ZalriVia.Sensor.MathLibrary.Matrix mRightBucketCoordinateDp = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dRightBucketTipIncoming.Z, dRightBucketTipIncoming.X, dRightBucketTipIncoming.Y }, 1);
                mRightBucketCoordinateDp.Transpose();

                // The forward direction runs from the boom point to the bucket, and the sideways
                // direction from the left tip to the right tip; DrawIn3D uses both with sin and
                // cos.
                forwardDirection = Business.Kinematics.dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming, dBucketCoordinate);
                sideWaysDirection = Business.Kinematics.dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);

                // In demo or 2D mode the sphere centre is the boom point with Z reduced by 0.2.
                // Otherwise it comes from the GPS information, with its fields supplied in X, Y, Z
                // order.
                if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                {
                    mCentreOfSphere = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dBoomParallelCoordinateIncoming.Z - 0.2, dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y }, 1);
                    mCentreOfSphere.Transpose();
                }
                else
                {
                    mCentreOfSphere = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { mainMenuForm.gpsInformation.CentreOfSphere.X, mainMenuForm.gpsInformation.CentreOfSphere.Y, mainMenuForm.gpsInformation.CentreOfSphere.Z }, 1);
                    mCentreOfSphere.Transpose();
                }
                // Fills all profile arrays, grades, depth, the triangle row and the result code in
                // one call; its bool decides both the return value and whether DrawIn3D draws cut
                // lines and the arrow.
                bCutLineAndHeightSuccesfullyCalculated = this.tinFileCalculations.LinesOfVerticalIntersection(mCentreOfSphere, fWidth_of_T, fExtraLengthIncoming, mBoomParallelCoordinateIncoming, mBucketCoordinateDp, dSurfacePoins, drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFaces, drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFacesNeighbours, out this.fLineSegments, out this.fLineSegments_Left, out this.fLineSegments_Right, out this.fLineSegments_ExtraLength, out this.fGradeTotalGain, out this.fGradeTotalGainBucketView, out this.fDepth, out this.iRowNumberOf_iFaces_of_P5_BT, out this.LVI_Exception, mLeftBucketCoordinateDp, mRightBucketCoordinateDp);
                // The grades are turned into slopes by Math.Tan, which works in radians; an output
                // of 0.1 gives about 0.1003, and the total grade is also negated, giving about
                // -0.1003.
                this.fGradeTotalGainBucketView = (float)Math.Tan(this.fGradeTotalGainBucketView);
                this.fGradeTotalGain = -(float)Math.Tan(this.fGradeTotalGain);

                // A failed calculation returns 0 instead of a depth, the same value that skipped
                // calls return.
                if (bCutLineAndHeightSuccesfullyCalculated)
                    return this.fDepth;
                else
                    return 0;
            }
            else
                iNoCheckCounter++;

            return 0;
        }

        /// <summary>
        /// The camera and the drawing helpers are disposed here, so the caller must not use the
        /// camera it passed to the constructor after this.
        /// </summary>
        public override void Dispose()
        {
            if (drawExcavatorIn3D != null)
                drawExcavatorIn3D.Dispose();
            if (camClass != null)
                camClass.Dispose();
            if (ScreenBitmap != null)
                ScreenBitmap.Dispose();
            if (graphics != null)
                graphics.Dispose();
            if (drawTriangles != null)
                drawTriangles.Dispose();
        }

        public override void RecalculateColorTriangles()
        {
            TorlaLin.HelpClasses.ReadXMLCalculationClass readXMLCalcClass = new TorlaLin.HelpClasses.ReadXMLCalculationClass();
            // Recolours the selected surface's triangle set in place through the ref argument,
            // using the gamma and difference scale stored for this project.
            readXMLCalcClass.SetColorOfTriangle(ref drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].zalriViaTriangels, mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(projectName), mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(projectName));
        }

        public override void ReDrawGround()
        {
            // Clears the cached bitmap first, so earlier frames do not show through; each later
            // step draws on top of the one before.
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);
            drawTriangles.DrawGround(graphics, true, gpsGetInfo);

            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStruct(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }

            RedrawPointsStored();

            // Draw ZalriVia Marker
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                // The marker point is picked from the background map list by the i and j indices
                // kept by the image class.
                drawTriangles.drawPoint(graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawTriangles.ZalriViaWhiteBrush);
            }

            if (gpsGetInfo.ShouldBencharksBeDrawn)
                gpsGetInfo.DrawBenchmarks(graphics);
        }

        /// <summary>
        /// Draws the stored documentation points onto the cached bitmap, only while showing stored
        /// points is switched on.
        /// </summary>
        public override void RedrawPointsStored()
        {
            // Draw Positions Stored
            if (gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }

        public override void DrawIn3D(Graphics graphicsIncoming, ZalriVia.HeightOfBucket heightOfBucketEnum, Business.Kinematics.dVector3 differenceBucketBoomBolt, Business.Kinematics.dVector3 dLeftBucketCoordinateIncoming, Business.Kinematics.dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            // Copies the cached ground first, because every overlay below must be drawn on top of
            // it.
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);

            // The bucket's triangle is highlighted only when the last calculation left the result
            // code at EXIT_NOT_SET and the machine is not drawn as a cross.
            if (LVI_Exception == GPS_Classes.ProjectCalculationResultEnum.EXIT_NOT_SET && !drawCross)
                drawTriangles.DrawSingleTriangle(iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming, dSurfacePoins, heightOfBucketEnum);

            if (gpsGetInfo.bMeasureAgainstString)
            {
                // vTemp is the string point raised or lowered to the bucket's height. The two
                // lines form a vertical leg from the string point and a horizontal leg to the
                // bucket. Distance is taken in the XZ plane and height as bucket Y minus string Y.
                Microsoft.DirectX.Vector3 vTemp = gpsGetInfo.vVectorToUseToDrawDistToLine;
                vTemp.Y = this.vBucketCoordinate.Y;

                vToDraw[0] = vTemp;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);

                vToDraw[0] = vTemp;
                vToDraw[1] = this.vBucketCoordinate;
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);

                gpsGetInfo.fDistanseToPointWhenPoint = Business.Kinematics.dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = this.vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }

            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = this.vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, System.Drawing.Color.Blue, gpsGetInfo.camClass, 1);
                gpsGetInfo.fDistanseToPointWhenPoint = Business.Kinematics.dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]); 
            }

            // Uses the bucket position stored by the last calculation, not the parameter passed
            // here. With a forward direction of 0 (sin 0, cos 1), a main segment at (2, 0.5) lands
            // at X equal to the bucket X, Y equal to the bucket Y minus 0.5, and Z equal to the
            // bucket Z minus 2.
            if (this.bCutLineAndHeightSuccesfullyCalculated && gpsGetInfo.DrawCutlines)
            {
                Microsoft.DirectX.Vector3[] fLine3d = new Microsoft.DirectX.Vector3[this.fLineSegments.GetLength(0) + this.fLineSegments_ExtraLength.GetLength(0)];
                for (int i = 0; i < this.fLineSegments.GetLength(0); i++)
                {
                    fLine3d[i] = new Microsoft.DirectX.Vector3(-this.fLineSegments[i, 0] * (float)Math.Sin(forwardDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - this.fLineSegments[i, 1], -this.fLineSegments[i, 0] * (float)Math.Cos(forwardDirection) + (float)dBucketCoordinate.Z);
                }
                for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                {
                    // Extra-length segments keep their offset sign, so they extend to the side of
                    // the bucket opposite the main segments.
                    fLine3d[i + fLineSegments.GetLength(0)] = new Microsoft.DirectX.Vector3(fLineSegments_ExtraLength[i, 0] * (float)Math.Sin(forwardDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - this.fLineSegments_ExtraLength[i, 1], fLineSegments_ExtraLength[i, 0] * (float)Math.Cos(forwardDirection) + (float)dBucketCoordinate.Z);
                }
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, fLine3d, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                // The sideways line follows the same order as GetPointArrayToDrawBucketLevel: left
                // rows reversed, then right rows, with the right offsets negated.
                fLine3d = new Microsoft.DirectX.Vector3[this.fLineSegments_Left.GetLength(0) + this.fLineSegments_Right.GetLength(0)];
                for (int i = 0; i < this.fLineSegments_Left.GetLength(0); i++)
                {
                    fLine3d[i] = new Microsoft.DirectX.Vector3(this.fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Sin(sideWaysDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - this.fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1], this.fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Cos(sideWaysDirection) + (float)dBucketCoordinate.Z);
                }
                for (int i = 0; i < this.fLineSegments_Right.GetLength(0); i++)
                {
                    fLine3d[i + fLineSegments_Left.GetLength(0)] = new Microsoft.DirectX.Vector3(-this.fLineSegments_Right[i, 0] * (float)Math.Sin(sideWaysDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - this.fLineSegments_Right[i, 1], -this.fLineSegments_Right[i, 0] * (float)Math.Cos(sideWaysDirection) + (float)dBucketCoordinate.Z);
                }
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, fLine3d, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }
            if (gpsGetInfo.DrawArrow && this.bCutLineAndHeightSuccesfullyCalculated)
                this.mainMenuForm.gmc.graphBitmapMet.DrawArrow(this.vBucketCoordinate, this.fDepth, graphicsIncoming, gpsGetInfo.ArrowBrush, this.camClass, gpsGetInfo.ArrowPen);

            // Only one machine view is drawn: the full machine normally, or the cross when
            // drawCross is set.
            if (!drawCross)
                drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            else
                DrawExcavatorAsCross(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }
    }
}
