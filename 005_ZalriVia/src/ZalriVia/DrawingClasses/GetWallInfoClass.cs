/*
 * Builds a triangulated ground surface in code for a trench or wall project and uses it to give
 * the excavator bucket a depth, cut-line profiles and a drawn scene. The constructor does this in
 * order: it reads the project's TrenchStruct, shifts it by the shared scene offset, and converts
 * its grade and direction in SetUpVariables. It then meshes the trench in SetUpXMLMap, paints the
 * static ground once into ScreenBitmap through ReDrawGround, and copies the mesh points into
 * dSurfacePoins for TIN_file_calculations. Each frame, GetHeightFromBucketCoordinate has to run
 * first, because it fills the profile arrays, fDepth, the grade gains, the triangle row under the
 * bucket and the success flag. DrawIn3D, its map-view twin and the two GetPointArray methods only
 * read that shared state, pasting the cached bitmap and drawing guide lines, cut lines and the
 * machine over it.
 */
using System;
using System.Linq;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using ZalriVia.Business.Kinematics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using TorlaLin.Structs;
using Microsoft.DirectX;
using System.Diagnostics;
using ZalriVia.DrawingClasses.GPS_Classes;
using ZalriVia.DrawingClasses.HelpFullClasses;
using TorlaLin.Enums;
using Matrix = ZalriVia.Sensor.MathLibrary.Matrix;


namespace ZalriVia.DrawingClasses
{
/// <summary>
/// Implements GPS_ClassesInterface for a project whose ground surface is generated in code from the
/// project's TrenchStruct.
/// </summary>
public class GetWallInfoClass : GPS_ClassesInterface
    {
        private MainMenuForm mainMenuForm;
        private TriangleExcavatorClass drawExcavatorIn3D;
        public CameraVariablesClass camClass;
        /// <summary>
        /// Offscreen image the size of the screen resolution. ReDrawGround paints the static ground
        /// into it through graphics, and both draw methods paste it as the first layer of every
        /// frame.
        /// </summary>
        private Bitmap ScreenBitmap;
        private Graphics graphics;
        private XML_Map_Info xmlMapInfo;
        public DrawTriangles drawTriangles;
        /// <summary>
        /// Two-point buffer reused for every guide line in DrawIn3D and DrawIn3DMapView, so each
        /// line overwrites the previous pair.
        /// </summary>
        private Vector3[] vToDraw = new Vector3[2];
        public double fGradeX;
        private ReadXMLCalculationClass readXMLCaml;
        public double fGradeZ;
        /// <summary>
        /// Holds the trench after shifting and unit conversion; Grade, Direction and WallGrade are
        /// changed in place by SetUpVariables and SetUpXMLMap.
        /// </summary>
        private TrenchStruct wallStruct;
        private TIN_file_calculations tinFileCalculations;
        /// <summary>
        /// One row per mesh point, with columns in Z, X, Y order. The row order follows
        /// vPointsArray of the surface in use, so a row number is a point number.
        /// </summary>
        private double[,] dSurfacePoins;
        /// <summary>
        /// Set by each GetHeightFromBucketCoordinate call. While it is false, the draw methods skip
        /// the cut lines and the arrow, and the height method returns 0.
        /// </summary>
        public bool bCutLineAndHeightSuccesfullyCalculated;
        private Point[] pointArrayToReurn;
        /// <summary>
        /// These four arrays are outputs of LinesOfVerticalIntersection and stay null until the
        /// first GetHeightFromBucketCoordinate call. Each row holds a horizontal offset in column 0
        /// and a vertical offset in column 1. The main and extra-length arrays are laid out along
        /// the forward direction, and the left and right arrays along the sideways direction.
        /// </summary>
        private float[,] fLineSegments;
        private float[,] fLineSegments_Left;
        private float[,] fLineSegments_Right;
        private float[,] fLineSegments_ExtraLength;
        /// <summary>
        /// Replaced after each LinesOfVerticalIntersection call by the tangent of the angle it
        /// returns.
        /// </summary>
        public float fGradeTotalGain;
        public float fGradeTotalGainBucketView;
        private float fDepth;
        public ProjectCalculationResultEnum LVI_Exception;
        private Point[] wallArrayToReturn = new Point[2];
        private int iRowNumberOf_iFaces_of_P5_BT;
        /// <summary>
        /// Full width passed to the intersection. It is 8 until the first height call, then twice
        /// the larger of the two bucket side lengths.
        /// </summary>
        private float fWidth_of_T = 8.0f;
        /// <summary>
        /// Copy of the last bucket position given to GetHeightFromBucketCoordinate. Cut lines are
        /// placed around this value, not around vBucketCoordinate.
        /// </summary>
        private dVector3 dBucketCoordinate;
        /// <summary>
        /// Float copy of the bucket position, written by both SetBucketCoordinate and
        /// GetHeightFromBucketCoordinate, and used for the guide lines and the depth arrow.
        /// </summary>
        private Vector3 vBucketCoordinate = new Vector3(0, 0, 0);

        /// <summary>
        /// Column matrix rebuilt on every height call and passed to LinesOfVerticalIntersection.
        /// </summary>
        private Matrix mCentreOfSphere;
        private GPS_GetInfoClass gpsGetInfo;

        /// <summary>
        /// Horizontal angles set by GetHeightFromBucketCoordinate; the draw methods use their sine
        /// and cosine to place the forward and sideways profiles in the scene.
        /// </summary>
        private double forwardDirection;
        private double sideWaysDirection;

        #region constructors
        /// <summary>
        /// The order here is fixed. SetUpVariables must convert Grade and Direction before
        /// SetUpXMLMap meshes with them, and drawTriangles must exist before ReDrawGround and
        /// TIN_file_calculations, which both read it.
        /// </summary>
        public GetWallInfoClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming,
            CameraVariablesClass camClassIncoming, GPS_GetInfoClass gpsGetInfoIncoming)
        {
            gpsGetInfo = gpsGetInfoIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.camClass = camClassIncoming;
            this.drawExcavatorIn3D = new TriangleExcavatorClass(camClass, mainMenuForm, drawImageClassIncoming, gpsGetInfoIncoming.dProjectHeightAdjustment);
            ScreenBitmap = 
                new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            graphics = Graphics.FromImage(this.ScreenBitmap);
            // Reads the trench from the current project, then passes its endpoints through
            // RecalculateTrenchStartAndEndPoint before anything else uses them.
            wallStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadTrenchStruct(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            wallStruct = MathLibrary.RecalculateTrenchStartAndEndPoint(wallStruct);
            // Zeroing the end extension makes iMinIndex 0 in SetUpXMLMap and leaves the mesh
            // length equal to the base length chosen by the setup type.
            wallStruct.fMetersToAddEachEnd = 0;
            // Both endpoints are moved by the same offset as the rest of the scene, so the mesh
            // placed at FirstPoint lines up with the other drawn data.
            wallStruct.FirstPoint = dVector3.Subtract(wallStruct.FirstPoint, mainMenuForm.ValueToSubtractFromEverything);
            wallStruct.SecondCoordinate = dVector3.Subtract(wallStruct.SecondCoordinate, mainMenuForm.ValueToSubtractFromEverything);

            this.wallArrayToReturn[0] = new Point();
            this.wallArrayToReturn[1] = new Point();
            SetUpVariables();
    
            // If meshing throws, the message and stack trace go to the console and construction
            // continues with whatever xmlMapInfo holds at that point.
            try
            {
                SetUpXMLMap();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
            // Later code reaches the mesh through drawTriangles.xmlMapInfo rather than through the
            // xmlMapInfo field.
            this.drawTriangles = new DrawTriangles(this.xmlMapInfo, this.camClass, mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            // Paints the static layers once into ScreenBitmap; they are not repainted per frame
            // unless ReDrawGround is called again.
            ReDrawGround();
            // The intersection engine gets surface 0 and its unsorted triangle copy, while
            // dSurfacePoins below uses iSurfaceToUse; the generated map holds a single surface.
            this.tinFileCalculations = new
TIN_file_calculations(this.drawTriangles, this.drawTriangles.readXMLCalcClass, this.drawTriangles.xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels, this.drawTriangles.xmlMapInfo.surfaceArray[0]);
// Copies every point into a double table with columns reordered to Z, X, Y. Example: a point with
// X 3, Y 1.5 and Z 7 becomes the row {7, 3, 1.5}.
this.dSurfacePoins = new double[this.drawTriangles.xmlMapInfo.surfaceArray[this.drawTriangles.iSurfaceToUse].vPointsArray.Length, 3];
            for (int i = 0; i < this.drawTriangles.xmlMapInfo.surfaceArray[this.drawTriangles.iSurfaceToUse].vPointsArray.Length; i++)
            { 
                this.dSurfacePoins[i, 0] =
                    this.drawTriangles.xmlMapInfo.surfaceArray[this.drawTriangles.iSurfaceToUse].vPointsArray[i].Z;
                this.dSurfacePoins[i, 1] =
                    this.drawTriangles.xmlMapInfo.surfaceArray[this.drawTriangles.iSurfaceToUse].vPointsArray[i].X;
                this.dSurfacePoins[i, 2] =
                    this.drawTriangles.xmlMapInfo.surfaceArray[this.drawTriangles.iSurfaceToUse].vPointsArray[i].Y;
            }
        }

        /// <summary>
        /// Builds one surface from equal pieces along the trench. Each piece is a flat strip
        /// BottomWidth wide at height 0, a slope on each side reaching -HeightToBottom, and a 12 m
        /// flat apron beyond each slope. The mesh is then tilted, turned and moved onto the trench,
        /// and prepared for drawing and searching.
        /// </summary>
        private void SetUpXMLMap()
        {
            // WallGrade is held in radians from here on, as the tangent below needs.
            wallStruct.WallGrade = wallStruct.WallGrade * UseFul_Constants.fdeg2rad; // Change Degress ti radians
            xmlMapInfo = new XML_Map_Info();
            xmlMapInfo.surfaceArray = new Surfaces[1];

            for (int v = 0; v < xmlMapInfo.surfaceArray.Length; v++)
            {
                xmlMapInfo.surfaceArray[v] = new Surfaces();
            }

            float fLength = 0.0f;
            // Base length is the straight-line distance between the two points for TwoPoints, a
            // fixed 100 m for Point_Direction_AndGrade, and 0 for any other setup type.
            switch (wallStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    fLength = (float)dVector3.Subtract(wallStruct.FirstPoint, wallStruct.SecondCoordinate).Length();
                    break;

                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    fLength = 100.0f;
                    break;

                default:
                    break;
            }
            fLength += 2.0f * wallStruct.fMetersToAddEachEnd; // Extend the wall far back than needs to the wall to be drawed
            // Example: a 25 m trench gives pieces of 8.33 m, so iMaxIndex is round(25 / 8.33) = 3.
            // The 100 m case gives 10 m pieces and an iMaxIndex of 10.
            float fLengthOfEachRoad = SetFLengthToDivideIn(fLength);
            int iMaxIndex = (int)Math.Round(fLength / fLengthOfEachRoad, 0);
            // With fMetersToAddEachEnd zeroed in the constructor, iMinIndex is 0, so iMaxIndex
            // stays as it is and the loop runs from 0 to iMaxIndex - 1.
            int iMinIndex = -(int)Math.Round(wallStruct.fMetersToAddEachEnd / fLengthOfEachRoad, 0);
            iMaxIndex -= iMinIndex;

            float fHeight = -wallStruct.HeightToBottom;
            // Horizontal run of each slope is the height divided by the tangent of WallGrade.
            // Example: HeightToBottom 2 and WallGrade 45 degrees give tan 1 and a 2 m run, so each
            // slope edge sits 2 m outside the strip.
            float fWidthIncrease = (float)Math.Abs(fHeight / (float)Math.Tan(wallStruct.WallGrade));
            float fHalfWidthOfBottom = wallStruct.BottomWidth / 2;
            float fMeterToAddEachSide = 12.0f;
            float fHeightCounter = 0.0f;
            ToAddZalriViaTriangle vToAddTriangle = new ToAddZalriViaTriangle();
            ToAddCoordinate vToAddPoints = new ToAddCoordinate();
            ZalriViaTriangle newTri = new ZalriViaTriangle();

            for (int i = iMinIndex; i < iMaxIndex; i++)
            {
                // Each piece appends 12 points, so its points start at the current count and the
                // triangle indices below are offsets from that start.
                int iFirstIndex = vToAddPoints.iNumberAdded;

                // Distance along the trench where this piece starts; it ends one piece length
                // further. In each piece, even offsets lie on the negative X side and odd offsets
                // on the positive side. Offsets 0-3 form the strip at height 0, 4-7 the slope
                // edges at fHeight, and 8-11 the apron edges, each group listing its near end
                // first and its far end second.
                fHeightCounter = fLengthOfEachRoad * i;
                // x            z                y
                vToAddPoints.Add(new Vector3(-fHalfWidthOfBottom, 0, fHeightCounter));
                vToAddPoints.Add(new Vector3(fHalfWidthOfBottom, 0, fHeightCounter));
                vToAddPoints.Add(new Vector3(-fHalfWidthOfBottom, 0, fHeightCounter + fLengthOfEachRoad));
                vToAddPoints.Add(new Vector3(fHalfWidthOfBottom, 0, fHeightCounter + fLengthOfEachRoad));

                vToAddPoints.Add(new Vector3(-fHalfWidthOfBottom - fWidthIncrease, fHeight, fHeightCounter));
                vToAddPoints.Add(new Vector3(fHalfWidthOfBottom + fWidthIncrease, fHeight, fHeightCounter));
                vToAddPoints.Add(new Vector3(-fHalfWidthOfBottom - fWidthIncrease, fHeight, fHeightCounter + fLengthOfEachRoad));               
                vToAddPoints.Add(new Vector3(fHalfWidthOfBottom + fWidthIncrease, fHeight, fHeightCounter + fLengthOfEachRoad));

                // The aprons keep the slope-edge height fHeight and reach fMeterToAddEachSide
                // beyond the slope edges.
                vToAddPoints.Add(new Vector3(-fHalfWidthOfBottom - fWidthIncrease - fMeterToAddEachSide, fHeight, fHeightCounter));
                vToAddPoints.Add(new Vector3(fHalfWidthOfBottom + fWidthIncrease + fMeterToAddEachSide, fHeight, fHeightCounter));
                vToAddPoints.Add(new Vector3(-fHalfWidthOfBottom - fWidthIncrease - fMeterToAddEachSide, fHeight, fHeightCounter + fLengthOfEachRoad));               
                vToAddPoints.Add(new Vector3(fHalfWidthOfBottom + fWidthIncrease + fMeterToAddEachSide, fHeight, fHeightCounter + fLengthOfEachRoad));

                // 1 = 0 1 2 // 2 = 1 2 3 // 3 = 0 4 6 // 4 = 0 2 6 // 5 = 4 8 10 // 6 = 10 4 6 // 7 = 1 5 3 // 8 = 5 3 7 // 9 = 5 9 7 // 10 =  7 9 11

                newTri.Number_First_Point = iFirstIndex + 0;
                newTri.Number_Second_Point = iFirstIndex + 1;
                newTri.Number_Third_Point = iFirstIndex + 2;
                // Ten triangles per piece cover five quads: the strip (0,1,3,2), the left slope
                // (0,4,6,2), the left apron (4,8,10,6), the right slope (1,5,7,3) and the right
                // apron (5,9,11,7). Pieces share no indices, so each seam between pieces repeats
                // the same coordinates under new indices.
                vToAddTriangle.Add(newTri);

                newTri.Number_First_Point = iFirstIndex + 1;
                newTri.Number_Second_Point = iFirstIndex + 2;
                newTri.Number_Third_Point = iFirstIndex + 3;
                vToAddTriangle.Add(newTri);

                newTri.Number_First_Point = iFirstIndex + 0;
                newTri.Number_Second_Point = iFirstIndex + 4;
                newTri.Number_Third_Point = iFirstIndex + 6;
                vToAddTriangle.Add(newTri);

                newTri.Number_First_Point = iFirstIndex + 0;
                newTri.Number_Second_Point = iFirstIndex + 2;
                newTri.Number_Third_Point = iFirstIndex + 6;
                vToAddTriangle.Add(newTri);

                newTri.Number_First_Point = iFirstIndex + 4;
                newTri.Number_Second_Point = iFirstIndex + 8;
                newTri.Number_Third_Point = iFirstIndex + 10;
                vToAddTriangle.Add(newTri);

                newTri.Number_First_Point = iFirstIndex + 10;
                newTri.Number_Second_Point = iFirstIndex + 4;
                newTri.Number_Third_Point = iFirstIndex + 6;
                vToAddTriangle.Add(newTri);

                newTri.Number_First_Point = iFirstIndex + 1;
                newTri.Number_Second_Point = iFirstIndex + 5;
                newTri.Number_Third_Point = iFirstIndex + 3;
                vToAddTriangle.Add(newTri);

                newTri.Number_First_Point = iFirstIndex + 5;
                newTri.Number_Second_Point = iFirstIndex + 3;
                newTri.Number_Third_Point = iFirstIndex + 7;
                vToAddTriangle.Add(newTri);

                newTri.Number_First_Point = iFirstIndex + 5;
                newTri.Number_Second_Point = iFirstIndex + 9;
                newTri.Number_Third_Point = iFirstIndex + 7;
                vToAddTriangle.Add(newTri);

                newTri.Number_First_Point = iFirstIndex + 7;
                newTri.Number_Second_Point = iFirstIndex + 9;
                newTri.Number_Third_Point = iFirstIndex + 11;
                vToAddTriangle.Add(newTri);
            }

            // At this point the mesh is in local coordinates: X across the trench, Y as height,
            // and Z along the trench starting at 0.
            xmlMapInfo.surfaceArray[0].vPointsArray = vToAddPoints.GetArray();
            xmlMapInfo.surfaceArray[0].zalriViaTriangels = vToAddTriangle.GetArray();
            // rotate the road so it looks like it is aimed towards east when program starts
            for (int i = 0; i < xmlMapInfo.surfaceArray[0].vPointsArray.Length; i++)
            {
                // The tilt about X is minus the arctangent of the decimal grade, so a grade of
                // 0.02 tilts by about 1.15 degrees. The turn about Y uses Direction in radians,
                // and both transforms change the array element in place.
                xmlMapInfo.surfaceArray[0].vPointsArray[i].TransformCoordinate(Microsoft.DirectX.Matrix.RotationX(
                    -(float)Math.Atan(wallStruct.Grade)));
                // After turning, each point is shifted by FirstPoint. World Y is used for the mesh
                // X, world Z for height and world X for the mesh Z, matching the mesh's own axis
                // order.
                xmlMapInfo.surfaceArray[0].vPointsArray[i].TransformCoordinate(
                    Microsoft.DirectX.Matrix.RotationY(wallStruct.Direction));
                // Here I am switching x with z
                xmlMapInfo.surfaceArray[0].vPointsArray[i].Add(new Vector3((float)wallStruct.FirstPoint.Y,
                    (float)wallStruct.FirstPoint.Z, (float)wallStruct.FirstPoint.X));
            }

            // Runs on the final world positions, before any per-triangle data is computed.
            ReadXMLFromFile.RemoveTriangleDuplicates(ref xmlMapInfo.surfaceArray[0]);

            readXMLCaml = new ReadXMLCalculationClass();
            //  Should sort if they are clockwise or not so I can more easily see if there are clock wise
            readXMLCaml.SortTrianglesClockwise(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            // Normals, light angle, barycentres, colours, numbering and neighbours are computed on
            // the arrays left after duplicate removal. Colours use the project's current gamma and
            // difference scale, the same inputs that RecalculateColorTriangles reads again later.
            readXMLCaml.CalculateNormalOfTriangle(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.CalculateAngleOfNormalOfTriangleVLightDirection(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.SetBarryCenter(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.SetColorOfTriangle(
                ref xmlMapInfo.surfaceArray[0].zalriViaTriangels,
                mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(
                    mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
                mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(
                    mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
            readXMLCaml.SetNumberInSurfaceFaces(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.FindTriangleNeighbours(ref xmlMapInfo.surfaceArray[0],
                ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);

            // A separate array filled element by element, so any later reordering of
            // zalriViaTriangels does not reorder this one. The constructor hands this array to
            // TIN_file_calculations.
            xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels =
                new ZalriViaTriangle[xmlMapInfo.surfaceArray[0].zalriViaTriangels.Length];

            for (int i = 0; i < xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels.Length; i++)
            {
                xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels[i] =
                    xmlMapInfo.surfaceArray[0].zalriViaTriangels[i];
            }
            // In demo or 2D mode, a start position is set at the middle point of the mesh, raised
            // by 4. The index is Math.Round(Length / 2.0), which rounds halves to even: 12 points
            // give index 6, and 13 points give round(6.5) = 6.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gpsInformation.DemoModeToAdd = new dVector3(xmlMapInfo.surfaceArray[0].vPointsArray[(int)Math.Round(xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2.0, 0)].X, ((double)xmlMapInfo.surfaceArray[0].vPointsArray[(int)Math.Round(xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2.0, 0)].Y + 4.0f), xmlMapInfo.surfaceArray[0].vPointsArray[(int)Math.Round(xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2.0, 0)].Z);
            }
        }
        #endregion // ends constructors

        /// <summary>
        /// This method is only used whenever ReCalculateColorOfTriangles is executed
        /// </summary>
        public override void RecalculateColorTriangles()
        {
            // Re-reads gamma and difference scale from the current project and repeats only the
            // colour step; the geometry steps of SetUpXMLMap are not run again.
            readXMLCaml.SetColorOfTriangle(
                ref xmlMapInfo.surfaceArray[0].zalriViaTriangels,
                mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(
                    mainMenuForm.zalriViaProjectSettingsIO.CurrentProject),
                mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(
                    mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
        }

        /// <summary>
        /// Returns the length of each piece of the wall: the incoming length
        /// divided into equal pieces, none longer than 10 meters.
        /// </summary>
        float SetFLengthToDivideIn(float fLengtIncoming)
        {
            // Tries 1, 2, 3 and so on equal pieces until a piece is 10 m or shorter; the starting
            // value of 30 only forces the first pass. Example: 25 m gives 25, then 12.5, then
            // 8.33, which is returned. 6 m returns 6 after one pass, and 100 m stops at exactly 10
            // because the test is strictly greater.
            float fLengthToDevideBy = 30.0f;
            int i = 1;
            while (fLengthToDevideBy > 10.0)
            {
                fLengthToDevideBy = fLengtIncoming / i;
                i++;
            }
            return fLengthToDevideBy;
        }

        #region overides

        /// <summary>
        /// Only refreshes the float copy used for guide lines and the arrow. dBucketCoordinate,
        /// which places the cut lines, changes only in GetHeightFromBucketCoordinate.
        /// </summary>
        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
        }

        /// <summary>
        /// Paints into the offscreen graphics, not the screen, in layer order: green clear, ground
        /// triangles, each background map, stored points, the selected height point and benchmarks.
        /// Later layers cover earlier ones.
        /// </summary>
        public override void ReDrawGround()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics,
                mainMenuForm.HighContrast);
            drawTriangles.DrawGround(graphics, true, gpsGetInfo);

            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStruct(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i]
                    , gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            RedrawPointsStored();

            // When this flag is set, iBackMapPoint and jBackMapPoint must index an existing
            // background map and vector.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                drawTriangles.drawPoint(graphics,
                    mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.
                    drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint]
                    , drawTriangles.ZalriViaWhiteBrush);
            }

            if (gpsGetInfo.ShouldBencharksBeDrawn)
            {
                gpsGetInfo.DrawBenchmarks(graphics);
            }
        }

        /// <summary>
        /// Same layering as ReDrawGround using the map-view calls, plus DXF text on top when
        /// DrawTextDXF is set. It overwrites the same ScreenBitmap.
        /// </summary>
        public void ReDrawGroundMapView()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics,
                mainMenuForm.HighContrast);
            drawTriangles.DrawGroundMapView(graphics, true, gpsGetInfo);

            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStructMapView(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i]
                    , gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            RedrawPointsStoredMapView();

            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                drawTriangles.drawPointMapView(graphics,
                    mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.
                    drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint]
                    , drawTriangles.ZalriViaWhiteBrush);
            }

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
        /// Draws the stored documentation points only when bShowStoredPoints is set, into the
        /// offscreen graphics like the other ReDrawGround layers.
        /// </summary>
        public override void RedrawPointsStored()
        {
            if (gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(graphics,
                    mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }

        /// <summary>
        /// Map-view counterpart, called by ReDrawGroundMapView.
        /// </summary>
        public void RedrawPointsStoredMapView()
        {
            if (gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(graphics,
                    mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }

        /// <summary>
        /// Sets up fGradeX & fGradeZ 
        /// </summary>
        private void SetUpVariables()
        {
            // Must run before SetUpXMLMap, which reads Grade as a decimal slope and Direction in
            // radians. fGradeX and fGradeZ split the grade by the sine and cosine of Direction.
            // Any other setup type leaves all four values as they were read.
            switch (wallStruct.typeOfVectorSetup)
            {
                // Grade is rise over horizontal distance. Example: from (0, 0, 10) to (30, 40, 11)
                // the rise is 1 over 50 m, so the grade is 0.02. Direction is atan2(40, 30) =
                // 0.927 rad, giving fGradeX 0.016 and fGradeZ 0.012.
                case TypeOfVectorSetup.TwoPoints:
                    // Can't check for directions, when going around the circle
                    // so wallGrade is always reseted
                    wallStruct.Grade = (((float)wallStruct.SecondCoordinate.Z
                        - (float)wallStruct.FirstPoint.Z) /
                        (float)Math.Sqrt((wallStruct.FirstPoint.X - wallStruct.SecondCoordinate.X) *
                        (wallStruct.FirstPoint.X - wallStruct.SecondCoordinate.X) +
                        (wallStruct.FirstPoint.Y - wallStruct.SecondCoordinate.Y) *
                        (wallStruct.FirstPoint.Y - wallStruct.SecondCoordinate.Y)));
                    wallStruct.Direction = (float)Math.Atan2((wallStruct.SecondCoordinate.Y - wallStruct.FirstPoint.Y),
                        (wallStruct.SecondCoordinate.X - wallStruct.FirstPoint.X));
                    fGradeX = wallStruct.Grade * (float)Math.Sin(wallStruct.Direction);
                    fGradeZ = wallStruct.Grade * (float)Math.Cos(wallStruct.Direction);
                    break;

                // Grade arrives in percent and Direction in degrees. For example, 2 percent at 90
                // degrees becomes 0.02 at pi/2, giving fGradeX 0.02 and fGradeZ about 0.
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    wallStruct.Grade = wallStruct.Grade / 100; // change from percentage to decimal calculations
                    wallStruct.Direction = wallStruct.Direction * UseFul_Constants.fdeg2rad; // change from degress to radians
                    fGradeX = wallStruct.Grade * (float)Math.Sin(wallStruct.Direction);
                    fGradeZ = wallStruct.Grade * (float)Math.Cos(wallStruct.Direction);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// This method returns the points to be drawn of the excavator's cuts,
        /// in a Point-array
        /// </summary>
        /// <returns>Point-array</returns>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // Reads the arrays from the last GetHeightFromBucketCoordinate call, so that call must
            // come first. Main profile rows keep their sign, and extra-length rows are appended
            // with X negated, which puts them on the other side of the origin. Example: at 20
            // pixels per metre, a row (1.25, -0.5) becomes (25, -10).
            pointArrayToReurn = new Point[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];

            for (int i = 0; i < fLineSegments.GetLength(0); i++)
            {
                pointArrayToReurn[i].X = (int)Math.Round(fMeterEqualsPixels * fLineSegments[i, 0], 0);
                pointArrayToReurn[i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments[i, 1], 0);
            }

            for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
            {
                pointArrayToReurn[fLineSegments.GetLength(0) + i].X =
                    -(int)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 0], 0);

                 pointArrayToReurn[fLineSegments.GetLength(0) + i].Y =
                     (int)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 1], 0);
            }
            return pointArrayToReurn;
        }

        /// <summary>
        /// Answers from the left profile of the last height call together with fDepth;
        /// MathLibrary.IfIntersectReturnIntersectionPoint writes fResultingHeight and gives the
        /// result.
        /// </summary>
        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight,
            dVector3 dBucketCoordinateRight)
        {
            return MathLibrary.IfIntersectReturnIntersectionPoint(this.fLineSegments_Left,
                fSideWaysDiff, fHeightDiff,
                ref fResultingHeight,
                this.fDepth);
        }

        /// <summary>
        /// This method returns the points to be drawn of the bucket's cuts,
        /// in a Point-array
        /// </summary>
        /// <returns>Point-array</returns>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // Builds one polyline: the left profile is walked from its last row to its first with
            // X negated, then the right profile follows in order. The final loop negates every X,
            // so left points end with their stored sign and right points are mirrored. Example: at
            // 20 pixels per metre, a left row (0.8, 0.1) becomes (-16, 2) and then (16, 2).
            pointArrayToReurn = new Point[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];

            for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
            {
                pointArrayToReurn[i].X = -(int)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0], 0);
                pointArrayToReurn[i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1], 0);
            }

            for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
            {
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].X =
                    +(int)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 0], 0);
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].Y =
                     (int)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 1], 0);
            }

            for (int i = 0; i < pointArrayToReurn.Length; i++)
            {
                pointArrayToReurn[i].X = -pointArrayToReurn[i].X;
            }
            return pointArrayToReurn;
        }

        /// <summary>
        /// Call once per frame before drawing; it refreshes the bucket copies, the profile arrays,
        /// fDepth, the grade gains, the triangle row and LVI_Exception. Returns fDepth on success
        /// and 0 otherwise, so a 0 result must be read together with
        /// bCutLineAndHeightSuccesfullyCalculated.
        /// </summary>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming,
            float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS,
            float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            //  xyz
            if (Math.Abs(fBucketRightSideLength)> Math.Abs(fBucketLeftSideLength))
            {
                // Width is twice the larger absolute side length. Example: left -0.6 and right 0.5
                // give 1.2.
                fWidth_of_T = Math.Abs(fBucketRightSideLength * 2);
            }
            else
            {
                fWidth_of_T = Math.Abs(fBucketLeftSideLength * 2);
            }
            dBucketCoordinate.X = dBucketCoordinateIncoming.X;
            dBucketCoordinate.Y = dBucketCoordinateIncoming.Y;
            dBucketCoordinate.Z = dBucketCoordinateIncoming.Z;

            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;

            //  zxy
            Matrix mLineVectorMatrix = new Matrix(new double[3] { dBoomParallelCoordinateIncoming.Z,
                    dBoomParallelCoordinateIncoming.X,
                    dBoomParallelCoordinateIncoming.Y }, 1);
            // Points go to the intersection as 3x1 column matrices in Z, X, Y order, each built as
            // a single row and then transposed.
            mLineVectorMatrix.Transpose();

            //  zxy
            Matrix mMachineCordinate = new Matrix(new double[3] { dBucketCoordinate.Z,
                    dBucketCoordinate.X,
                    dBucketCoordinate.Y }, 1);
            mMachineCordinate.Transpose();

            // Forward runs from the boom-parallel point to the bucket, and sideways from the left
            // tip to the right tip, both as horizontal angles. Only the draw methods use them, to
            // place the cut lines.
            forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming, dBucketCoordinate);
            sideWaysDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);
            // In demo or 2D mode, the centre is the boom-parallel point moved by 0.2 on its first,
            // Z, component. Otherwise it comes from gpsInformation, with its components passed as
            // X, Y, Z without the reordering used for the other points.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                                                        // For DEMO purpose only
                mCentreOfSphere = new Matrix(new double[3] { dBoomParallelCoordinateIncoming.Z - 0.2,
                    dBoomParallelCoordinateIncoming.X,
                    dBoomParallelCoordinateIncoming.Y }, 1);
                mCentreOfSphere.Transpose();
            }
            else
            {
                mCentreOfSphere = new Matrix(new double[3] { mainMenuForm.gpsInformation.CentreOfSphere.X,
                    mainMenuForm.gpsInformation.CentreOfSphere.Y,
                    mainMenuForm.gpsInformation.CentreOfSphere.Z}, 1);
                mCentreOfSphere.Transpose();
            }

            Matrix mLeftBucketPoint = new Matrix(new double[3] { dLeftBucketTipIncoming.Z,
                    dLeftBucketTipIncoming.X,
                    dLeftBucketTipIncoming.Y }, 1);
            mLeftBucketPoint.Transpose();
            Matrix mRightBucketPoint = new Matrix(new double[3] { dRightBucketTipIncoming.Z,
                    dRightBucketTipIncoming.X,
                    dRightBucketTipIncoming.Y }, 1);
            mRightBucketPoint.Transpose();

            // Returns whether the intersection succeeded; every out value is overwritten on each
            // call.
            bCutLineAndHeightSuccesfullyCalculated = tinFileCalculations.LinesOfVerticalIntersection(
                mCentreOfSphere, fWidth_of_T, fExtraLengthIncoming,
                mLineVectorMatrix, mMachineCordinate, 
                dSurfacePoins,
                drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFaces,
                drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFacesNeighbours, out fLineSegments,
                out fLineSegments_Left,
                out fLineSegments_Right, 
                out fLineSegments_ExtraLength, out fGradeTotalGain,
                out fGradeTotalGainBucketView,
                out fDepth,
                out iRowNumberOf_iFaces_of_P5_BT,
                out LVI_Exception,
                mLeftBucketPoint, mRightBucketPoint);
            // The two gains come back as angles and are replaced by their tangent, a rise-over-run
            // slope. Example: 0.1 rad becomes about 0.1003.
            fGradeTotalGainBucketView = (float)Math.Tan(fGradeTotalGainBucketView); // make it drawable
            fGradeTotalGain = (float)Math.Tan(fGradeTotalGain); // make it drawable
            if (bCutLineAndHeightSuccesfullyCalculated)
            {
                return fDepth;
            }
            else
            {
                return 0.0f;
            }
        }

        /// <summary>
        /// The way to dispose of this object
        /// </summary>
        public override void Dispose()
        {
            // Disposes everything the object holds, including camClass, which was passed in, so
            // the caller must not use that camera afterwards.
            if (drawExcavatorIn3D != null)
            {
                drawExcavatorIn3D.Dispose();
            }
            if (camClass != null)
                this.camClass.Dispose();
            if (ScreenBitmap != null)
                this.ScreenBitmap.Dispose();
            if (xmlMapInfo != null)
                this.xmlMapInfo.Dispose();
            if (graphics != null)
                this.graphics.Dispose();
            if (drawTriangles != null)
                this.drawTriangles.Dispose();
        }

        /// <summary>
        /// Possible to get Bucket Coordinate as point
        /// </summary>
        /// <param name="dBucketCoordinateIncoming"></param>
        /// <returns></returns>
        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            // Uses the TriangleExcavatorClass built in the constructor with the same camera and
            // project height adjustment.
            return drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }

        /// <summary>
        /// Draws an excavator in 3D format with light
        /// </summary>
        public override void DrawIn3D(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum,
            dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            // Layer order per frame: the cached ground bitmap, the triangle under the bucket, the
            // guide lines, the cut lines and arrow, and finally the machine or the cross on top.
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            // The highlighted triangle is drawn only when the last intersection left LVI_Exception
            // at EXIT_NOT_SET and the machine is not shown as a cross.
            if (LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET)
            {
                if (!drawCross)
                {
                    drawTriangles.DrawSingleTriangle(iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming,
                        dSurfacePoins, heightOfBucketEnum);
                }
            }

            if (gpsGetInfo.bMeasureAgainstString)
            {
                // north vector
                Vector3 vNorthVector = gpsGetInfo.vVectorToUseToDrawDistToLine;
                // vNorthVector is a copy of the target point moved to the bucket height. The first
                // line is therefore vertical at the target, and the second is horizontal to the
                // bucket. The distance is measured in X and Z only, and the height is bucket Y
                // minus target Y.
                vNorthVector.Y = vBucketCoordinate.Y;
                
                vToDraw[0] = vNorthVector;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming,
                    vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2f);

                vToDraw[0] = vNorthVector;
                vToDraw[1] = vBucketCoordinate;

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming,
                    vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2f);

                gpsGetInfo.fDistanseToPointWhenPoint = (float)dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y -
                    gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }
            // Draws a blue line from the bucket to the selected background point and overwrites
            // fDistanseToPointWhenPoint, so with both options on, this distance is the one kept.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.
                    drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming,
                   vToDraw, Color.Blue, gpsGetInfo.camClass, 1f);
                gpsGetInfo.fDistanseToPointWhenPoint = (float)dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }

            if (bCutLineAndHeightSuccesfullyCalculated)
            {
                if (gpsGetInfo.DrawCutlines)
                {
                    // Main profile rows are placed backwards along forwardDirection and
                    // extra-length rows forwards, each lowered from the bucket height by column 1.
                    // Example: with forwardDirection 0 and bucket (10, 5, 20), a main row (2, 0.5)
                    // lands at (10, 4.5, 18) and an extra row (2, 0.5) lands at (10, 4.5, 22).
                    Vector3[] DrawCutLinePoint = new Vector3[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];

                    for (int i = 0; i < fLineSegments.GetLength(0); i++)
                    {
                        DrawCutLinePoint[i] = new Vector3(
                            -(float)Math.Sin(forwardDirection) * fLineSegments[i, 0] + (float)dBucketCoordinate.X,
                            (float)dBucketCoordinate.Y - fLineSegments[i, 1],
                            -(float)Math.Cos(forwardDirection) * fLineSegments[i, 0] + (float)dBucketCoordinate.Z
                            );
                    }


                    for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                    {
                        DrawCutLinePoint[i + fLineSegments.GetLength(0)] = new Vector3(
                            (float)Math.Sin(forwardDirection) * fLineSegments_ExtraLength[i, 0] + (float)dBucketCoordinate.X,
                                    (float)dBucketCoordinate.Y - fLineSegments_ExtraLength[i, 1],
                            (float)Math.Cos(forwardDirection) * fLineSegments_ExtraLength[i, 0] + (float)dBucketCoordinate.Z);
                    }


                    mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming,
                        DrawCutLinePoint, gpsGetInfo.CutlineColor, gpsGetInfo.camClass,
                        gpsGetInfo.WidthPenCutlines);
                    // The sideways profile is drawn as a single polyline: left rows in reverse
                    // order along the positive sideWaysDirection, then right rows in order along
                    // its negative.
                    DrawCutLinePoint = new Vector3[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];

                    for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
                    {
                        DrawCutLinePoint[i] = new Vector3(
                                            (float)Math.Sin(sideWaysDirection) * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] + (float)dBucketCoordinate.X,
                                            (float)dBucketCoordinate.Y - fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1],
                                            (float)Math.Cos(sideWaysDirection) * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] + (float)dBucketCoordinate.Z
                            );
                    }


                    for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
                    {
                        DrawCutLinePoint[i + fLineSegments_Left.GetLength(0)] = new Vector3(
                            -(float)Math.Sin(sideWaysDirection) * fLineSegments_Right[i, 0] + (float)dBucketCoordinate.X,
                                    (float)dBucketCoordinate.Y - fLineSegments_Right[i, 1],
                            -(float)Math.Cos(sideWaysDirection) * fLineSegments_Right[i, 0] + (float)dBucketCoordinate.Z);
                    }

                    mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming,
                        DrawCutLinePoint, gpsGetInfo.CutlineColor, gpsGetInfo.camClass,
                        gpsGetInfo.WidthPenCutlines);
                }

                // Drawn at the float bucket copy and given fDepth; it appears only after a
                // successful height call.
                if (gpsGetInfo.DrawArrow)
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawArrow(vBucketCoordinate, fDepth, graphicsIncoming,
                        gpsGetInfo.ArrowBrush, this.camClass, gpsGetInfo.ArrowPen);
                }
            }

            // The machine is drawn last, so it sits above every other layer.
            if (!drawCross)
                drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            else
                DrawExcavatorAsCross(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        /// <summary>
        /// MapView = No Rotation
        /// </summary>
        /// <param name="graphicsIncoming"></param>
        /// <param name="heightOfBucketEnum"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        /// <param name="dLeftBucketCoordinateIncoming"></param>
        /// <param name="dRightBucketCoordinateIncoming"></param>
        /// <param name="drawCross"></param>
        public void DrawIn3DMapView(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum,
            dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            // Same layering and profile placement as DrawIn3D using the map-view drawing calls,
            // but without the depth arrow.
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            if (LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET)
            {
                if (!drawCross)
                {
                    drawTriangles.DrawSingleTriangle(iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming,
                        dSurfacePoins, heightOfBucketEnum);
                }
            }

            if (gpsGetInfo.bMeasureAgainstString)
            {
                // north vector
                Vector3 vNorthVector = gpsGetInfo.vVectorToUseToDrawDistToLine;
                // Same vertical and horizontal guide lines and the same distance and height values
                // as in DrawIn3D.
                vNorthVector.Y = vBucketCoordinate.Y;

                vToDraw[0] = vNorthVector;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming,
                    vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2f);

                vToDraw[0] = vNorthVector;
                vToDraw[1] = vBucketCoordinate;

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming,
                    vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2f);

                gpsGetInfo.fDistanseToPointWhenPoint = (float)dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y -
                    gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.
                    drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming,
                   vToDraw, Color.Blue, gpsGetInfo.camClass, 1f);
                gpsGetInfo.fDistanseToPointWhenPoint = (float)dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }

            if (bCutLineAndHeightSuccesfullyCalculated)
            {
                if (gpsGetInfo.DrawCutlines)
                {
                    Vector3[] DrawCutLinePoint = new Vector3[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];

                    for (int i = 0; i < fLineSegments.GetLength(0); i++)
                    {
                        DrawCutLinePoint[i] = new Vector3(
                            -(float)Math.Sin(forwardDirection) * fLineSegments[i, 0] + (float)dBucketCoordinate.X,
                            (float)dBucketCoordinate.Y - fLineSegments[i, 1],
                            -(float)Math.Cos(forwardDirection) * fLineSegments[i, 0] + (float)dBucketCoordinate.Z
                            );
                    }


                    for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                    {
                        DrawCutLinePoint[i + fLineSegments.GetLength(0)] = new Vector3(
                            (float)Math.Sin(forwardDirection) * fLineSegments_ExtraLength[i, 0] + (float)dBucketCoordinate.X,
                                    (float)dBucketCoordinate.Y - fLineSegments_ExtraLength[i, 1],
                            (float)Math.Cos(forwardDirection) * fLineSegments_ExtraLength[i, 0] + (float)dBucketCoordinate.Z);
                    }


                    mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming,
                        DrawCutLinePoint, gpsGetInfo.CutlineColor, gpsGetInfo.camClass,
                        gpsGetInfo.WidthPenCutlines);
                    DrawCutLinePoint = new Vector3[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];

                    for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
                    {
                        DrawCutLinePoint[i] = new Vector3(
                                            (float)Math.Sin(sideWaysDirection) * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] + (float)dBucketCoordinate.X,
                                            (float)dBucketCoordinate.Y - fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1],
                                            (float)Math.Cos(sideWaysDirection) * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] + (float)dBucketCoordinate.Z
                            );
                    }


                    for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
                    {
                        DrawCutLinePoint[i + fLineSegments_Left.GetLength(0)] = new Vector3(
                            -(float)Math.Sin(sideWaysDirection) * fLineSegments_Right[i, 0] + (float)dBucketCoordinate.X,
                                    (float)dBucketCoordinate.Y - fLineSegments_Right[i, 1],
                            -(float)Math.Cos(sideWaysDirection) * fLineSegments_Right[i, 0] + (float)dBucketCoordinate.Z);
                    }

                    mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming,
                        DrawCutLinePoint, gpsGetInfo.CutlineColor, gpsGetInfo.camClass,
                        gpsGetInfo.WidthPenCutlines);
                }
            }

            if (!drawCross)
                drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming);
            else
                DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        ///<summary>
        /// This method Draws an excavator as a cross with cut lines in 3D
        /// on the GPS.
        /// </summary>
        /// <param name="heightOfBucket">A HeightOfBucket enum</param>
        /// <param name="graphics">Graphics object</param>
        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            // Delegates wholly to drawExcavatorIn3D; DrawIn3D calls this when drawCross is set.
            drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        /// <summary>
        ///Draws an Excavator as a cross, where line segments stretch longer
        ///to the left side of the screen. Used in 2D.
        /// </summary>
        /// <param name="heightOfBucket">A HeightOfBucket enum</param>
        /// <param name="graphics">Graphics object</param>
        public void DrawExcavatorAsCrossMapView(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            // Map-view counterpart, called by DrawIn3DMapView when drawCross is set.
            drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }
        #endregion // ends overrides
    }
}
