/*
 * Draws a flat reference plane as the ground and lays bucket guidance over it, either in a
 * perspective view or a top-down map view. The constructor reads the plane from the project
 * settings and moves its first coordinate by the project offset. That coordinate's Z becomes the
 * reference height, and the constructor then paints the background once. ReDrawGround and
 * ReDrawGroundMapView paint the plane, the background maps, the stored points and the benchmarks
 * into a cached screen-sized bitmap. On each frame, DrawIn3D or DrawIn3DMapView copies that bitmap
 * out and draws the live overlays and the machine on top. GetHeightFromBucketCoordinate stores the
 * bucket position, side lengths and headings that the level line and cut lines read later, so it
 * should run before those draw calls in each frame.
 */
using System;
using System.Linq;
using ZalriVia.Business.Kinematics;

using System.Drawing;
using System.Drawing.Drawing2D;

using Microsoft.DirectX;
using Vector3 = Microsoft.DirectX.Vector3;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Enums;
using TorlaLin.Structs;
using Matrix = Microsoft.DirectX.Matrix;

/// <summary>
/// This class are methods for draw the ground and other 
/// elements in 3D as well as some elementary calculation.
/// </summary>
namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Height provider for a horizontal plane: every height it reports is a bucket Y minus one
    /// fixed plane height, and it draws through a cached background bitmap plus per-frame overlays.
    /// </summary>
    public class GetPlaneInfoClass : GPS_ClassesInterface
    {
        /// <summary>
        /// Shared two-point buffer returned by both level-line methods; each call overwrites it, so
        /// a caller holding the array from an earlier call sees the new values.
        /// </summary>
        private Point[] planeArrayToReturn = new Point[2];
        private MainMenuForm mainMenuForm;
        private TriangleExcavatorClass drawExcavatorIn3D;
        /// <summary>
        /// Zero translation passed to the perspective projection, so the plane corners are
        /// projected without extra offset.
        /// </summary>
        private Vector3 drawGroundHelpVector = new Vector3(0,0,0);
        /// <summary>
        /// Last bucket position in float form, written by SetBucketCoordinate and
        /// GetHeightFromBucketCoordinate and read by every overlay in DrawIn3D and DrawIn3DMapView.
        /// </summary>
        private Vector3 vBucketCoordinate = new Vector3(0, 0, 0);
        /// <summary>
        /// Starts empty and is replaced with two triangles by each ground draw;
        /// RecalculateColorTriangles recolors whatever set is here.
        /// </summary>
        private ZalriViaTriangle[] triangleArray = new ZalriViaTriangle[0];
        private ReadXMLCalculationClass readXMLCalcClass = new ReadXMLCalculationClass();
        /// <summary>
        /// Reused two-point buffer for the overlay lines, refilled before each line is drawn.
        /// </summary>
        private Vector3[] vToDraw = new Vector3[2];
        public CameraVariablesClass camClass;
        /// <summary>
        /// Screen-sized off-screen image holding the redrawn background; the graphics field draws
        /// into it.
        /// </summary>
        private Bitmap ScreenBitmap;
        private Graphics graphics;
        private PlaneStruct planeStruct;
        /// <summary>
        /// Reference plane height in world units, taken from the plane's first coordinate Z after
        /// the offset is applied; every height result subtracts it.
        /// </summary>
        private float fValueToCompareHeighetTo;
        private DrawTriangles drawTriangles;
        private GPS_GetInfoClass gpsGetInfo;
        /// <summary>
        /// Horizontal heading from the boom-parallel point to the bucket, fed to Math.Sin for X and
        /// Math.Cos for Z when the cut lines are drawn.
        /// </summary>
        private double forwardDirection;
        /// <summary>
        /// Horizontal heading from the left to the right bucket tip, used the same way for the
        /// second cut line.
        /// </summary>
        private double sideWaysDirection;
        /// <summary>
        /// Bucket side lengths in meters, stored by GetHeightFromBucketCoordinate; until that runs
        /// they stay zero, and the bucket level line collapses to a point at X 0.
        /// </summary>
        private float fBucketLeftSide;
        private float fBucketRightSide;
        /// <summary>
        /// Builds the machine drawer, the cached bitmap and the triangle drawer, then loads the
        /// plane and paints the background once, so the bitmap is ready before the first frame.
        /// </summary>
        public GetPlaneInfoClass(MainMenuForm mainMenuFormIncoming,
            DrawImageClass drawImageClassIncoming, 
            CameraVariablesClass camClassIncoming,
            GPS_GetInfoClass gpsGetInfoIncoming)
        {
            this.gpsGetInfo = gpsGetInfoIncoming;
            this.mainMenuForm  = mainMenuFormIncoming;
            this.camClass = camClassIncoming;
            this.drawExcavatorIn3D = new TriangleExcavatorClass(this.camClass, 
                this.mainMenuForm, drawImageClassIncoming, 
                gpsGetInfoIncoming.dProjectHeightAdjustment);
            this.ScreenBitmap = new Bitmap(this.mainMenuForm.ComputerScreenResolution.Width, 
                this.mainMenuForm.ComputerScreenResolution.Height);
            this.graphics = Graphics.FromImage(this.ScreenBitmap);

            // The plane is read from the current project and then shifted by the same offset the
            // form subtracts from all coordinates, which keeps it in the shared local frame.
            this.planeStruct = this.mainMenuForm.zalriViaProjectSettingsIO.ReadPlaneStruct(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            
            this.planeStruct.FirstCoordinate = dVector3.Subtract(this.planeStruct.FirstCoordinate,
                this.mainMenuForm.ValueToSubtractFromEverything);
            this.drawTriangles = new DrawTriangles(this.camClass,
                this.mainMenuForm, this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            this.planeArrayToReturn[0] = new Point();
            this.planeArrayToReturn[1] = new Point();
            // The plane's Z is stored as the height, while the ground corners later put this value
            // in the Y slot, so Z here maps to the vertical axis of the 3D scene.
            this.fValueToCompareHeighetTo = (float)this.planeStruct.FirstCoordinate.Z;

            // In demo or 2D mode the GPS demo offset is built from the plane coordinate with its
            // components reordered as Y, Z plus 4, X, which puts the plane height in the middle
            // component.
            if (UsefulBoolMethods.DemoOr2DMode(this.mainMenuForm.SelectedMode))
            {
                this.mainMenuForm.gpsInformation.DemoModeToAdd = new dVector3(this.planeStruct.FirstCoordinate.Y, this.planeStruct.FirstCoordinate.Z +4 , this.planeStruct.FirstCoordinate.X);
            }
            // Needs everything above to be set, including drawTriangles and the reference height,
            // because ReDrawGround reads them.
            this.ReDrawGround();
        }

        #region Drawing elements methods
        /// <summary>
        /// Method to get the points of the cross, if the cross should
        /// be drawn as a point cross like when sweeping. The plane.
        /// </summary>
        /// <param name="fMeterEqualsPixels"></param>
        /// <param name="fBucketHeightToDiggingDepth"></param>
        /// <returns></returns>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels,
            float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // The line spans from minus to plus the screen width, so it reaches past both screen
            // edges whatever the origin. Its Y offset is depth times pixels per meter; for example
            // 50 px/m and 0.3 m gives Y 15.
            this.planeArrayToReturn[0].X = -this.mainMenuForm.ComputerScreenResolution.Width;
            this.planeArrayToReturn[0].Y = (int)Math.Round(fMeterEqualsPixels * fBucketHeightToDiggingDepth);
            this.planeArrayToReturn[1].X = this.mainMenuForm.ComputerScreenResolution.Width;
            this.planeArrayToReturn[1].Y = this.planeArrayToReturn[0].Y;
            return this.planeArrayToReturn;
        }
        /// <summary>
        /// Sets the bucket coordinate.
        /// </summary>
        /// <param name="dBucketCoordinateIncoming"></param>
        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            // Narrows the double coordinate to float for the DirectX vector; fine precision in
            // large coordinates can be lost here.
            this.vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            this.vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            this.vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
        }
        /// <summary>
        /// Method to get the points of the line, if the line should
        /// be drawn as a line before the bucket
        /// </summary>
        /// <param name="fMeterEqualsPixels"></param>
        /// <param name="fBucketHeightToDiggingDepth"></param>
        /// <returns></returns>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, 
            float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // The left end is forced negative with -Abs, so a side length given with either sign
            // still lands left of center. For example, left 0.8 m and right 0.8 m at 50 px/m give
            // X -40 and X 40.
            this.planeArrayToReturn[0].X = (int)Math.Round(-Math.Abs(this.fBucketLeftSide * fMeterEqualsPixels), 0);
            this.planeArrayToReturn[0].Y = (int)Math.Round(fMeterEqualsPixels * fBucketHeightToDiggingDepth);
            // The right side length is not sign-corrected, so a negative value would place this
            // end left of center as well.
            this.planeArrayToReturn[1].X = (int)Math.Round(this.fBucketRightSide * fMeterEqualsPixels);
            this.planeArrayToReturn[1].Y = this.planeArrayToReturn[0].Y;
            return this.planeArrayToReturn;
        }
        /// <summary>
        /// Method to draw the cross to see the depth of the bucket.
        /// </summary>
        /// <param name="heightOfBucket"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        /// <param name="dLeftBucketCoordinateIncoming"></param>
        /// <param name="dRightBucketCoordinateIncoming"></param>
        /// <param name="graphics"></param>
        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            // Delegates to the triangle-based machine drawer with the arguments unchanged.
            this.drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics,
                differenceBucketBoomBolt, dLeftBucketCoordinateIncoming,
                dRightBucketCoordinateIncoming);
        }
        /// <summary>
        /// Method to draw the cross to see the depth of the bucket as seen from above.
        /// </summary>
        /// <param name="heightOfBucket"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        /// <param name="dLeftBucketCoordinateIncoming"></param>
        /// <param name="dRightBucketCoordinateIncoming"></param>
        /// <param name="graphics"></param>
        public void DrawExcavatorAsCrossMapView(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            this.drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucket, graphics,
                differenceBucketBoomBolt, dLeftBucketCoordinateIncoming,
                dRightBucketCoordinateIncoming);
        }

        /// <summary>
        /// Projection of the bucket point to screen is done by the machine drawer; this class only
        /// forwards the call.
        /// </summary>
        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            return this.drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }

        #endregion
        #region Drawing and calculation methods
        /// <summary>
        /// Method to draw the ground as a 3D model.
        /// </summary>
        /// <param name="graphicsIncoming"></param>
        /// <param name="bResetPoints"></param>
        private void DrawGround(Graphics graphicsIncoming, bool bResetPoints)
        {
            // Half-width of the ground square in world units, so the square is 30 by 30 and is
            // centered on the camera target in X and Z.
            float fSize = 15;
            //First points to be included
            Vector3[] planeCoordinateArray = new Vector3[4];

            // The four corners are indexed so that 0 and 3 lie on opposite corners. Both triangles
            // below use them, so the square is split along that diagonal.
            planeCoordinateArray[0] = new Vector3(this.gpsGetInfo.camClass.vCameraTarget.X - fSize,
                    this.fValueToCompareHeighetTo, this.gpsGetInfo.camClass.vCameraTarget.Z - fSize);

            planeCoordinateArray[1] = new Vector3(this.gpsGetInfo.camClass.vCameraTarget.X - fSize,
                this.fValueToCompareHeighetTo, this.gpsGetInfo.camClass.vCameraTarget.Z + fSize);

            planeCoordinateArray[2] = new Vector3(this.gpsGetInfo.camClass.vCameraTarget.X + fSize,
                    this.fValueToCompareHeighetTo, this.gpsGetInfo.camClass.vCameraTarget.Z - fSize);

            planeCoordinateArray[3] = new Vector3(this.gpsGetInfo.camClass.vCameraTarget.X + fSize,
                this.fValueToCompareHeighetTo, this.gpsGetInfo.camClass.vCameraTarget.Z + fSize);

            // A new array is built on every draw, which replaces the triangles that
            // RecalculateColorTriangles would recolor.
            this.triangleArray = new ZalriViaTriangle[2];

            this.triangleArray[0] = new ZalriViaTriangle();
            this.triangleArray[1] = new ZalriViaTriangle();
            this.triangleArray[0].Number_First_Point = 0;
            this.triangleArray[0].Number_Second_Point = 2;
            this.triangleArray[0].Number_Third_Point = 3;

            this.triangleArray[1].Number_First_Point = 0;
            this.triangleArray[1].Number_Second_Point = 1;
            this.triangleArray[1].Number_Third_Point = 3;


            // The order matters: the normals need clockwise winding, the light angle needs the
            // normals, and coloring follows the lighting data. The distance sort then reorders the
            // triangles so that painting follows distance from the camera.
            this.readXMLCalcClass.SortTrianglesClockwise(planeCoordinateArray,
                ref this.triangleArray);

            this.readXMLCalcClass.CalculateNormalOfTriangle(planeCoordinateArray, 
                ref this.triangleArray);

            this.readXMLCalcClass.CalculateAngleOfNormalOfTriangleVLightDirection(ref this.triangleArray);

            this.readXMLCalcClass.SetBarryCenter(planeCoordinateArray,
                ref this.triangleArray);


            this.readXMLCalcClass.SetColorOfTriangle(ref this.triangleArray,
                this.mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
                this.mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));

            // After sorting, the loop below still finds the right corners, because each triangle
            // carries its own point indices.
            this.readXMLCalcClass.SetDistanceToBarryPointAndSort(ref this.triangleArray,
                this.camClass.vCameraPos, true);


            Point[] pointsArray = new Point[planeCoordinateArray.Length];


            // Corners are projected only when asked. With false, pointsArray keeps its default
            // (0,0) entries and the triangles degenerate at the screen origin.
            if (bResetPoints)
            {
                Three_D_Functions_Class.ConvertToPointsOnScreen(planeCoordinateArray,
                    ref pointsArray, drawGroundHelpVector,
                    Matrix.Identity, this.camClass.MyViewPort,
                    this.camClass.ProjectionMatrix,
                    this.camClass.ViewMatrix);

                for (int i = 0; i < pointsArray.Length; i++)
                {
                    // Corners behind the camera are passed to TurnPointBehindCamera to adjust
                    // their projected position before filling.
                    if (!(UsefulBoolMethods.InFrontOfCamera(planeCoordinateArray[i], camClass)))
                    {
                        Three_D_Functions_Class.TurnPointBehindCamera(ref pointsArray[i]);
                    }
                }
            }
            for (int i = 0; i < this.triangleArray.Length; i++)
            {
                Point[] point = new Point[3];
                point[0] = pointsArray[this.triangleArray[i].Number_First_Point];
                point[1] = pointsArray[this.triangleArray[i].Number_Second_Point];
                point[2] = pointsArray[this.triangleArray[i].Number_Third_Point];

                // A triangle is filled only when PointArrayOnScreen accepts its three points;
                // otherwise it is skipped.
                if (UsefulBoolMethods.PointArrayOnScreen(point, this.mainMenuForm))
                {
                    graphicsIncoming.FillPolygon(this.triangleArray[i].brushToDraw, point);
                }
            }
        }
        /// <summary>
        /// Method to draw the ground as a 3D model as seen from above
        /// </summary>
        /// <param name="graphicsIncoming"></param>
        /// <param name="bResetPoints"></param>
        private void DrawGroundMapView(Graphics graphicsIncoming, bool bResetPoints)
        {
            // Same 30 by 30 square around the camera target as in the perspective version, at the
            // plane height.
            float fSize = 15;
            //First points to be included
            Vector3[] planeCoordinateArray = new Vector3[4];

            planeCoordinateArray[0] = new Vector3(this.gpsGetInfo.camClass.vCameraTarget.X - fSize,
                    this.fValueToCompareHeighetTo, this.gpsGetInfo.camClass.vCameraTarget.Z - fSize);

            planeCoordinateArray[1] = new Vector3(this.gpsGetInfo.camClass.vCameraTarget.X - fSize,
                this.fValueToCompareHeighetTo, this.gpsGetInfo.camClass.vCameraTarget.Z + fSize);

            planeCoordinateArray[2] = new Vector3(this.gpsGetInfo.camClass.vCameraTarget.X + fSize,
                    this.fValueToCompareHeighetTo, this.gpsGetInfo.camClass.vCameraTarget.Z - fSize);

            planeCoordinateArray[3] = new Vector3(this.gpsGetInfo.camClass.vCameraTarget.X + fSize,
                this.fValueToCompareHeighetTo, this.gpsGetInfo.camClass.vCameraTarget.Z + fSize);

            this.triangleArray = new ZalriViaTriangle[2];

            this.triangleArray[0] = new ZalriViaTriangle();
            this.triangleArray[1] = new ZalriViaTriangle();
            this.triangleArray[0].Number_First_Point = 0;
            this.triangleArray[0].Number_Second_Point = 2;
            this.triangleArray[0].Number_Third_Point = 3;

            this.triangleArray[1].Number_First_Point = 0;
            this.triangleArray[1].Number_Second_Point = 1;
            this.triangleArray[1].Number_Third_Point = 3;

            // Unlike the perspective version, this path skips the clockwise sort, normals,
            // lighting and distance sort, so triangles fill in array order.
            Point[] pointsArray = new Point[planeCoordinateArray.Length];


            if (bResetPoints)
            {
                // Uses the top-down projection from the map helper rather than the perspective
                // matrices, and needs no behind-camera test.
                Map_Functions_Class.ConvertToPointsOnScreen(planeCoordinateArray,
                    ref pointsArray, this.camClass);
               
            }

            // Coloring comes after projection here, but it only touches the triangle data, not the
            // screen points.
            this.readXMLCalcClass.SetColorOfTriangle(ref this.triangleArray,
                this.mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
                this.mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));


            for (int i = 0; i < this.triangleArray.Length; i++)
            {
                Point[] point = new Point[3];
                point[0] = pointsArray[this.triangleArray[i].Number_First_Point];
                point[1] = pointsArray[this.triangleArray[i].Number_Second_Point];
                point[2] = pointsArray[this.triangleArray[i].Number_Third_Point];

                if (UsefulBoolMethods.PointArrayOnScreen(point, this.mainMenuForm))
                {
                    graphicsIncoming.FillPolygon(this.triangleArray[i].brushToDraw, point);
                }
            }
        }

        /// <summary>
        /// Method to recalculate color of the triangles, when
        /// the settings has changed for how it should be drawn.
        /// </summary>
        public override void RecalculateColorTriangles()
        {
            // Reapplies gamma and difference scale from the current project to the existing
            // triangles without rebuilding or reprojecting them. The cached bitmap only shows the
            // new colors after the next redraw.
            this.readXMLCalcClass.SetColorOfTriangle(ref this.triangleArray,
                this.mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
                this.mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
        }
        /// <summary>
        /// Method to get the height of position coordinate of the bucket
        /// compared to the position of the project.
        /// </summary>
        /// <param name="dBucketCoordinateIncoming"></param>
        /// <returns></returns>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming,
            dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS,
            float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            // These stored values feed GetPointArrayToDrawBucketLevel and the cut lines in the
            // draw methods, so this call should come first in each frame.
            this.fBucketLeftSide = fBucketLeftSideLength;
            this.fBucketRightSide = fBucketRightSideLength;
            this.vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            this.vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            this.vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
            // The forward heading runs from the boom-parallel point toward the bucket, and the
            // sideways heading from the left tip toward the right tip.
            forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming, 
                dBucketCoordinateIncoming);
            sideWaysDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, 
                dRightBucketTipIncoming);
            // Height is bucket Y minus the plane height; for example, bucket Y 102.35 over a plane
            // at 100 returns 2.35, and a negative result means below the plane.
            return (float)dBucketCoordinateIncoming.Y - fValueToCompareHeighetTo;
        }

        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight)
        {
            // On a flat plane no interpolation is needed, so the right bucket point's Y minus the
            // plane height is the answer and the method always reports success.
            fResultingHeight = (float)(dBucketCoordinateRight.Y - fValueToCompareHeighetTo);
            return true;
        }

        /// <summary>
        /// Method for the disposal of memory.
        /// </summary>
        public override void Dispose()
        {
            // Each member is checked for null before disposal.
            if (this.drawExcavatorIn3D != null)
            {
                this.drawExcavatorIn3D.Dispose();
            }
            if (this.camClass != null)
            {
                // The camera object came in through the constructor, yet it is disposed here, so
                // any other holder of it should stop using it after this call.
                this.camClass.Dispose();
            }
            if (this.ScreenBitmap != null)
            {
                this.ScreenBitmap.Dispose();
            }
            if (this.graphics != null)
            {
                this.graphics.Dispose();
            }
        }

        /// <summary>
        /// Redrawing the ground.
        /// </summary>
        public override void ReDrawGround()
        {
            // Layers are painted in order of clear, ground plane, background maps, stored points,
            // then benchmarks; each later layer covers the earlier ones in the cached bitmap.
            this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(this.graphics, this.mainMenuForm.HighContrast);
            this.DrawGround(this.graphics, true);

            // Every background map struct held by the form is drawn on top of the plane.
            for (int i = 0; i < this.mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                this.drawTriangles.DrawBackGroundmapStruct(this.graphics, this.mainMenuForm.zalriViaBackGroundMapStruct[i],
                    this.gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            this.RedrawPointsStored();
            if (this.gpsGetInfo.ShouldBencharksBeDrawn)
            {
                this.gpsGetInfo.DrawBenchmarks(this.graphics);
            }
        }
        /// <summary>
        /// Method to redraw ground as seen from above.
        /// </summary>
        public void ReDrawGroundMapView()
        {
            // Map-view counterpart of ReDrawGround. It uses the top-down drawing calls and also
            // adds DXF text as the last layer when that is enabled.
            this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(this.graphics, this.mainMenuForm.HighContrast);
            this.DrawGroundMapView(this.graphics, true);

            for (int i = 0; i < this.mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                this.drawTriangles.DrawBackGroundmapStructMapView(this.graphics, this.mainMenuForm.zalriViaBackGroundMapStruct[i],
                    this.gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            this.RedrawPointsStoredMapView();
            if (this.gpsGetInfo.ShouldBencharksBeDrawn)
            {
                this.gpsGetInfo.DrawBenchmarksMapView(this.graphics);
            }
            if (this.gpsGetInfo.DrawTextDXF)
            {
                this.gpsGetInfo.DrawTextInPlans(this.graphics);
            }
        }

        /// <summary>
        /// Method to redraw the points in the 3D screenBitmap.
        /// </summary>
        public override void RedrawPointsStored()
        {

            // Stored documentation points are drawn only when showing them is switched on;
            // otherwise the bitmap keeps whatever layers are already there.
            if (this.gpsGetInfo.bShowStoredPoints)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(this.graphics,
                    this.mainMenuForm.DocumentationStructForDisplaying,
                    this.camClass, this.gpsGetInfo.drawImageClass.updateExcavator);
            }
        }
        /// <summary>
        /// Method to redraw the stored points, but as seen from above.
        /// </summary>
        public void RedrawPointsStoredMapView()
        {

            // Same switch as the perspective version, but uses the top-down documentation drawer.
            if (this.gpsGetInfo.bShowStoredPoints)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(this.graphics,
                    this.mainMenuForm.DocumentationStructForDisplaying,
                    this.camClass, this.gpsGetInfo.drawImageClass.updateExcavator);
            }
        }

        #endregion
        /// <summary>
        /// Method to return an 3D image of the machine and environment.
        /// </summary>
        /// <param name="graphicsIncoming"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        public override void DrawIn3D(Graphics graphicsIncoming, 
            HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            //Render the buffered background
            graphicsIncoming.DrawImage(this.ScreenBitmap, 0, 0);
            // The reference point is copied and lifted to bucket height. One line then runs
            // vertically from the reference to the lifted copy, and one runs horizontally from the
            // copy to the bucket. For example, reference (10,98,5) and bucket (13,100,9) give
            // horizontal distance 5 and height 2.
            if ((this.gpsGetInfo.bMeasureAgainstString))
            {
                Vector3 vToDrawShined = this.gpsGetInfo.vVectorToUseToDrawDistToLine;
                vToDrawShined.Y = this.vBucketCoordinate.Y;
                this.vToDraw[0] = vToDrawShined;
                this.vToDraw[1] = this.gpsGetInfo.vVectorToUseToDrawDistToLine;
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, this.vToDraw,
                    this.gpsGetInfo.MeasureToStringColor, this.gpsGetInfo.camClass, 2);
                this.vToDraw[0] = vToDrawShined;
                this.vToDraw[1] = this.vBucketCoordinate;
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, this.vToDraw,
                    this.gpsGetInfo.MeasureToStringColor, this.gpsGetInfo.camClass, 2);
                // Horizontal distance uses only X and Z. It is measured from the lifted point, so
                // height does not enter it.
                this.gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(this.vToDraw[0], this.vToDraw[1]);
                this.gpsGetInfo.fHeigthToPointWhenPoint = (float)(vBucketCoordinate.Y - this.gpsGetInfo.vVectorToUseToDrawDistToLine.Y);
            }
            // Draws a thin blue line from the bucket to the background map point picked by the two
            // stored indices, and records their horizontal distance.
            if (this.gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                this.vToDraw[0] = this.vBucketCoordinate;
                this.vToDraw[1] = this.mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[
                    this.gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[
                    this.gpsGetInfo.drawImageClass.jBackMapPoint];
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, this.vToDraw,
                    Color.Blue, this.gpsGetInfo.camClass, 1);
                this.gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(this.vToDraw[0], this.vToDraw[1]);
            }

            // Two 40-unit lines centered on the bucket are drawn at digging level, bucket Y minus
            // the bucket-to-digging height. With sine for X and cosine for Z, a heading of 0 moves
            // only Z by ±20 and a heading of π/2 moves only X.
            if (this.gpsGetInfo.DrawCutlines)
            {
                Vector3[] vector2ArrayToDrawFirstCutLine = new Vector3[2];

                vector2ArrayToDrawFirstCutLine[0] = new Vector3(-20 * (float)Math.Sin(this.forwardDirection) + this.vBucketCoordinate.X,
                    this.vBucketCoordinate.Y - this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight,
                    -20 * (float)Math.Cos(this.forwardDirection) + this.vBucketCoordinate.Z);
                vector2ArrayToDrawFirstCutLine[1] = new Vector3(20 * (float)Math.Sin(this.forwardDirection) + this.vBucketCoordinate.X,
                    this.vBucketCoordinate.Y - this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight,
                    20 * (float)Math.Cos(this.forwardDirection) + this.vBucketCoordinate.Z);

                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming,
                    vector2ArrayToDrawFirstCutLine, this.gpsGetInfo.CutlineColor, this.gpsGetInfo.camClass, this.gpsGetInfo.WidthPenCutlines);


                // The same array is reused for the sideways line; the first line has already been
                // drawn, so overwriting it is harmless.
                vector2ArrayToDrawFirstCutLine[0] = new Vector3(-20 * (float)Math.Sin(this.sideWaysDirection) + this.vBucketCoordinate.X,
                    this.vBucketCoordinate.Y - this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight,
                    -20 * (float)Math.Cos(this.sideWaysDirection) + this.vBucketCoordinate.Z);
                vector2ArrayToDrawFirstCutLine[1] = new Vector3(20 * (float)Math.Sin(this.sideWaysDirection) + this.vBucketCoordinate.X,
                    this.vBucketCoordinate.Y - this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight,
                    20 * (float)Math.Cos(this.sideWaysDirection) + this.vBucketCoordinate.Z);

                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming,
                    vector2ArrayToDrawFirstCutLine, this.gpsGetInfo.CutlineColor, this.gpsGetInfo.camClass, this.gpsGetInfo.WidthPenCutlines);
            }
            // The arrow gets the bucket position and the bucket-to-digging height and is drawn
            // after the lines, so it sits on top of them.
            if (this.gpsGetInfo.DrawArrow)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawArrow(this.vBucketCoordinate,
                    this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, graphicsIncoming, this.gpsGetInfo.ArrowBrush, this.camClass, this.gpsGetInfo.ArrowPen);
            }
            // The machine, or the depth cross in its place, is drawn last so it stays on top of
            // every overlay.
            if (!drawCross)
            {
                this.drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            }
            else
            {
                this.DrawExcavatorAsCross(heightOfBucketEnum, graphicsIncoming,
                differenceBucketBoomBolt, dLeftBucketCoordinateIncoming,
                dRightBucketCoordinateIncoming);
            }
        }
        /// <summary>
        /// Method to draw the picture in the screen while seeing from above.
        /// </summary>
        /// <param name="graphicsIncoming"></param>
        /// <param name="heightOfBucketEnum"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        /// <param name="dLeftBucketCoordinateIncoming"></param>
        /// <param name="dRightBucketCoordinateIncoming"></param>
        /// <param name="drawCross"></param>
        public void DrawIn3DMapView(Graphics graphicsIncoming,
            HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            //Render the buffered background
            graphicsIncoming.DrawImage(this.ScreenBitmap, 0, 0);
            // Same vertical and horizontal measuring lines and distance results as in DrawIn3D,
            // drawn with the map-view line call.
            if ((this.gpsGetInfo.bMeasureAgainstString))
            {
                Vector3 vToDrawShined = this.gpsGetInfo.vVectorToUseToDrawDistToLine;
                vToDrawShined.Y = this.vBucketCoordinate.Y;
                this.vToDraw[0] = vToDrawShined;
                this.vToDraw[1] = this.gpsGetInfo.vVectorToUseToDrawDistToLine;
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, this.vToDraw,
                    this.gpsGetInfo.MeasureToStringColor, this.gpsGetInfo.camClass, 2);
                this.vToDraw[0] = vToDrawShined;
                this.vToDraw[1] = this.vBucketCoordinate;
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, this.vToDraw,
                    this.gpsGetInfo.MeasureToStringColor, this.gpsGetInfo.camClass, 2);
                this.gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(this.vToDraw[0], this.vToDraw[1]);
                this.gpsGetInfo.fHeigthToPointWhenPoint = (float)(vBucketCoordinate.Y - this.gpsGetInfo.vVectorToUseToDrawDistToLine.Y);
            }
            // Blue line to the selected background map point, projected top-down.
            if (this.gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                this.vToDraw[0] = this.vBucketCoordinate;
                this.vToDraw[1] = this.mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[
                    this.gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[
                    this.gpsGetInfo.drawImageClass.jBackMapPoint];
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, this.vToDraw,
                    Color.Blue, this.gpsGetInfo.camClass, 1);
                this.gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(this.vToDraw[0], this.vToDraw[1]);
            }

            // Same digging-level cut lines as in DrawIn3D. Seen from above, their height does not
            // change where they appear, only their heading does.
            if (this.gpsGetInfo.DrawCutlines)
            {
                Vector3[] vector2ArrayToDrawFirstCutLine = new Vector3[2];

                vector2ArrayToDrawFirstCutLine[0] = new Vector3(-20 * (float)Math.Sin(this.forwardDirection) + this.vBucketCoordinate.X,
                    this.vBucketCoordinate.Y - this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight,
                    -20 * (float)Math.Cos(this.forwardDirection) + this.vBucketCoordinate.Z);
                vector2ArrayToDrawFirstCutLine[1] = new Vector3(20 * (float)Math.Sin(this.forwardDirection) + this.vBucketCoordinate.X,
                    this.vBucketCoordinate.Y - this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight,
                    20 * (float)Math.Cos(this.forwardDirection) + this.vBucketCoordinate.Z);

                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming,
                    vector2ArrayToDrawFirstCutLine, this.gpsGetInfo.CutlineColor, this.gpsGetInfo.camClass, this.gpsGetInfo.WidthPenCutlines);


                vector2ArrayToDrawFirstCutLine[0] = new Vector3(-20 * (float)Math.Sin(this.sideWaysDirection) + this.vBucketCoordinate.X,
                    this.vBucketCoordinate.Y - this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight,
                    -20 * (float)Math.Cos(this.sideWaysDirection) + this.vBucketCoordinate.Z);
                vector2ArrayToDrawFirstCutLine[1] = new Vector3(20 * (float)Math.Sin(this.sideWaysDirection) + this.vBucketCoordinate.X,
                    this.vBucketCoordinate.Y - this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight,
                    20 * (float)Math.Cos(this.sideWaysDirection) + this.vBucketCoordinate.Z);

                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming,
                    vector2ArrayToDrawFirstCutLine, this.gpsGetInfo.CutlineColor, this.gpsGetInfo.camClass, this.gpsGetInfo.WidthPenCutlines);
            }
            
            // This view has no arrow step; the machine or the cross is drawn last with the
            // map-view drawers.
            if (!drawCross)
            {
                this.drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming);
            }
            else
            {
                this.DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming,
                differenceBucketBoomBolt, dLeftBucketCoordinateIncoming,
                dRightBucketCoordinateIncoming);
            }
        }
    }
}
