using System;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics;
using TorlaLin.Enums;
using TorlaLin.HelpClasses;
using Microsoft.DirectX;
using ZalriVia.DrawingClasses.GPS_Classes;
using ZalriVia.Business.Kinematics;
using Matrix = ZalriVia.Sensor.MathLibrary.Matrix;

namespace ZalriVia.DrawingClasses
{

    /// <summary> GetBaugrubeInfoClass, builds the pit surface and calculates cut lines and depth against it </summary>
    public class GetBaugrubeInfoClass : GPS_ClassesInterface
    {
        /// <summary> Declaration ForwardDirection </summary>
        private double forwardDirection;

        /// <summary>GPSInformation readt ind fra GPSen lavet i GPSModtageren</summary>
        readonly GPS_GetInfoClass gpsGetInfo;

        /// <summary> SidewaysDirection </summary>
        private double sideWaysDirection;

        /// <summary> hovedmenus ID</summary>
        readonly MainMenuForm mainMenuForm;

        /// <summary> DrawExcavatorIn3D </summary>
        readonly TriangleExcavatorClass drawExcavatorIn3D;

        /// <summary> CamClass, camaras placeringer og vinkler </summary>
        public CameraVariablesClass camClass;

        /// <summary> screenBitmap, på denne tegnes der videre ovenpå </summary>
        readonly Bitmap ScreenBitmap;

        /// <summary> graphics, som alle grafiske tegninger er defineret ud fra </summary>
        readonly Graphics graphics;

        /// <summary> Xml info om trekanterne </summary>
        XML_Map_Info xmlMapInfo;

        /// <summary> DrawTriangles, strukturen for de trekanter der tegnes på skærmen, inden den rykkes til DirectX grafikkortet </summary>
        public DrawTriangles drawTriangles;

        /// <summary> Forskel i X retning fra kloen triangel til stridetrianglen </summary>
        public double fGradeX;

        /// <summary> Forskel i z retning fra kloen triangel til stridetrianglen </summary>
        public double fGradeZ;

        /// <summary> Struktur med trianglerne</summary>
        ReadXMLCalculationClass readXMLCaml;

        /// <summary>
        /// Den geometriske struktur af baugrubenstruct
        /// </summary>
        readonly BaugrubeClass baugrubeClass;

        /// <summary> TIN_file_calculations </summary>
        readonly TIN_file_calculations tinFileCalculations;

        /// <summary> Billedpunkter i xyz, efter offset til grafikkortets tastem </summary>
        readonly double[,] dSurfacePoins;

        /// <summary> bCutLineAndHeightSuccesfullyCalculated </summary>
        public bool bCutLineAndHeightSuccesfullyCalculated;

        /// <summary> PointArrayToReturn </summary>
        Point[] pointArrayToReurn;

        /// <summary> fLineSegments </summary>
        float[,] fLineSegments;

        /// <summary> fLineSegments_Left </summary>
        float[,] fLineSegments_Left;

        /// <summary> fLineSegments_Right </summary>
        float[,] fLineSegments_Right;

        /// <summary> fLineSegments_ExtraLength </summary>
        float[,] fLineSegments_ExtraLength;

        /// <summary> fGradeTotalGain </summary>
        public float fGradeTotalGain;

        /// <summary> fGradeTotalGainBucketView </summary>
        public float fGradeTotalGainBucketView;

        /// <summary> fDepth </summary>
        float fDepth;

        /// <summary> LVI_Exception </summary>
        public ProjectCalculationResultEnum LVI_Exception;

        /// <summary> iRowNumberOf_iFaces_of_P5_BT </summary>
        int iRowNumberOf_iFaces_of_P5_BT;

        /// <summary> Bucketcoordinate</summary>
        private dVector3 dBucketCoordinate;

        /// <summary> Bucketcoordinate, som er rigtig vend i koordinatsystemet i forhold til dBucketCoordinate</summary>
        private Vector3 vBucketCoordinate = new Vector3(0, 0, 0);

        /// <summary> matrix til udregning</summary>
        private Matrix mCentreOfSphere ;

        /// <summary> To Vectorer der skal tegnes  </summary>
        private readonly Vector3[] vToDraw = new Vector3[2];

        /// <summary> To punkter der skal tegnes</summary>
        private readonly Point[] baugrubeArrayToReturn = new Point[2];

        /// <summary> fWidth_of_T</summary>
        private float fWidth_of_T = 8.0f;

        /// <summary>trianglestfile der skal bruges til at lave udregningerne</summary>
        /// <param name="mainMenuFormIncoming">CurrentMenü.</param>
        /// <param name="drawImageClassIncoming">drawImageClassIncoming.</param>
        /// <param name="camClassIncoming">camClassIncoming.</param>
        /// <param name="gpsGetInfoIncoming">GPSInformation.</param>
        public GetBaugrubeInfoClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming,CameraVariablesClass camClassIncoming, GPS_GetInfoClass gpsGetInfoIncoming)
        {
            // The constructor's order matters. The pit settings are read and offset first, the
            // surface is built from them, and DrawTriangles wraps that surface. Only then can the
            // ground be drawn and the TIN calculator and the point table be made.
            gpsGetInfo = gpsGetInfoIncoming;
            mainMenuForm = mainMenuFormIncoming;
            camClass = camClassIncoming;
            drawExcavatorIn3D = new TriangleExcavatorClass(camClass, mainMenuForm, drawImageClassIncoming, gpsGetInfoIncoming.dProjectHeightAdjustment );
            // The bitmap is sized to the full screen resolution. The ground is drawn onto it once
            // in ReDrawGround and reused every frame, instead of redrawing all triangles each
            // time.
            ScreenBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            graphics = Graphics.FromImage(ScreenBitmap);
            baugrubeClass = this.mainMenuForm.zalriViaProjectSettingsIO.ReadBaugrubeStruct(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm);
            // The project offset is subtracted before SetUpXMLMap runs, so every surface point is
            // built in the same reduced coordinates as the bucket positions.
            baugrubeClass.WithDrawValueToSubtract(mainMenuForm.ValueToSubtractFromEverything);

            baugrubeArrayToReturn[0] = new Point();
            baugrubeArrayToReturn[1] = new Point();
            SetUpVariables();

            /*Der oprettes først XMLMap, xmlMap indeholder et array med overflader, og et array af faces, samt et array med punkter
            drawTriangles, er den struktur som de tegnes ud fra, og som de bagvedliggende udregninger er lavet i forhold til
            */
            try
            {
                // Any failure while building the surface is only written to the console. The
                // constructor then goes on and hands xmlMapInfo, in whatever state it is in, to
                // DrawTriangles.
                SetUpXMLMap();
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
            drawTriangles = new DrawTriangles(xmlMapInfo, camClass, mainMenuForm, (mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
            // The cached ground image needs drawTriangles, so it must come after line 154. It
            // comes before the first DrawIn3D call, which blits ScreenBitmap.
            ReDrawGround();
            // The TIN calculations get the unsorted triangle copy of surface 0. That copy is taken
            // in SetUpXMLMap after the neighbours are found.
            tinFileCalculations = new TIN_file_calculations(drawTriangles, drawTriangles.readXMLCalcClass, drawTriangles.xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels, drawTriangles.xmlMapInfo.surfaceArray[0]);
            // Each row holds one surface point, so the table has as many rows as the chosen
            // surface has points.
            dSurfacePoins = new double[drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length, 3];
            for (int u = 0; u < drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length; u++)
            {
                // Columns are stored as Z, X, Y, the same order used for the bucket, boom and tip
                // matrices in GetHeightFromBucketCoordinate. The intersection code reads all of
                // them in that one order, so swapping here would misplace every point.
                dSurfacePoins[u, 0] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[u].Z;
                dSurfacePoins[u, 1] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[u].X;
                dSurfacePoins[u, 2] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[u].Y;
            }
        }

        /// <summary>
        /// draws the excavator as a cross in 3d point of view (so where the point is the height of the point and the excavator more or less doesn't move
        /// </summary>
        /// <param name="heightOfBucket">Segment that is selected</param>
        /// <param name="graphics">the graphics area</param>
        /// <param name="differenceBucketBoomBolt">distance from boombolt to boom</param>
        /// <param name="dLeftBucketCoordinateIncoming">left side of bucket coordinate</param>
        /// <param name="dRightBucketCoordinateIncoming">right side of bucket coordinate</param>
        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics, differenceBucketBoomBolt,dLeftBucketCoordinateIncoming,dRightBucketCoordinateIncoming);
        }

        /// <summary>
        /// draws the excavator as a cross in 3d point of view (so where the point is the height of the point and the excavator more or less doesn't move
        /// </summary>
        /// <param name="heightOfBucket">Segment that is selected</param>
        /// <param name="graphics">the graphics area</param>
        /// <param name="differenceBucketBoomBolt">distance from boombolt to boom</param>
        /// <param name="dLeftBucketCoordinateIncoming">left side of bucket coordinate</param>
        /// <param name="dRightBucketCoordinateIncoming">right side of bucket coordinate</param>
        public void DrawExcavatorAsCrossMapView(HeightOfBucket heightOfBucket, Graphics graphics,dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming,dRightBucketCoordinateIncoming);
        }

        /// <summary>
        /// Get Bucket coordinate as point
        /// </summary>
        /// <param name="dBucketCoordinateIncoming">Bucket Coordinate</param>
        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            return drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }

        /// <summary>
        /// Sets the bucketcoordinate
        /// </summary>
        /// <param name="dBucketCoordinateIncoming">The bucket coordinate</param>
        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            // Only the float copy used for drawing is updated. dBucketCoordinate, used for the cut
            // lines, changes only in GetHeightFromBucketCoordinate.
            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
        }

        /// <summary>
        /// Declaration RecalculateColorTriangles
        /// </summary>
        public override void RecalculateColorTriangles()
        {
            // Recolours the existing triangles with the current gamma and difference scale. Call
            // it after either setting changes; the geometry and neighbours stay as they are.
            readXMLCaml.SetColorOfTriangle(
                ref xmlMapInfo.surfaceArray[0].zalriViaTriangels,
                mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
                mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));

        }

        /// <summary>
        /// Declaration SetFLengthToDivideIn
        /// </summary>
        /// <param name="fLengtIncoming">producerer mindst 10 målere hvor der kuttes på lang siden</param>
        private float SetFLengthToDivideIn(float fLengtIncoming)
        {
            float fLengtOut = 30.0f;
            int i = 1;
            while (fLengtOut > 10.0f)
            {
                fLengtOut = fLengtIncoming / i;
                i++;
            }
            return fLengtOut;
        }

        /// <summary>
        /// Sets up variables
        /// </summary>
        private void SetUpVariables()
        {
            // Both grades start at zero until a calculation sets them.
            fGradeX = 0;
            fGradeZ = 0;
        }

        /// <summary>
        /// Draws the machine when on 2D ground surface
        /// </summary>
        /// <param name="fMeterEqualsPixels">iMeterEqualsPixels</param>
        /// <param name="fBucketHeightToDiggingDepth">fBucketHeightToDiggingDepth</param>
        /// <param name="fCompassAngle">CompassAngle</param>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // The result holds the main segments first and the extra-length segments after them.
            // The extra part has X negated, so it points the opposite way along the cut line.
            pointArrayToReurn = new Point[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];
            for (int i = 0; i < fLineSegments.GetLength(0); i++) {
                // Metres are scaled to pixels and rounded. For example, at 25 px/m a value of 1.23
                // m gives 30.75, which rounds to 31.
                pointArrayToReurn[i].X = (int)Math.Round(fMeterEqualsPixels * fLineSegments[i, 0], 0);
                pointArrayToReurn[i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments[i, 1], 0);
            }
            for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
            {
                pointArrayToReurn[fLineSegments.GetLength(0)+i].X = -(int)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 0], 0);
                pointArrayToReurn[fLineSegments.GetLength(0)+i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 1], 0);
            }
            return pointArrayToReurn;
        }


        /// <summary>
        /// Gets fResultingHeight under arm att the height different that you get when getting under the tip of the bucket
        /// </summary>
        /// <param name="fSideWaysDiff">Distance between point and bucket</param>
        /// <param name="fHeightDiff">Height between point and bucket</param>
        /// <param name="fResultingHeight">Resulting height under arm att the height different that you get when getting under the tip of the bucket</param>
        /// <param name="dBucketCoordinateRight">The coordinate of the right side of the excavator </param>
        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight)
        {
            // Only the left side segments are searched for the point under the arm.
            // dBucketCoordinateRight is not used here.
            return MathLibrary.IfIntersectReturnIntersectionPoint(fLineSegments_Left, fSideWaysDiff, fHeightDiff, ref fResultingHeight, fDepth);
        }

        /// <summary>
        /// Draws the machine when on 2D ground surface
        /// </summary>
        /// <param name="fMeterEqualsPixels">iMeterEqualsPixels</param>
        /// <param name="fBucketHeightToDiggingDepth">fBucketHeightToDiggingDepth</param>
        /// <param name="fCompassAngle">CompassAngle</param>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // The left segments are walked in reverse, so the polyline runs from the far left end
            // to the bucket and then out to the right end as one continuous line.
            pointArrayToReurn = new Point[fLineSegments_Left.GetLength(0)+ fLineSegments_Right.GetLength(0)];
            for (int i = 0; i < fLineSegments_Left.GetLength(0); i++) {
                // Left X is negated here, and then every point is negated again at line 303. In
                // the end left points keep their sign and right points are flipped.
                pointArrayToReurn[i].X = -(int)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0],0);
                pointArrayToReurn[i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1],0);
            }
            for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
            {
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].X = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 0],0);
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 1],0);
            }
            for(int k = 0; k < pointArrayToReurn.Length; k++)
            {
                    pointArrayToReurn[k].X = -pointArrayToReurn[k].X;
            }

            return pointArrayToReurn;
        }


        /// <summary>
        /// Get Height From Bucket Coordinate
        /// </summary>
        /// <param name="dBucketCoordinateIncoming">Bucket Coordinate</param>
        /// <param name="dBoomParallelCoordinateIncoming">dBoomParallelCoordinateIncoming</param>
        /// <param name="fExtraLengthIncoming">extra lengt from point to the direction of the cutline</param>
        /// <param name="fBackWardsLengthZalriViaGPS">Backwards length</param>
        /// <param name="fBucketLeftSideLength">Left side length of the bucket</param>
        /// <param name="fBucketRightSideLength">Right side length of the bucket</param>
        /// <param name="dLeftBucketTipIncoming">Left tip of the bucket</param>
        /// <param name="dRightBucketTipIncoming">Right tip of the bucket</param>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            // The cut width is twice the larger absolute side length, so the bucket's wider side
            // sets it. For example, left 0.6 and right -0.7 give 1.4.
            if (Math.Abs(fBucketRightSideLength) > Math.Abs(fBucketLeftSideLength)) fWidth_of_T = Math.Abs( fBucketRightSideLength*2.0f);
            else fWidth_of_T = Math.Abs(fBucketLeftSideLength*2.0f);
            dBucketCoordinate.X = dBucketCoordinateIncoming.X;
            dBucketCoordinate.Y = dBucketCoordinateIncoming.Y;
            dBucketCoordinate.Z = dBucketCoordinateIncoming.Z;
            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
            
            // All matrices are column vectors in Z, X, Y order, to match dSurfacePoins.
            Matrix mBoomPivotPoint = new Matrix(new double[] { dBoomParallelCoordinateIncoming.Z, dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y},1);
            mBoomPivotPoint.Transpose();
            Matrix mBucketCoordinate = new Matrix(new double[] { dBucketCoordinate.Z, dBucketCoordinate.X, dBucketCoordinate.Y },1);
            mBucketCoordinate.Transpose();

            // Forward is the horizontal direction from the boom point to the bucket, with north as
            // Z and east as X. Sideways is the direction from the left tip to the right tip.
            // DrawIn3D uses both to place the cut lines.
            forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming,dBucketCoordinate);
            sideWaysDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);
            if (UsefulBoolMethods.DemoOr2DMode(this.mainMenuForm.SelectedMode))
            {
                // In demo or 2D mode there is no GPS sphere centre, so a point 0.2 back along Z
                // from the boom point is used instead.
                mCentreOfSphere = new Matrix(new double[] { dBoomParallelCoordinateIncoming.Z-0.2, dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y }, 1);
                mCentreOfSphere.Transpose();
            }
            else
            {
                mCentreOfSphere = new Matrix(new double[] { mainMenuForm.gpsInformation.CentreOfSphere.X, mainMenuForm.gpsInformation.CentreOfSphere.Y, mainMenuForm.gpsInformation.CentreOfSphere.Z }, 1);
                mCentreOfSphere.Transpose();
            }

            Matrix mLeftBucket = new Matrix(new double[] { dLeftBucketTipIncoming.Z, dLeftBucketTipIncoming.X, dLeftBucketTipIncoming.Y }, 1);
            mLeftBucket.Transpose();
            Matrix mRightBucket = new Matrix(new double[] { dRightBucketTipIncoming.Z, dRightBucketTipIncoming.X, dRightBucketTipIncoming.Y }, 1);
            mRightBucket.Transpose();
            // This is the only place the segment arrays, grades, depth, triangle row and
            // LVI_Exception are set. The draw methods and the point array methods read whatever
            // the last call left in them.
            bCutLineAndHeightSuccesfullyCalculated = tinFileCalculations.LinesOfVerticalIntersection(mCentreOfSphere, fWidth_of_T, fExtraLengthIncoming, mBoomPivotPoint, mBucketCoordinate, dSurfacePoins, drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFaces, drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFacesNeighbours, out fLineSegments, out fLineSegments_Left, out fLineSegments_Right,out fLineSegments_ExtraLength, out fGradeTotalGain, out fGradeTotalGainBucketView, out fDepth, out iRowNumberOf_iFaces_of_P5_BT, out LVI_Exception, mLeftBucket, mRightBucket);

            // The calculation returns angles. Taking the tangent turns them into gradients (rise
            // over run): for example 0.1 rad gives about 0.1003.
            fGradeTotalGainBucketView = (float)Math.Tan((double)(fGradeTotalGainBucketView));
            fGradeTotalGain = (float)(Math.Tan((double)(fGradeTotalGain)));
            // When the calculation fails this returns 0, which is also a valid depth. Callers must
            // check bCutLineAndHeightSuccesfullyCalculated to tell the two apart.
            if (bCutLineAndHeightSuccesfullyCalculated) return fDepth;
            else return 0.0f;
        }

        /// <summary>
        /// Disposes objects in this class
        /// </summary>
        public override void Dispose()
        {
            // camClass was passed in by the caller but is disposed here too, so it must not be
            // used after this object is disposed.
            if (drawExcavatorIn3D != null)
            {
                drawExcavatorIn3D.Dispose();
            }
            if (camClass != null)
            {
                camClass.Dispose();
            }
            if (ScreenBitmap != null)
            {
                ScreenBitmap.Dispose();
            }
            if (xmlMapInfo != null)
            {
                xmlMapInfo.Dispose();
            }
            if (graphics != null)
            {
                graphics.Dispose();
            }
            if (drawTriangles != null)
            {
                drawTriangles.Dispose();
            }
        }

        /// <summary>
        /// Sets up the XML map on two levels, the bottom of the plot and the ground surface
        /// </summary>
        private void SetUpXMLMap()
        {
            // PitGrade is turned from degrees to radians in place on the shared settings object,
            // so this method must run only once per baugrubeClass. For example, 45 degrees becomes
            // about 0.785.
            baugrubeClass.PitGrade = baugrubeClass.PitGrade * (float)(Math.PI/180); //ToRadians
            xmlMapInfo = new XML_Map_Info();
            xmlMapInfo.surfaceArray = new Surfaces[1];
            for (int i = 0; i < xmlMapInfo.surfaceArray.Length; i++)
            {
                xmlMapInfo.surfaceArray[i] = new Surfaces();
            }
            var toAddZalriViaTriangle = new HelpFullClasses.ToAddZalriViaTriangle();
            var ToAddCoordinate = new HelpFullClasses.ToAddCoordinate();
            // The outline corners are added as the first points, so the first ring of extensions
            // can link back to them by index.
            Vector3[] vLocalCopies = new Vector3[baugrubeClass.Coordinates.Count];
            for (int i = 0; i < baugrubeClass.Coordinates.Count; i++)
            {
                ToAddCoordinate.Add(baugrubeClass.Coordinates[i].GetVector3());
                vLocalCopies[i] = baugrubeClass.Coordinates[i].GetVector3();
            }
            // Fills the pit floor inside the outline before any rings are added around it.
            MathLibrary.CreateSurfaceFromCircumference(ref toAddZalriViaTriangle, ref ToAddCoordinate, vLocalCopies);
            // Rings are added from the inside out: the safety margin at floor height, the top of
            // the slope, then the top extension. Each ring links to the one added just before it,
            // so this order must not change.
            AddLineExtensions(toAddZalriViaTriangle, ToAddCoordinate, vLocalCopies, baugrubeClass.SafetyMargin, 0);
            // The slope's horizontal run is height divided by tan(grade). For example, height 3 at
            // 45 degrees gives a run of 3; with a margin of 1 the top ring sits 4 out from the
            // outline.
            float safeMarginToPit = baugrubeClass.SafetyMargin + (float)(baugrubeClass.PitHeight / Math.Tan(baugrubeClass.PitGrade));
            // The slope-top ring and the extension ring are both raised by PitHeight, so the
            // extension stays flat at ground level.
            AddLineExtensions(toAddZalriViaTriangle, ToAddCoordinate, vLocalCopies, safeMarginToPit, System.Convert.ToSingle(baugrubeClass.PitHeight));
            AddLineExtensions(toAddZalriViaTriangle, ToAddCoordinate, vLocalCopies, safeMarginToPit + baugrubeClass.TopExtension, System.Convert.ToSingle(baugrubeClass.PitHeight));

            xmlMapInfo.surfaceArray[0].vPointsArray = ToAddCoordinate.GetArray();
            xmlMapInfo.surfaceArray[0].zalriViaTriangels = toAddZalriViaTriangle.GetArray();
            // Duplicates are removed before sorting, normals, colouring and neighbour search, so
            // those steps only see the final triangle set.
            ReadXMLFromFile.RemoveTriangleDuplicates(ref xmlMapInfo.surfaceArray[0]);
            readXMLCaml = new ReadXMLCalculationClass();
            readXMLCaml.SortTrianglesClockwise(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.CalculateNormalOfTriangle(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.CalculateAngleOfNormalOfTriangleVLightDirection(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.SetBarryCenter(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);

            readXMLCaml.SetColorOfTriangle(
            ref xmlMapInfo.surfaceArray[0].zalriViaTriangels, mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
            mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
            // Face numbers must be set before FindTriangleNeighbours, which links triangles
            // through them.
            readXMLCaml.SetNumberInSurfaceFaces(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.FindTriangleNeighbours(ref xmlMapInfo.surfaceArray[0], ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            // This copy keeps the triangle order as it stands after the neighbour search, and it
            // is what TIN_file_calculations receives.
            xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels = new ZalriViaTriangle[xmlMapInfo.surfaceArray[0].zalriViaTriangels.Length];
            for (int i = 0; i < xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels.Length; i++)
            {
                xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels[i] = xmlMapInfo.surfaceArray[0].zalriViaTriangels[i];
            }
            if (UsefulBoolMethods.DemoOr2DMode(this.mainMenuForm.SelectedMode))
            {
                // The demo start is the middle point of the array, 4 units above it in Y. For
                // example, 9 points give index 5 (4.5 rounds to even, 4; 4.5 with default rounding
                // gives 4), so the point nearest the middle is used.
                var iCentreToUse = (int)Math.Round((xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2.0));
                mainMenuForm.gpsInformation.DemoModeToAdd = new dVector3(xmlMapInfo.surfaceArray[0].vPointsArray[iCentreToUse].X,
                    xmlMapInfo.surfaceArray[0].vPointsArray[iCentreToUse].Y+4, xmlMapInfo.surfaceArray[0].vPointsArray[iCentreToUse].Z);
            }
        }

        /// <summary>
        /// Adds coordinates with variable sidemargins
        /// </summary>
        /// <param name="toAddZalriViaTriangle">All triangles added to the pit</param>
        /// <param name="toAddCoordinate">All coordinates added to the pit</param>
        /// <param name="vLocalCopies">Vectors inside the segment plot that should have triangles on the surface</param>
        /// <param name="sideMargin">Sidemargin that the surface should be extended with</param>
        /// <param name="heightChange">Height added to the extended coordinates</param>
        private void AddLineExtensions(HelpFullClasses.ToAddZalriViaTriangle toAddZalriViaTriangle, HelpFullClasses.ToAddCoordinate toAddCoordinate, Vector3[] vLocalCopies, float sideMargin, float heightChange)
        {
            ZalriViaTriangle zalriViaTriangle = new ZalriViaTriangle();
            // Returns one corner per outline point, moved out by sideMargin. The ring therefore
            // has the same count as vLocalCopies.
            Vector3[] vAdditionalCornersOutside = MathLibrary.GetLineExtensionDirectionVectors(vLocalCopies, sideMargin);
            // This is the index of the previous ring's first point. It is found before the new
            // corners are added, and it assumes the previous ring has the same number of points as
            // this one.
            int ipreviousNumberAdded = toAddCoordinate.iNumberAdded - vAdditionalCornersOutside.Length;
            for (int k = 0; k < vAdditionalCornersOutside.Length; k++)
            {
                // Y is the vertical axis, so heightChange lifts the whole ring.
                vAdditionalCornersOutside[k].Y += heightChange;
                toAddCoordinate.Add(vAdditionalCornersOutside[k]);
            }
            for (int k = 0; k < vAdditionalCornersOutside.Length; k++)
            {

                // The last corner wraps around to the first point of each ring to close the band.
                // For example, with 4 corners and previous ring starting at 0, k = 3 gives
                // triangles (3, 7, 4) and (3, 4, 0).
                if(k==vAdditionalCornersOutside.Length-1)
                {
                    zalriViaTriangle.Number_First_Point = ipreviousNumberAdded + k; zalriViaTriangle.Number_Second_Point = ipreviousNumberAdded + k + vAdditionalCornersOutside.Length;
                    zalriViaTriangle.Number_Third_Point = ipreviousNumberAdded + k + 1;
                    toAddZalriViaTriangle.Add(zalriViaTriangle);
                    zalriViaTriangle.Number_First_Point = ipreviousNumberAdded + k; zalriViaTriangle.Number_Second_Point = ipreviousNumberAdded + k + 1;
                    zalriViaTriangle.Number_Third_Point = ipreviousNumberAdded + k - vAdditionalCornersOutside.Length + 1;
                    toAddZalriViaTriangle.Add(zalriViaTriangle);
                }
                else
                {
                    // Each side between the old and new ring becomes two triangles. With 4 corners
                    // and start 0, k = 0 gives (0, 4, 5) and (0, 1, 5).
                    zalriViaTriangle.Number_First_Point = ipreviousNumberAdded + k; zalriViaTriangle.Number_Second_Point = ipreviousNumberAdded + k + vAdditionalCornersOutside.Length;
                    zalriViaTriangle.Number_Third_Point = ipreviousNumberAdded + k + vAdditionalCornersOutside.Length + 1;
                    toAddZalriViaTriangle.Add(zalriViaTriangle);
                    zalriViaTriangle.Number_First_Point = ipreviousNumberAdded + k; zalriViaTriangle.Number_Second_Point = ipreviousNumberAdded + k + 1;
                    zalriViaTriangle.Number_Third_Point = ipreviousNumberAdded + k + vAdditionalCornersOutside.Length + 1;
                    toAddZalriViaTriangle.Add(zalriViaTriangle);
                }
                

            }
        }

        /// <summary>
        /// Redraws the ground image, so that we don't need to draw multiple times
        /// </summary>
        public override void ReDrawGround()
        {
            // The ground is cleared and redrawn onto the cached bitmap. After that, background
            // maps, stored points, the height point and benchmarks are layered on top in that
            // order.
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);
            drawTriangles.DrawGround(graphics, true, gpsGetInfo);
            for (int j = 0; j < mainMenuForm.zalriViaBackGroundMapStruct.Length; j++)
            {
                drawTriangles.DrawBackGroundmapStruct(graphics, mainMenuForm.zalriViaBackGroundMapStruct[j], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            RedrawPointsStored();
            // iBackMapPoint and jBackMapPoint must point to an existing background map and vector
            // whenever bShowHeightPoint is set.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint) drawTriangles.drawPoint(graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawTriangles.ZalriViaWhiteBrush);
            if (gpsGetInfo.ShouldBencharksBeDrawn) { gpsGetInfo.DrawBenchmarks(graphics); }

        }


        /// <summary>
        /// Redraws the ground image, so that we don't need to draw multiple times
        /// </summary>
        public void ReDrawGroundMapView()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);
            drawTriangles.DrawGroundMapView(graphics, true, gpsGetInfo);
            for (int j = 0; j < mainMenuForm.zalriViaBackGroundMapStruct.Length; j++) drawTriangles.DrawBackGroundmapStructMapView(graphics, mainMenuForm.zalriViaBackGroundMapStruct[j], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            RedrawPointsStoredMapView();
            if (gpsGetInfo.drawImageClass.bShowHeightPoint) drawTriangles.drawPointMapView(graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawTriangles.ZalriViaWhiteBrush);
            if (gpsGetInfo.ShouldBencharksBeDrawn) { gpsGetInfo.DrawBenchmarksMapView(graphics); }
            if (gpsGetInfo.DrawTextDXF) { gpsGetInfo.DrawTextInPlans(graphics); }
        }
        /// <summary>
        /// Redraws points stored, so that we don't draw them multiple times
        /// </summary>
        public override void RedrawPointsStored()
        {
            if (gpsGetInfo.bShowStoredPoints) mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
        }

        /// <summary>
        /// Redraws points stored, so that we don't draw them multiple times
        /// </summary>
        public void RedrawPointsStoredMapView()
        {
            if (gpsGetInfo.bShowStoredPoints) mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
        }

        /// <summary>
        /// Draw machine in 3d as 2 triangles(the clock and the digging arm)
        /// </summary>
        /// <param name="graphicsIncoming">The screen of the application</param>
        /// <param name="heightOfBucketEnum">The setting is that points that are on the digging arm triangle are set as truth always draw</param>
        /// <param name="differenceBucketBoomBolt">The difference between the boom bolt in x,y and z</param>
        /// <param name="dLeftBucketCoordinateIncoming">left bucket coordinates in x,y,z</param>
        /// <param name="dRightBucketCoordinateIncoming">right bucket coordinates in x,y,z</param>
        /// <param name="drawCross">Determine whether the cross is drawn or the machine is supposed to be drawn as a 3d model (with all 4 triangles)</param>
        public override void DrawIn3D(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            // The cached ground goes down first, so everything drawn after it lies on top.
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            // The triangle under the bucket is highlighted only when the last calculation ended
            // with EXIT_NOT_SET.
            if (LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET)
            {
                if (!drawCross) drawTriangles.DrawSingleTriangle(iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming, dSurfacePoins, heightOfBucketEnum);
            }
            // The segment arrays are only filled by a successful calculation, so the cut lines are
            // drawn only when the flag is set.
            if (bCutLineAndHeightSuccesfullyCalculated && gpsGetInfo.DrawCutlines)
            {
                Vector3[] pointsToBeDrawn;
                pointsToBeDrawn = new Vector3[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];
                for (int i = 0; i < fLineSegments.GetLength(0); i++)
                {
                    // Distances along the line become world positions: sin gives X and cos gives Z
                    // (north is Z). Main segments are placed backward with a minus sign, while
                    // extra-length segments at line 563 go forward. Column 1 is the drop below the
                    // bucket, so it is subtracted from Y.
                    pointsToBeDrawn[i] = new Vector3((float)(-fLineSegments[i, 0] * Math.Sin(forwardDirection) + dBucketCoordinate.X), (float)(dBucketCoordinate.Y - fLineSegments[i, 1]), (float)(-fLineSegments[i, 0] * Math.Cos(forwardDirection) + dBucketCoordinate.Z));
                }
                for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                {
                    pointsToBeDrawn[i+ fLineSegments.GetLength(0)] = new Vector3((float)(fLineSegments_ExtraLength[i, 0] * Math.Sin(forwardDirection) + dBucketCoordinate.X), (float)(dBucketCoordinate.Y - fLineSegments_ExtraLength[i, 1]), (float)(fLineSegments_ExtraLength[i, 0] * Math.Cos(forwardDirection) + dBucketCoordinate.Z));
                }
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, pointsToBeDrawn, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                pointsToBeDrawn = new Vector3[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];
                for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
                {
                    // The left side is reversed and the right side is negated, which gives one
                    // continuous line across the bucket.
                    pointsToBeDrawn[i] = new Vector3((float)(fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * Math.Sin(sideWaysDirection) + dBucketCoordinate.X), (float)(dBucketCoordinate.Y - fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1]), (float)(fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * Math.Cos(sideWaysDirection) + dBucketCoordinate.Z));
                }
                for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
                {
                    pointsToBeDrawn[i + fLineSegments_Left.GetLength(0)] = new Vector3((float)(-fLineSegments_Right[i, 0] * Math.Sin(sideWaysDirection) + dBucketCoordinate.X), (float)(dBucketCoordinate.Y - fLineSegments_Right[i, 1]), (float)(-fLineSegments_Right[i, 0] * Math.Cos(sideWaysDirection) + dBucketCoordinate.Z));
                }
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, pointsToBeDrawn, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }
            if (gpsGetInfo.DrawArrow && bCutLineAndHeightSuccesfullyCalculated)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawArrow(vBucketCoordinate,fDepth,graphicsIncoming,gpsGetInfo.ArrowBrush,camClass, gpsGetInfo.ArrowPen);
            }
            
            if (gpsGetInfo.bMeasureAgainstString)
            {
                Vector3 vTemp = gpsGetInfo.vVectorToUseToDrawDistToLine;
                // vTemp is the string point lifted to bucket height. The first line is its
                // vertical leg and the second its horizontal leg to the bucket.
                vTemp.Y = vBucketCoordinate.Y;
                vToDraw[0] = vTemp;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2.0f);
                vToDraw[0] = vTemp;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2.0f);
                // The distance is horizontal only (XZ), and the height difference is bucket Y
                // minus string point Y.
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw,Color.Blue, gpsGetInfo.camClass, 1f);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }
            
            // Either the full machine or the cross is drawn last, so it stays above the cut lines
            // and the measurement lines.
            if (!drawCross) drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            else DrawExcavatorAsCross(heightOfBucketEnum,graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        
        /// <summary>
        /// Draw machine in 3d as 2 triangles(the clock and the digging arm)
        /// </summary>
        /// <param name="graphicsIncoming">The screen of the application</param>
        /// <param name="heightOfBucketEnum">The setting is that points that are on the digging arm triangle are set as truth always draw</param>
        /// <param name="differenceBucketBoomBolt">The difference between the boom bolt in x,y and z</param>
        /// <param name="dLeftBucketCoordinateIncoming">left bucket coordinates in x,y,z</param>
        /// <param name="dRightBucketCoordinateIncoming">right bucket coordinates in x,y,z</param>
        /// <param name="drawCross">Determine whether the cross is drawn or the machine is supposed to be drawn as a 3d model (with all 4 triangles)</param>
        public void DrawIn3DMapView(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            // Same layering as DrawIn3D but with map view drawing calls. There is no depth arrow
            // in this view.
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            if (LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET)
            {
                if (!drawCross) drawTriangles.DrawSingleTriangle(iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming, dSurfacePoins, heightOfBucketEnum);
            }
            if (bCutLineAndHeightSuccesfullyCalculated && gpsGetInfo.DrawCutlines)
            {
                Vector3[] pointsToBeDrawn;
                pointsToBeDrawn = new Vector3[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];
                for (int i = 0; i < fLineSegments.GetLength(0); i++)
                {
                    pointsToBeDrawn[i] = new Vector3((float)(-fLineSegments[i, 0] * Math.Sin(forwardDirection) + dBucketCoordinate.X), (float)(dBucketCoordinate.Y - fLineSegments[i, 1]), (float)(-fLineSegments[i, 0] * Math.Cos(forwardDirection) + dBucketCoordinate.Z));
                }
                for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                {
                    pointsToBeDrawn[i + fLineSegments.GetLength(0)] = new Vector3((float)(fLineSegments_ExtraLength[i, 0] * Math.Sin(forwardDirection) + dBucketCoordinate.X), (float)(dBucketCoordinate.Y - fLineSegments_ExtraLength[i, 1]), (float)(fLineSegments_ExtraLength[i, 0] * Math.Cos(forwardDirection) + dBucketCoordinate.Z));
                }
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, pointsToBeDrawn, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                pointsToBeDrawn = new Vector3[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];
                for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
                {
                    pointsToBeDrawn[i] = new Vector3((float)(fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * Math.Sin(sideWaysDirection) + dBucketCoordinate.X), (float)(dBucketCoordinate.Y - fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1]), (float)(fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * Math.Cos(sideWaysDirection) + dBucketCoordinate.Z));
                }
                for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
                {
                    pointsToBeDrawn[i + fLineSegments_Left.GetLength(0)] = new Vector3((float)(-fLineSegments_Right[i, 0] * Math.Sin(sideWaysDirection) + dBucketCoordinate.X), (float)(dBucketCoordinate.Y - fLineSegments_Right[i, 1]), (float)(-fLineSegments_Right[i, 0] * Math.Cos(sideWaysDirection) + dBucketCoordinate.Z));
                }
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, pointsToBeDrawn, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }
     
            if (gpsGetInfo.bMeasureAgainstString)
            {
                Vector3 vTemp = gpsGetInfo.vVectorToUseToDrawDistToLine;
                vTemp.Y = vBucketCoordinate.Y;
                vToDraw[0] = vTemp;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2.0f);
                vToDraw[0] = vTemp;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2.0f);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }
            if(gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, Color.Blue, gpsGetInfo.camClass, 1f);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }
            
            if (!drawCross) drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming); else DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }
    }
}
