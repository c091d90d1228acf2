/*
 * Builds a trench surface from the project's profile settings and uses it to work out and draw the
 * digging depth under an excavator bucket. The constructor reads the profile and derives its grade
 * and direction. It then meshes a strip of triangles along the profile, tilts and turns the strip
 * into place, and hands it to DrawTriangles for rendering and to TIN_file_calculations for height
 * queries. GetHeightFromBucketCoordinate runs the vertical intersection and stores cut-line
 * segments, depth and the face under the bucket in fields, which the point-array and draw methods
 * read afterwards. Ground, background maps and stored points are painted into a cached screen
 * bitmap, and each 3D or map-view draw copies that bitmap before adding live overlays.
 */
using System;
using System.Drawing;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using TorlaLin.Structs;
using Microsoft.DirectX;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses.GPS_Classes;
using ZalriVia.DrawingClasses.HelpFullClasses;
using Matrix = ZalriVia.Sensor.MathLibrary.Matrix;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Implements GPS_ClassesInterface over a surface generated from ProfileStruct settings; most
    /// per-frame state lives in fields written by GetHeightFromBucketCoordinate and read by the
    /// drawing and point-array methods.
    /// </summary>
    public class GetProfileInfoClass : GPS_ClassesInterface
    {
        #region private and public vars

        /// <summary>
        /// Reusable two-point buffer; DrawIn3D and DrawIn3DMapView overwrite both entries before
        /// each line they draw, so nothing carries over from one line to the next.
        /// </summary>
        private Vector3[]
            vToDraw =
                new Vector3[2]; //holds two points that then later is drawn with graph.drawLine method, the points is set in another class


        private readonly Point[] trenchArrayToReturn = new Point[2];
        private MainMenuForm mainMenuForm;
        private TriangleExcavatorClass drawExcavatorIn3D;
        /// <summary>
        /// Dispose disposes this camera object even though it comes in through the constructor, so
        /// it must not be used elsewhere once this instance is disposed.
        /// </summary>
        public CameraVariablesClass camClass;

        /// <summary>
        /// Single-precision copy of the latest bucket position, written by SetBucketCoordinate and
        /// GetHeightFromBucketCoordinate; the overlays use it as the lift height and end point of
        /// their lines.
        /// </summary>
        private Vector3 vBucketCoordinate = new Vector3(0, 0, 0);
        /// <summary>
        /// Off-screen image at screen resolution holding ground, background maps and stored points;
        /// the redraw methods paint it and the draw methods copy it to their target at 0,0 on each
        /// call.
        /// </summary>
        private Bitmap ScreenBitmap;
        /// <summary>
        /// Bound to ScreenBitmap, so every drawing call that receives this Graphics paints into the
        /// cached image rather than onto the screen.
        /// </summary>
        private Graphics graphics;

        private XML_Map_Info xmlMapInfo;
        public DrawTriangles drawTriangles;
        /// <summary>
        /// Full cut width across the bucket; the starting 8 holds only until
        /// GetHeightFromBucketCoordinate replaces it with twice the larger bucket side length.
        /// </summary>
        private float fWidth_of_T = 8;
        /// <summary>
        /// Set once in SetUpVariables as Grade times the sine of Direction; fGradeZ below uses the
        /// cosine.
        /// </summary>
        public double fGradeX; //provided the machine gradeometers has no gradeY
        private ReadXMLCalculationClass readXMLCaml;
        public double fGradeZ; //provided the machine gradeometers has no gradeZ
        private ProfileStruct profileStruct;

        private TIN_file_calculations tinFileCalculations;
        /// <summary>
        /// One row per surface point in Z, X, Y order of the stored Vector3, which undoes the (Y,
        /// Z, X) swap applied when the mesh was placed, so the rows read as profile X, Y, Z; the
        /// bucket matrices are packed in the same Z, X, Y order.
        /// </summary>
        private double[,] dSurfacePoins;
        /// <summary>
        /// Horizontal headings from the last height query, fed to sine and cosine when the cut-line
        /// offsets are turned back into world points.
        /// </summary>
        private double forwardDirection;
        private double sideWaysDirection;
        public bool bCutLineAndHeightSuccesfullyCalculated;

        /// <summary>
        /// a set of points to be drawn in the graphical user interface
        /// </summary>
        private Point[] pointArrayToReurn;

        /// <summary>
        /// Filled by LinesOfVerticalIntersection; each row holds a horizontal offset in column 0
        /// and a depth below the bucket in column 1, since DrawIn3D subtracts column 1 from the
        /// bucket height. They stay null until the first height query.
        /// </summary>
        private float[,] fLineSegments,
            fLineSegments_Left,
            fLineSegments_Right,
            fLineSegments_ExtraLength;

        /// <summary>
        /// GradeVariables.
        /// 
        /// //Getting the grade Variables
        /// </summary>
        public float fGradeTotalGain, fGradeTotalGainBucketView; //Has to be positive otherwise error in calculation

        /// <summary>
        /// Sphere centre handed to the intersection, rebuilt on every height query from the boom
        /// point in demo or 2D mode and from the GPS centre otherwise.
        /// </summary>
        private Matrix mCentreOfSphere;

        /// <summary>
        /// Depth from the last intersection; GetHeightFromBucketCoordinate returns it only when the
        /// calculation succeeded.
        /// </summary>
        private float fDepth;


        /// <summary>
        /// Result code of the last intersection; the 3D views highlight the triangle under the
        /// bucket only while it equals EXIT_NOT_SET.
        /// </summary>
        public ProjectCalculationResultEnum LVI_Exception;

        private int iPreviousFace;

        /// <summary>
        /// Row of the face under the bucket, set by the intersection and passed to
        /// DrawSingleTriangle.
        /// </summary>
        private int iRowNumberOf_iFaces_of_P5_BT;

        private dVector3 dBucketCoordinate;
        private GPS_GetInfoClass gpsGetInfo;

        #endregion


        /// <summary>
        ///     Class that holds methods for drawing stuff in plan and 3d mode
        /// </summary>
        /// <param name="mainMenuFormIncoming">
        ///     The main menu Form of the zalrivia program
        /// </param>
        /// <param name="drawImageClassIncoming">
        ///     Instance of class that handles the drawing of the image on screen
        /// </param>
        /// <param name="camClassIncoming">
        ///     Instance of class that handles movement, vanishing point calculations, etc.
        /// </param>
        /// <param name="gpsGetInfoIncoming">
        ///     Instance of class holding the gps information and drawing settings
        /// </param>
        public GetProfileInfoClass(
            MainMenuForm mainMenuFormIncoming,
            DrawImageClass drawImageClassIncoming,
            CameraVariablesClass camClassIncoming,
            GPS_GetInfoClass gpsGetInfoIncoming
        )
        {
            gpsGetInfo = gpsGetInfoIncoming;
            mainMenuForm = mainMenuFormIncoming;
            camClass = camClassIncoming;
            // The machine drawer gets the project height adjustment from gpsGetInfo and draws the
            // machine or the cross in both views.
            drawExcavatorIn3D = new TriangleExcavatorClass(camClass, mainMenuForm, drawImageClassIncoming,
                gpsGetInfoIncoming.dProjectHeightAdjustment);

            // Sized to the full screen resolution because the draw methods copy the whole bitmap
            // to the target at the origin.
            ScreenBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width,
                mainMenuForm.ComputerScreenResolution.Height);
            graphics = Graphics.FromImage(ScreenBitmap);
            profileStruct =
                mainMenuForm.zalriViaProjectSettingsIO.ReadProfileStruct(
                    mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            profileStruct = MathLibrary.RecalculateProfileStartAndEndPoint(profileStruct);
            // Forcing the extra end length to zero makes SetUpXMLMap's start offset and added
            // length both zero, so the mesh spans exactly the profile length.
            profileStruct.fMetersToAddEachEnd = 0;
            // Both ends move into the reduced coordinate frame before SetUpXMLMap places the mesh
            // at FirstPoint; grade and direction depend only on the difference between the ends
            // and are unaffected.
            profileStruct.FirstPoint =
                dVector3.Subtract(profileStruct.FirstPoint, mainMenuForm.ValueToSubtractFromEverything);
            profileStruct.SecondCoordinate =
                dVector3.Subtract(profileStruct.SecondCoordinate, mainMenuForm.ValueToSubtractFromEverything);

            trenchArrayToReturn[0] = new Point();
            trenchArrayToReturn[1] = new Point();
            // Must run before SetUpXMLMap, which tilts and turns the mesh with the Grade and
            // Direction set here. Both methods convert profileStruct values in place, so running
            // either again would convert the same values a second time.
            SetUpVariables();
            //Setup map
            try
            {
                // Any exception is printed to the console and swallowed, so construction goes on
                // to DrawTriangles with whatever xmlMapInfo holds at that point.
                SetUpXMLMap();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }

            drawTriangles = new DrawTriangles(xmlMapInfo, camClass, mainMenuForm,
                mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            // Paints the cached bitmap once now; this needs drawTriangles, so it cannot move above
            // the previous step.
            ReDrawGround();


            // The height calculation uses surface 0, the only surface SetUpXMLMap creates, with
            // its triangles in the order saved before any later sorting.
            tinFileCalculations = new TIN_file_calculations(
                drawTriangles,
                drawTriangles.readXMLCalcClass,
                drawTriangles.xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels,
                drawTriangles.xmlMapInfo.surfaceArray[0]);

            // Copies the points of the surface in use into plain rows for the intersection code.
            dSurfacePoins = new double[
                drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length, 3];
            for (var i = 0;
                i < drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length;
                i++)
            {
                // Column order Z, X, Y maps each stored point back to profile X, Y, Z; the bucket
                // matrices in GetHeightFromBucketCoordinate are packed the same way.
                dSurfacePoins[i, 0] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Z;
                dSurfacePoins[i, 1] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].X;
                dSurfacePoins[i, 2] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Y;
            }
        }

        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, Graphics graphics,
            dVector3 differenceBucketBoomBolt,
            dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics, differenceBucketBoomBolt,
                dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        public void DrawExcavatorAsCrossMapView(HeightOfBucket heightOfBucket, Graphics graphics,
            dVector3 differenceBucketBoomBolt,
            dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucket, graphics, differenceBucketBoomBolt,
                dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }


        /// <summary>
        /// Reads the height on the left cut line at a sideways and height offset, using
        /// fLineSegments_Left and fDepth from the last GetHeightFromBucketCoordinate call, so that
        /// call must have run first.
        /// </summary>
        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight,
            dVector3 dBucketCoordinateRight)
        {
            return MathLibrary.IfIntersectReturnIntersectionPoint(fLineSegments_Left, fSideWaysDiff, fHeightDiff,
                ref fResultingHeight, fDepth);
        }


        /// <summary>
        /// Updates only the float copy used by the overlays; the double copy, headings and cut
        /// lines stay as the last height query left them.
        /// </summary>
        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            vBucketCoordinate.Z = (float) dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float) dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float) dBucketCoordinateIncoming.Y;
        }

        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            var point = drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
            return point;
        }

        #region Common methods

        /// <summary>
        ///     Sets up the xml_file_map from prewritten variables
        /// </summary>
        private void SetUpXMLMap()
        {
            // Converts the wall angle from degrees to radians in place, for example 45 to about
            // 0.785.
            profileStruct.WallGrade = profileStruct.WallGrade * ((float) Math.PI / 180);
            xmlMapInfo = new XML_Map_Info();
            xmlMapInfo.surfaceArray = new Surfaces[1];
            for (var i = 0; i < xmlMapInfo.surfaceArray.Length; i++)
            {
                xmlMapInfo.surfaceArray[i] = new Surfaces();
            }

            // For two points the length is the 3D distance between the ends; the grade tilt below
            // is a rotation, which keeps length, so the tilted mesh ends at the second point's
            // height. Point, direction and grade uses a fixed 100.
            float fLength = 0;
            switch (profileStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    fLength = (float) dVector3.Subtract(profileStruct.FirstPoint, profileStruct.SecondCoordinate)
                        .Length();
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    fLength = 100;
                    break;
            }

            float fHeightTotal = 0;
            fLength += 2 * profileStruct.fMetersToAddEachEnd;

            // Splits the length into equal segments of at most 10; for a length of 25 this gives
            // 8.333.
            float fLengthToDivideIn = SetFLengthToDivideIn(fLength);

            // With 25 and 8.333 this gives 3 segments; with no extra end length the start is 0.
            int iNumberOfUpDownRightOrLeft = (int) (Math.Round(fLength / fLengthToDivideIn, 0));
            int iNumberWhereToStart =
                -(int) (Math.Round(profileStruct.fMetersToAddEachEnd / fLengthToDivideIn, 0));
            // A negative start moves the loop end up by the same number of segments.
            iNumberOfUpDownRightOrLeft -= iNumberWhereToStart;

            // The sign of the wall height follows the sign of the wall angle, so a negative angle
            // builds the side below the profile.
            if (profileStruct.WallGrade >= 0)
            {
                fHeightTotal = profileStruct.HeightToBottom;
            }
            else
            {
                fHeightTotal = -profileStruct.HeightToBottom;
            }

            // Horizontal run of the wall for its height: height 2 at 45 degrees gives 2; at 30
            // degrees, where the tangent is about 0.577, it gives about 3.46.
            var fWitdthOfSlope =
                (float) Math.Abs(fHeightTotal / (float) Math.Tan(profileStruct.WallGrade));
            // Flat band added beyond the wall on each side, in the same units as the profile
            // coordinates.
            float fWitdthOfGround = 12;
            float middle = 0;
            // Separates the two centre columns by 0.001 so the centre strip between points 0 and 1
            // has a nonzero width.
            float fToAddInFrontOfZalriVia = .001f;
            var toAddEachTriangle = new ToAddZalriViaTriangle();
            var toAddCoordinateArray = new ToAddCoordinate();

            var toAdd = new ZalriViaTriangle();
            // Each pass adds 12 points and 10 triangles covering one segment from middle to middle
            // plus the segment length along local z; points on a shared border are added again by
            // the next segment.
            for (var iCounter = iNumberWhereToStart; iCounter < iNumberOfUpDownRightOrLeft; iCounter++)
            {
                // first Row Zero

                var iCountAddedBefore = toAddCoordinateArray.iNumberAdded;
                // Start of this segment along local z; a segment length of 8.333 and iCounter 2
                // give 16.667.
                middle = fLengthToDivideIn * iCounter;
                toAddCoordinateArray.Add(new Vector3(-fToAddInFrontOfZalriVia, 0,
                    middle));

                toAddCoordinateArray.Add(new Vector3(0, 0, middle));

                toAddCoordinateArray.Add(new Vector3(-fToAddInFrontOfZalriVia, 0, middle
                                                                                  + fLengthToDivideIn));

                toAddCoordinateArray.Add(new Vector3(0, 0, middle + fLengthToDivideIn));

                // second row 4, 5, 6, 7
                toAddCoordinateArray.Add(new Vector3(-fToAddInFrontOfZalriVia - fWitdthOfSlope, 0,
                    middle));
                // Points 5, 7, 9 and 11 sit at fHeightTotal while all even points stay at 0, so
                // the left side stays flat at profile level and the right side rises or drops by
                // the wall height over fWitdthOfSlope.
                toAddCoordinateArray.Add(new Vector3(0f + fWitdthOfSlope, fHeightTotal, middle));
                toAddCoordinateArray.Add(new Vector3(-fToAddInFrontOfZalriVia - fWitdthOfSlope, 0,
                    middle + fLengthToDivideIn));

                toAddCoordinateArray.Add(new Vector3(0f + fWitdthOfSlope, fHeightTotal,
                    middle + fLengthToDivideIn));
                // line 3: 8, 9, 10, 11.
                toAddCoordinateArray.Add(new Vector3(-fToAddInFrontOfZalriVia - fWitdthOfSlope - fWitdthOfGround, 0f,
                    middle));
                // The outer row extends both sides by the ground width at the same heights as the
                // row before.
                toAddCoordinateArray.Add(new Vector3(fWitdthOfSlope + fWitdthOfGround, fHeightTotal, middle));
                toAddCoordinateArray.Add(new Vector3(-fToAddInFrontOfZalriVia - fWitdthOfSlope - fWitdthOfGround, 0,
                    middle + fLengthToDivideIn));
                toAddCoordinateArray.Add(new Vector3(0f + fWitdthOfSlope + fWitdthOfGround, fHeightTotal,
                    middle + fLengthToDivideIn));

                // ZalriViaTriangle is reused and re-added after each field change. Each Add must
                // therefore take a copy, or all triangles would end up the same.
                toAdd.Number_First_Point = iCountAddedBefore;
                // Indices are relative to iCountAddedBefore; triangles 0, 1, 2 and 1, 2, 3 fill
                // the 0.001-wide centre strip.
                toAdd.Number_Second_Point = iCountAddedBefore + 1;
                toAdd.Number_Third_Point = iCountAddedBefore + 2;
                toAddEachTriangle.Add(toAdd);

                toAdd.Number_First_Point = iCountAddedBefore + 1;
                toAdd.Number_Second_Point = iCountAddedBefore + 2;
                toAdd.Number_Third_Point = iCountAddedBefore + 3;
                toAddEachTriangle.Add(toAdd);

                // Triangles 0, 4, 6 and 0, 2, 6 cover the flat left band out to the slope width.
                toAdd.Number_First_Point = iCountAddedBefore;
                toAdd.Number_Second_Point = iCountAddedBefore + 4;
                toAdd.Number_Third_Point = iCountAddedBefore + 6;
                toAddEachTriangle.Add(toAdd);

                toAdd.Number_First_Point = iCountAddedBefore;
                toAdd.Number_Second_Point = iCountAddedBefore + 2;
                toAdd.Number_Third_Point = iCountAddedBefore + 6;
                toAddEachTriangle.Add(toAdd);

                // Triangles 4, 8, 10 and 10, 4, 6 cover the outer flat ground on the left.
                toAdd.Number_First_Point = iCountAddedBefore + 4;
                toAdd.Number_Second_Point = iCountAddedBefore + 8;
                toAdd.Number_Third_Point = iCountAddedBefore + 10;
                toAddEachTriangle.Add(toAdd);

                toAdd.Number_First_Point = iCountAddedBefore + 10;
                toAdd.Number_Second_Point = iCountAddedBefore + 4;
                toAdd.Number_Third_Point = iCountAddedBefore + 6;
                toAddEachTriangle.Add(toAdd);

                //-----------------
                toAdd.Number_First_Point = iCountAddedBefore + 1;
                // This pair, 1, 5, 3 and 5, 3, 7, forms the wall from the centre line to
                // fHeightTotal.
                toAdd.Number_Second_Point = iCountAddedBefore + 5;
                toAdd.Number_Third_Point = iCountAddedBefore + 3;
                toAddEachTriangle.Add(toAdd);

                toAdd.Number_First_Point = iCountAddedBefore + 5;
                toAdd.Number_Second_Point = iCountAddedBefore + 3;
                toAdd.Number_Third_Point = iCountAddedBefore + 7;
                toAddEachTriangle.Add(toAdd);
                //-----------------
                toAdd.Number_First_Point = iCountAddedBefore + 5;
                // This pair, 5, 9, 7 and 7, 9, 11, covers the outer ground on the right at
                // fHeightTotal.
                toAdd.Number_Second_Point = iCountAddedBefore + 9;
                toAdd.Number_Third_Point = iCountAddedBefore + 7;
                toAddEachTriangle.Add(toAdd);

                toAdd.Number_First_Point = iCountAddedBefore + 7;
                toAdd.Number_Second_Point = iCountAddedBefore + 9;
                toAdd.Number_Third_Point = iCountAddedBefore + 11;
                toAddEachTriangle.Add(toAdd);
            }


            xmlMapInfo.surfaceArray[0].vPointsArray = toAddCoordinateArray.GetArray();
            xmlMapInfo.surfaceArray[0].zalriViaTriangels = toAddEachTriangle.GetArray();

            // Each point is tilted about X by the grade angle (a grade of 0.02 gives about 0.02
            // rad), then turned about Y by Direction, then shifted to FirstPoint. Translating last
            // keeps the rotations about the profile start. The shift maps FirstPoint.Z to the
            // vertical Y.
            for (var i = 0; i < xmlMapInfo.surfaceArray[0].vPointsArray.Length; i++)
            {
                xmlMapInfo.surfaceArray[0]
                    .vPointsArray[i].TransformCoordinate(
                        Microsoft.DirectX.Matrix.RotationX(-(float) Math.Atan(profileStruct.Grade)));
                xmlMapInfo.surfaceArray[0]
                    .vPointsArray[i].TransformCoordinate(Microsoft.DirectX.Matrix
                        .RotationY(profileStruct.Direction)); //Finder kun højde fordi der er gradex er 0
                xmlMapInfo.surfaceArray[0].vPointsArray[i].Add(new Vector3((float) profileStruct.FirstPoint.Y,
                    (float) profileStruct.FirstPoint.Z, (float) profileStruct.FirstPoint.X));
            }


            // Duplicates are removed before winding, normals and neighbours are worked out, so
            // those steps see the reduced triangle list.
            ReadXMLFromFile.RemoveTriangleDuplicates(ref xmlMapInfo.surfaceArray[0]);

            // The surface then goes through a fixed sequence: winding, normals, light angle,
            // centres, colours from the project's gamma and difference scale, face numbers and
            // neighbours.
            readXMLCaml = new ReadXMLCalculationClass();
            readXMLCaml.SortTrianglesClockwise(xmlMapInfo.surfaceArray[0].vPointsArray,
                ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.CalculateNormalOfTriangle(xmlMapInfo.surfaceArray[0].vPointsArray,
                ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.CalculateAngleOfNormalOfTriangleVLightDirection(
                ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.SetBarryCenter(xmlMapInfo.surfaceArray[0].vPointsArray,
                ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.SetColorOfTriangle(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels,
                mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(mainMenuForm.zalriViaProjectSettingsIO
                    .CurrentProject),
                mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO
                    .CurrentProject));
            readXMLCaml.SetNumberInSurfaceFaces(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.FindTriangleNeighbours(ref xmlMapInfo.surfaceArray[0],
                ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);

            // A separate array in the current triangle order, handed to TIN_file_calculations by
            // the constructor.
            xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels =
                new ZalriViaTriangle[xmlMapInfo.surfaceArray[0].zalriViaTriangels.Length];
            for (var i = 0; i < xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels.Length; i++)
            {
                xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels[i] =
                    xmlMapInfo.surfaceArray[0].zalriViaTriangels[i];
            }

            // In demo or 2D mode the start position is the middle point lifted by 4 in Y; 36
            // points give index 18.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                mainMenuForm.gpsInformation.DemoModeToAdd = new dVector3
                (
                    xmlMapInfo.surfaceArray[0].vPointsArray[(int) Math.Round(
                        xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2d)].X,
                    xmlMapInfo.surfaceArray[0].vPointsArray[(int) Math.Round(
                        xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2d)].Y + 4,
                    xmlMapInfo.surfaceArray[0].vPointsArray[(int) Math.Round(
                        xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2d)].Z
                );
        }

        /// <summary>
        /// Returns the length divided by the smallest whole count that brings it to 10 or below: 25
        /// gives 8.333, 100 gives 10, 7 stays 7. The starting value of 30 makes the loop run at
        /// least once.
        /// </summary>
        private float SetFLengthToDivideIn(float fLengtIncoming)
        {
            var fLengthReturn = 30f;
            var iCounter = 1;
            while (fLengthReturn > 10)
            {
                fLengthReturn = fLengtIncoming / iCounter;
                iCounter++;
            }

            return fLengthReturn;
        }

        /// <summary>
        /// Recolours surface 0 with the current gamma and difference scale; the cached bitmap keeps
        /// the old colours until the ground is redrawn.
        /// </summary>
        public override void RecalculateColorTriangles()
        {
            readXMLCaml.SetColorOfTriangle(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels,
                mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(mainMenuForm.zalriViaProjectSettingsIO
                    .CurrentProject),
                mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO
                    .CurrentProject));
        }

        /// <summary>
        ///     Redraws the surface and background map
        /// </summary>
        public override void ReDrawGround()
        {
            // Layers are painted in order, each over the last: background colour, ground,
            // background maps, stored points, the height point, then benchmarks.
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);
            drawTriangles.DrawGround(graphics, true, gpsGetInfo);

            for (var i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStruct(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i],
                    gpsGetInfo.drawImageClass
                        .bSelectPoint, false, gpsGetInfo);
            }

            RedrawPointsStored();

            // The height point comes from the background map and vector selected by iBackMapPoint
            // and jBackMapPoint.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
                drawTriangles.drawPoint(graphics,
                    mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint]
                        .vVectorArray[
                            gpsGetInfo.drawImageClass.jBackMapPoint],
                    drawTriangles.ZalriViaWhiteBrush);
            if (gpsGetInfo.ShouldBencharksBeDrawn)
            {
                gpsGetInfo.DrawBenchmarks(graphics);
            }
        }

        /// <summary>
        /// Map-view counterpart of ReDrawGround, painting into the same cached bitmap, with DXF
        /// text added as the last layer.
        /// </summary>
        public void ReDrawGroundMapView()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);

            drawTriangles.DrawGroundMapView(graphics, true, gpsGetInfo);

            for (var i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStructMapView(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i],
                    gpsGetInfo.drawImageClass
                        .bSelectPoint, false, gpsGetInfo);
            }

            RedrawPointsStoredMapView();

            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
                drawTriangles.drawPointMapView(graphics,
                    mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint]
                        .vVectorArray[
                            gpsGetInfo.drawImageClass.jBackMapPoint],
                    drawTriangles.ZalriViaWhiteBrush);
            if (gpsGetInfo.ShouldBencharksBeDrawn)
            {
                gpsGetInfo.DrawBenchmarksMapView(graphics);
            }

            if (gpsGetInfo.DrawTextDXF)
            {
                gpsGetInfo.DrawTextInPlans(graphics);
            }
        }

        /// <summary>
        /// Paints stored points into the cached bitmap, not onto the screen, and only when stored
        /// points are switched on.
        /// </summary>
        public override void RedrawPointsStored()
        {
            if (gpsGetInfo.bShowStoredPoints)
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(graphics,
                    mainMenuForm.DocumentationStructForDisplaying, camClass,
                    gpsGetInfo.drawImageClass.updateExcavator);
        }

        public void RedrawPointsStoredMapView()
        {
            if (gpsGetInfo.bShowStoredPoints)
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(graphics,
                    mainMenuForm.DocumentationStructForDisplaying, camClass,
                    gpsGetInfo.drawImageClass.updateExcavator);
        }

        /// <summary>
        /// Two points: grade is rise over horizontal run and direction is atan2 of the Y and X
        /// differences. From (0,0,0) to (30,40,1) the run is 50, so grade is 0.02, direction is
        /// about 0.927 rad, fGradeX is 0.016 and fGradeZ is 0.012.
        /// </summary>
        private void SetUpVariables()
        {
            switch (profileStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                {
                    profileStruct.Grade = ((float) profileStruct.SecondCoordinate.Z - (float) profileStruct.FirstPoint.Z) /
                                          (float) Math.Sqrt((profileStruct.FirstPoint.X -
                                                             profileStruct.SecondCoordinate.X) *
                                                            (profileStruct.FirstPoint.X -
                                                             profileStruct.SecondCoordinate.X) +
                                                            (profileStruct.FirstPoint.Y -
                                                             profileStruct.SecondCoordinate.Y) *
                                                            (profileStruct.FirstPoint.Y -
                                                             profileStruct.SecondCoordinate.Y));
                    profileStruct.Direction = (float) Math.Atan2(profileStruct.SecondCoordinate.Y - profileStruct.FirstPoint.Y,
                        profileStruct.SecondCoordinate.X - profileStruct.FirstPoint.X);

                    fGradeX = profileStruct.Grade * (float) Math.Sin(profileStruct.Direction);
                    fGradeZ = profileStruct.Grade * (float) Math.Cos(profileStruct.Direction);
                    break;
                }

                case TypeOfVectorSetup.Point_Direction_AndGrade:
                {
                    // Percent to slope and degrees to radians: 2 becomes 0.02 and 90 becomes about
                    // 1.571.
                    profileStruct.Grade = profileStruct.Grade / 100;
                    profileStruct.Direction = profileStruct.Direction * ((float) Math.PI / 180);

                    fGradeX = profileStruct.Grade * (float) Math.Sin(profileStruct.Direction);
                    fGradeZ = profileStruct.Grade * (float) Math.Cos(profileStruct.Direction);

                    break;
                }
            }
        }


        #endregion

        /// <summary>
        /// Scales the cut-line rows by pixels per metre and rounds them; at 50 pixels per metre the
        /// row (1.234, -0.5) becomes (62, -25). The extra-length rows follow the main rows in the
        /// same array.
        /// </summary>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth,
            float fCompassAngle)
        {
            pointArrayToReurn = new Point[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];
            for (var i = 0; i < fLineSegments.GetLength(0); i++)
            {
                pointArrayToReurn[i].X =
                    (int) Math.Round(fMeterEqualsPixels * fLineSegments[i, 0],
                        0);
                pointArrayToReurn[i].Y =
                    (int) Math.Round(fMeterEqualsPixels * fLineSegments[i, 1],
                        0);
            }


            for (var i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
            {
                // Extra-length X values are negated so they extend to the opposite side of the
                // main cut line.
                pointArrayToReurn[fLineSegments.GetLength(0) + i].X =
                    -(int) Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 0],
                        0);
                pointArrayToReurn[fLineSegments.GetLength(0) + i].Y =
                    (int) Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 1],
                        0);
            }


            return pointArrayToReurn;
        }

        /// <summary>
        /// Builds one polyline across the bucket, starting from the far end of the left rows, then
        /// the right rows in their stored order.
        /// </summary>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels,
            float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            pointArrayToReurn = new Point[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];
            for (var i = 0; i < fLineSegments_Left.GetLength(0); i++)
            {
                pointArrayToReurn[i].X = -(int) Math.Round(
                    fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0], 0);
                pointArrayToReurn[i].Y = (int) Math.Round(
                    fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1],
                    0);
            }

            for (var i = 0; i < fLineSegments_Right.GetLength(0); i++)
            {
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].X =
                    (int) Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 0], 0);
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].Y =
                    (int) Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 1],
                        0);
            }

            // After this flip, left rows keep their stored X sign and right rows end up negated,
            // the same pattern DrawIn3D uses for the sideways cut line.
            for (var i = 0; i < pointArrayToReurn.Length; i++)
            {
                pointArrayToReurn[i].X = -pointArrayToReurn[i].X;
            }


            return pointArrayToReurn;
        }

        /// <summary>
        /// Stores the bucket position, derives cut width and headings, runs the vertical
        /// intersection against the surface and returns the depth, or 0 when the intersection
        /// fails.
        /// </summary>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming,
            dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming,
            float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength,
            dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            // Cut width is twice the larger absolute side length; sides of -0.6 and 0.8 give 1.6.
            if (Math.Abs(fBucketRightSideLength) > Math.Abs(fBucketLeftSideLength))
                fWidth_of_T = Math.Abs(fBucketRightSideLength * 2);
            else
                fWidth_of_T = Math.Abs(fBucketLeftSideLength * 2);


            dBucketCoordinate.X = dBucketCoordinateIncoming.X;
            dBucketCoordinate.Y = dBucketCoordinateIncoming.Y;
            dBucketCoordinate.Z = dBucketCoordinateIncoming.Z;

            vBucketCoordinate.Z = (float) dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float) dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float) dBucketCoordinateIncoming.Y;

            // Points are packed in Z, X, Y order to match the rows of dSurfacePoins, then
            // transposed.
            var P3 = new Matrix(
                new[] {dBoomParallelCoordinateIncoming.Z, dBoomParallelCoordinateIncoming.X,
                    dBoomParallelCoordinateIncoming.Y},
                1);
            P3.Transpose();


            var P5_BucketBolt = new Matrix(new[] {dBucketCoordinate.Z, dBucketCoordinate.X, dBucketCoordinate.Y}, 1);
            P5_BucketBolt.Transpose();


            // Forward heading runs from the boom point to the bucket, sideways heading from the
            // left tip to the right tip.
            forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming,
                dBucketCoordinate);
            sideWaysDirection =
                dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);

            // In demo or 2D mode the centre is the boom point moved 0.2 down its Z value;
            // otherwise it is the GPS centre packed in X, Y, Z order.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                mCentreOfSphere = new Matrix(new[]
                    {
                        dBoomParallelCoordinateIncoming.Z - 0.2,
                        dBoomParallelCoordinateIncoming.X,
                        dBoomParallelCoordinateIncoming.Y
                    },
                    1);
                mCentreOfSphere.Transpose();
            }
            else
            {
                mCentreOfSphere =
                    new Matrix(
                        new double[]
                        {
                            mainMenuForm.gpsInformation.CentreOfSphere.X, mainMenuForm.gpsInformation.CentreOfSphere.Y,
                            mainMenuForm.gpsInformation.CentreOfSphere.Z
                        }, 1);
                mCentreOfSphere.Transpose();
            }


            var P5_BucketBolt_Left = new Matrix(new[]
                {dLeftBucketTipIncoming.Z, dLeftBucketTipIncoming.X, dLeftBucketTipIncoming.Y}, 1);
            P5_BucketBolt_Left.Transpose();

            var P5_BucketBolt_Right = new Matrix(new[]
                {dRightBucketTipIncoming.Z, dRightBucketTipIncoming.X, dRightBucketTipIncoming.Y}, 1);
            P5_BucketBolt_Right.Transpose();


            // One call fills all cut-line arrays, both gains, depth, face row and result code; the
            // draw methods read these fields afterwards.
            bCutLineAndHeightSuccesfullyCalculated =
                tinFileCalculations.LinesOfVerticalIntersection(mCentreOfSphere, fWidth_of_T,
                    fExtraLengthIncoming, P3,
                    P5_BucketBolt, dSurfacePoins,
                    drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFaces,
                    drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFacesNeighbours,
                    out fLineSegments, out fLineSegments_Left, out fLineSegments_Right,
                    out fLineSegments_ExtraLength, out fGradeTotalGain, out fGradeTotalGainBucketView, out fDepth,
                    out iRowNumberOf_iFaces_of_P5_BT, out LVI_Exception, P5_BucketBolt_Left,
                    P5_BucketBolt_Right);
            if (iRowNumberOf_iFaces_of_P5_BT != iPreviousFace)
                iPreviousFace = iRowNumberOf_iFaces_of_P5_BT;


            // The gains come back as angles and are turned into slopes: 0.1 rad becomes about
            // 0.1003, and the bucket-view gain is negated to about -0.1003.
            fGradeTotalGainBucketView = -(float) Math.Tan(fGradeTotalGainBucketView);
            fGradeTotalGain = (float) Math.Tan(fGradeTotalGain);

            // Failure also returns 0, so only bCutLineAndHeightSuccesfullyCalculated tells a
            // failed calculation from a true depth of zero.
            if (bCutLineAndHeightSuccesfullyCalculated)
                return fDepth;
            else
                return 0;
        }

        /// <summary>
        ///     Calls the dispose method on all subclasses
        /// </summary>
        public override void Dispose()
        {
            // camClass is disposed here as well, though it came from the caller.
            if (drawExcavatorIn3D != null)
                drawExcavatorIn3D.Dispose();
            if (camClass != null)
                camClass.Dispose();
            if (ScreenBitmap != null)
                ScreenBitmap.Dispose();
            if (xmlMapInfo != null)
                xmlMapInfo.Dispose();
            if (graphics != null)
                graphics.Dispose();
            if (drawTriangles != null)
                drawTriangles.Dispose();
        }

        /// <summary>
        /// Copies the cached ground bitmap, then draws layers over it in order: the highlighted
        /// face, measurement lines, cut lines, the depth arrow and finally the machine or the
        /// cross.
        /// </summary>
        public override void DrawIn3D(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum,
            dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming,
            dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            // The face under the bucket is highlighted only after a clean intersection and when
            // the machine, not the cross, is drawn.
            if (LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET && drawCross == false)
                drawTriangles.DrawSingleTriangle(iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming, dSurfacePoins,
                    heightOfBucketEnum);


            // Draws a vertical line from the string point to bucket height, then a line over to
            // the bucket. String point (10,5,20) and bucket (13,7,24) give the lines (10,7,20) to
            // (10,5,20) and (10,7,20) to (13,7,24), and a height difference of 7 - 5 = 2.
            if (gpsGetInfo.bMeasureAgainstString)
            {
                var vector3 = gpsGetInfo.vVectorToUseToDrawDistToLine;
                vector3.Y = vBucketCoordinate.Y;
                vToDraw[0] = vector3;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw,
                    gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);
                vToDraw[0] = vector3;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw,
                    gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint =
                    vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }

            // Only the distance is updated here; the height value stays as the string measurement
            // left it.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw,
                    Color.Blue, gpsGetInfo.camClass, 1);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }
           
            // Each offset row becomes a world point around the bucket, with height equal to bucket
            // height minus column 1; a bucket at 100 and a depth of 1.5 give 98.5.
            if (bCutLineAndHeightSuccesfullyCalculated && gpsGetInfo.DrawCutlines)
            {
                var drawCutlines =
                    new Vector3[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];

                for (var i = 0; i < fLineSegments.GetLength(0); i++)
                {
                    // Main rows are laid out along the negative forward heading; with heading 0
                    // and offset 2 the point keeps the bucket X and sits 2 below the bucket Z.
                    drawCutlines[i] = new Vector3(
                        -fLineSegments[i, 0] * (float) Math.Sin(forwardDirection) + (float) dBucketCoordinate.X,
                        (float) dBucketCoordinate.Y - fLineSegments[i, 1],
                        -fLineSegments[i, 0] * (float) Math.Cos(forwardDirection) + (float) dBucketCoordinate.Z);
                }

                for (var i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                {
                    // Extra-length rows use the opposite sign, so they extend the line on the
                    // other side of the bucket.
                    drawCutlines[i + fLineSegments.GetLength(0)] = new Vector3(
                        fLineSegments_ExtraLength[i, 0] * (float) Math.Sin(forwardDirection) +
                        (float) dBucketCoordinate.X,
                        (float) dBucketCoordinate.Y - fLineSegments_ExtraLength[i, 1],
                        fLineSegments_ExtraLength[i, 0] * (float) Math.Cos(forwardDirection) +
                        (float) dBucketCoordinate.Z);
                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, drawCutlines,
                    gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                // Second polyline across the bucket: left rows reversed with a positive sign, then
                // right rows in order with a negative sign, matching
                // GetPointArrayToDrawBucketLevel.
                drawCutlines = new Vector3[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];
                for (var i = 0; i < fLineSegments_Left.GetLength(0); i++)
                {
                    drawCutlines[i] = new Vector3
                    (
                        fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] *
                        (float) Math.Sin(sideWaysDirection) + (float) dBucketCoordinate.X,
                        (float) dBucketCoordinate.Y - fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1],
                        fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] *
                        (float) Math.Cos(sideWaysDirection) + (float) dBucketCoordinate.Z
                    );
                }

                for (var i = 0; i < fLineSegments_Right.GetLength(0); i++)
                {
                    drawCutlines[i + fLineSegments_Left.GetLength(0)] = new Vector3(
                        -fLineSegments_Right[i, 0] * (float) Math.Sin(sideWaysDirection) +
                        (float) dBucketCoordinate.X,
                        (float) dBucketCoordinate.Y - fLineSegments_Right[i, 1],
                        -fLineSegments_Right[i, 0] * (float) Math.Cos(sideWaysDirection) +
                        (float) dBucketCoordinate.Z);
                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, drawCutlines,
                    gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }

            // The depth arrow needs a successful calculation, since fDepth is meaningless
            // otherwise.
            if (gpsGetInfo.DrawArrow && bCutLineAndHeightSuccesfullyCalculated)
                mainMenuForm.gmc.graphBitmapMet.DrawArrow(vBucketCoordinate, fDepth, graphicsIncoming,
                    gpsGetInfo.ArrowBrush,
                    camClass,
                    gpsGetInfo.ArrowPen);

            // Drawn last so the machine or cross sits over every other layer.
            if (drawCross == false)
                drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            else
                DrawExcavatorAsCross(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt,
                    dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        /// <summary>
        /// Same sequence as DrawIn3D using the map-view drawing calls, except that no depth arrow
        /// is drawn.
        /// </summary>
        public void DrawIn3DMapView(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum,
            dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming,
            dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            // Same highlight rule as DrawIn3D: clean intersection and no cross.
            if (LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET && drawCross == false)
                drawTriangles.DrawSingleTriangle(iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming, dSurfacePoins,
                    heightOfBucketEnum);


            // Same two measurement lines as in DrawIn3D, projected for the map view.
            if (gpsGetInfo.bMeasureAgainstString)
            {
                var vector3 = gpsGetInfo.vVectorToUseToDrawDistToLine;
                vector3.Y = vBucketCoordinate.Y;
                vToDraw[0] = vector3;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw,
                    gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);
                vToDraw[0] = vector3;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw,
                    gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint =
                    vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }

            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw,
                    Color.Blue, gpsGetInfo.camClass, 1);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }
            // Cut lines are built exactly as in DrawIn3D; only the final drawing calls differ.
            if (bCutLineAndHeightSuccesfullyCalculated && gpsGetInfo.DrawCutlines)
            {
                var drawCutlines =
                    new Vector3[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];

                for (var i = 0; i < fLineSegments.GetLength(0); i++)
                {
                    drawCutlines[i] = new Vector3(
                        -fLineSegments[i, 0] * (float) Math.Sin(forwardDirection) + (float) dBucketCoordinate.X,
                        (float) dBucketCoordinate.Y - fLineSegments[i, 1],
                        -fLineSegments[i, 0] * (float) Math.Cos(forwardDirection) + (float) dBucketCoordinate.Z);
                }

                for (var i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                {
                    drawCutlines[i + fLineSegments.GetLength(0)] = new Vector3(
                        fLineSegments_ExtraLength[i, 0] * (float) Math.Sin(forwardDirection) +
                        (float) dBucketCoordinate.X,
                        (float) dBucketCoordinate.Y - fLineSegments_ExtraLength[i, 1],
                        fLineSegments_ExtraLength[i, 0] * (float) Math.Cos(forwardDirection) +
                        (float) dBucketCoordinate.Z);
                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, drawCutlines,
                    gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                drawCutlines = new Vector3[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];
                for (var i = 0; i < fLineSegments_Left.GetLength(0); i++)
                {
                    drawCutlines[i] = new Vector3
                    (
                        fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] *
                        (float) Math.Sin(sideWaysDirection) + (float) dBucketCoordinate.X,
                        (float) dBucketCoordinate.Y - fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1],
                        fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] *
                        (float) Math.Cos(sideWaysDirection) + (float) dBucketCoordinate.Z
                    );
                }

                for (var i = 0; i < fLineSegments_Right.GetLength(0); i++)
                {
                    drawCutlines[i + fLineSegments_Left.GetLength(0)] = new Vector3(
                        -fLineSegments_Right[i, 0] * (float) Math.Sin(sideWaysDirection) +
                        (float) dBucketCoordinate.X,
                        (float) dBucketCoordinate.Y - fLineSegments_Right[i, 1],
                        -fLineSegments_Right[i, 0] * (float) Math.Cos(sideWaysDirection) +
                        (float) dBucketCoordinate.Z);
                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, drawCutlines,
                    gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }
           

            // Machine or cross is drawn last, over the map-view layers.
            if (drawCross == false)
                drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming);
            else
                DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt,
                    dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }
    }
}
