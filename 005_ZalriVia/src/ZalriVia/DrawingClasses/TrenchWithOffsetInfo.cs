/*
 * Builds a synthetic trench surface from the dig settings for DrawTriangles and
 * TIN_file_calculations. The trench is straight and 100 units long, with a flat bottom, sloped
 * walls and a flat strip beyond each wall top, and it is tilted along Z by the grade. The
 * constructor reads the depth settings and then calls SetValues. SetValues reads width, grade and
 * wall slope, meshes the trench in SetUpXMLMap and copies its points into a Z, X, Y table.
 * GetHeightFromBucketCoordinate intersects that surface around the bucket and stores segments,
 * depth and grades in fields, which the point-array methods and GetHeightOtherBuTip then read.
 */
using System;
using System.Drawing;
using Microsoft.DirectX;
using TorlaLin.Forms.MainMenu;
using ZalriVia.DrawingClasses.HelpFullClasses;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using TorlaLin.Enums;
using TorlaLin.Mathematics;
using ZalriVia.DrawingClasses.GPS_Classes;
using ZalriVia.Business.Kinematics;
using Matrix = ZalriVia.Sensor.MathLibrary.Matrix;
namespace ZalriVia.DrawingClasses
{
    public class TrenchWithOffsetInfo
    {
        #region Class Variables
        //Result Arrays
        private Point[] trenchArrayToReturn = new Point[2];

        //Help Variables 
        private float fWidth_of_T = 8f;
        private Vector3 vBucketCoordinate = new Vector3(0, 0, 0); //Bucket, just in case, CrossProduct

        private Vector3[] vToDraw = new Vector3[2];

        //Help Classes
        private MainMenuForm mainMenuForm;
        private TriangleExcavatorClass drawExcavatorIn3D;
        public CameraVariablesClass camClass;
        private Bitmap ScreenBitmap;
        private Graphics graphics;

        //XML Classes
        private XML_Map_Info xmlMapInfo;   //Points and edges to draw in 3dCoordinates
        public DrawTriangles drawTriangles;  // My draw Class
        public double fGradeX;
        private ReadXMLCalculationClass readXMLCaml; //Hold Triangle Normals and so on
        public double fGradeZ;
        private TrenchStruct trenchStruct;
        //TIN RELATED CLASSES
        private TIN_file_calculations tinFileCalculations = null;
        /// <summary>
        /// Holds one row per point of the surface in use, with columns in Z, X, Y order. It is
        /// rebuilt by every SetValues call and passed to the intersection routine alongside
        /// matrices in the same axis order.
        /// </summary>
        private double[,] dSurfacePoins;//Trying to calc Intersection in Tin Class the old way
        /// <summary>
        /// Holds the result of the last intersection. GetHeightFromBucketCoordinate returns 0 both
        /// on failure and for a genuine zero depth, so callers must check this flag to tell them
        /// apart.
        /// </summary>
        public bool bCutLineAndHeightSuccesfullyCalculated = false;
        #endregion
        /// <summary>
        /// DiggingDepthToReferenceHeight is set before SetValues runs because SetUpXMLMap uses it
        /// to place the mesh. Calling SetValues earlier would build the trench with a zero
        /// reference offset.
        /// </summary>
        public TrenchWithOffsetInfo(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming, CameraVariablesClass camClassIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            this.camClass = camClassIncoming;
            drawExcavatorIn3D = new TriangleExcavatorClass(camClass, mainMenuForm, drawImageClassIncoming, 0);
            ScreenBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            graphics = Graphics.FromImage(ScreenBitmap);

            trenchStruct = new ZalriVia.TrenchStruct();

            // C# evaluates arguments left to right, so ReturnPath_TrenchOffsetDigging writes
            // bLengthMeasurement through its out parameter before the second argument reads it.
            // The same pattern repeats for every setting read below.
            this.trenchStruct.HeightToBottom = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

            // Setting 12 selects how the reference offset is found: either as setting 13 minus
            // setting 14, or read directly from setting 0.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
            {
                float heightToGround = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                float heightBucketFromGround = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                // For example, 3.0 from setting 13 and 0.5 from setting 14 give an offset of 2.5.
                this.DiggingDepthToReferenceHeight = heightToGround - heightBucketFromGround;
            }

            else
            {
                this.DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            }
            SetValues(new Vector3(0, 0, 0));

        }
        /// <summary>
        /// FirstPoint is reset from referencePoint on each call, so the shifts SetUpXMLMap applies
        /// to it do not pile up over repeated calls.
        /// </summary>
        public void SetValues(Vector3 referencePoint)
        {
            this.trenchStruct.BottomWidth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            this.trenchStruct.Direction = 0.0f;                                     // Hardcoded
            this.trenchStruct.FirstPoint = new dVector3(referencePoint.X, referencePoint.Y, referencePoint.Z);
            this.trenchStruct.fMetersToAddEachEnd = 0;                              // hard coded
            // The setting is divided by 100, so 2 becomes a grade of 0.02, a rise of 0.02 per unit
            // of trench length.
            this.trenchStruct.Grade = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 100;
            this.trenchStruct.typeOfVectorSetup = TypeOfVectorSetup.Point_Direction_AndGrade;
            // Converts degrees to radians: a setting of 45 gives about 0.785, which SetUpXMLMap
            // passes to Math.Tan.
            this.trenchStruct.WallGrade = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * (float)Math.PI / 180.0f;

            trenchArrayToReturn[0] = new Point();
            trenchArrayToReturn[1] = new Point();

            this.fGradeX = 0;
            // fGradeZ must hold the grade before SetUpXMLMap runs, because the start height is
            // lowered by half the trench length times fGradeZ.
            this.fGradeZ = this.trenchStruct.Grade;
            SetUpXMLMap();

            // Without project settings the surface drawer gets an empty project name; otherwise it
            // gets the current project.
            if (mainMenuForm.zalriViaProjectSettingsIO == null)
                this.drawTriangles = new DrawTriangles(xmlMapInfo, camClass, mainMenuForm, string.Empty);
            else
                this.drawTriangles = new DrawTriangles(xmlMapInfo, camClass, mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            // The TIN helper works on surface 0 and its UnsortedZalriViaTriangels, which
            // SetUpXMLMap fills as its last step, so the mesh must be complete first.
            this.tinFileCalculations = new TIN_file_calculations(drawTriangles, drawTriangles.readXMLCalcClass,
                                        drawTriangles.xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels, drawTriangles.xmlMapInfo.surfaceArray[0]);

            dSurfacePoins = new double[drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length, 3];
            for (int i = 0; i < drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length; i++)
            {
                dSurfacePoins[i, 0] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Z; //Cooridantesystem flip, x-->z & z-->x & y-->y
                dSurfacePoins[i, 1] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].X;
                dSurfacePoins[i, 2] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Y;
            }
        }
        public Point GetBucketCoordinateAsPoint(ZalriVia.Business.Kinematics.dVector3 dBucketCoordinateIncoming)
        {
            return drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }
        public void SetBucketCoordinate(ZalriVia.Business.Kinematics.dVector3 dBucketCoordinateIncoming)
        {

            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
        }
        /// <summary>
        /// Replaces xmlMapInfo with a single surface holding the trench mesh. It places the start
        /// point, splits the length into equal segments and adds twelve vertices and ten triangles
        /// per segment. It then tilts and moves the vertices into place and computes normals,
        /// colours and neighbours.
        /// </summary>
        private void SetUpXMLMap()
        {
            xmlMapInfo = new XML_Map_Info();
            xmlMapInfo.surfaceArray = new Surfaces[1]; //Only one surface when aiming into the ground!
            for (int i = 0; i < xmlMapInfo.surfaceArray.Length; i++)
            {
                xmlMapInfo.surfaceArray[i] = new Surfaces(); //XML_Map_Info.Surfaces
            }

            float fTrenchLength = 0;
            // SetValues always sets Point_Direction_AndGrade and fMetersToAddEachEnd 0, so the
            // length stays 100 here. The TwoPoints branch needs SecondCoordinate.
            switch (trenchStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    fTrenchLength = (float)dVector3.Subtract(trenchStruct.FirstPoint, trenchStruct.SecondCoordinate).Length();
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    fTrenchLength = 100;
                    break;
            }
            // Setting 16 supplies the trench's X position, which replaces the reference point's X
            // instead of being added to it.
            float xToUse = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            fTrenchLength = fTrenchLength + 2 * this.trenchStruct.fMetersToAddEachEnd;// Also a millmove at each end

            // Shifting the start back by half the length centres the trench on the reference Z.
            // With length 100 and reference Z 0, the mesh spans Z -50 to 50 before tilting.
            this.trenchStruct.FirstPoint.Z = (this.trenchStruct.FirstPoint.Z - (fTrenchLength / 2));
            // The start is lowered by the reference offset and by the rise over half the length.
            // After the later tilt, this puts the midpoint at reference Y minus
            // DiggingDepthToReferenceHeight; with grade 0.02 the extra drop is 50 times 0.02,
            // which is 1.
            this.trenchStruct.FirstPoint.Y = this.trenchStruct.FirstPoint.Y - DiggingDepthToReferenceHeight - (fTrenchLength / 2) * fGradeZ;
            this.trenchStruct.FirstPoint.X = xToUse;
            // For length 100, SetFLengthToDivideIn returns 10, so there are 10 divisions. With no
            // end extension the start index is 0 and the loop builds segments 0 to 9.
            float fLengthBetweenToDivideIn = SetFLengthToDivideIn(fTrenchLength);
            int iNumberOfDivisions = (int)Math.Round((fTrenchLength / fLengthBetweenToDivideIn), 0);
            int iNumberOfNormalPossibleDivisionInPattern = -(int)Math.Round((this.trenchStruct.fMetersToAddEachEnd / fLengthBetweenToDivideIn), 0);
            iNumberOfDivisions = iNumberOfDivisions - iNumberOfNormalPossibleDivisionInPattern; //Adding Moves Each End

            float fVerticalDepth = this.trenchStruct.HeightToBottom;
            // Gives the horizontal run of each sloped wall: a depth of 2 with a 45 degree wall
            // gives 2 / tan(0.785), which is 2.
            float fHorizontalDepth = fVerticalDepth / (float)Math.Tan(this.trenchStruct.WallGrade);
            float fBottomWidth_Div2 = this.trenchStruct.BottomWidth / 2.0f;
            // Fixed width of the flat strip that extends outward from each wall top, at the
            // wall-top height.
            float fOverCutWidth = 12.0f;

            float fLocalZ = 0;
            #region Set Coordinates 
            ToAddZalriViaTriangle toAddZalriViaTriangle = new ToAddZalriViaTriangle();
            ToAddCoordinate toAddCoordinate = new ToAddCoordinate();
            ZalriViaTriangle zalriViaTriangle = new ZalriViaTriangle();
            #region i=0
            //First Square
            for (int i = iNumberOfNormalPossibleDivisionInPattern; i < iNumberOfDivisions; i++)
            {
                // Each segment appends its own twelve vertices, numbered from the count already
                // added. Vertices 0 to 3 are bottom corners at Y 0, 4 to 7 are wall tops at Y
                // fVerticalDepth, and 8 to 11 are outer strip edges at the same height. Even
                // numbers lie on the negative X side; 0, 1, 4, 5, 8 and 9 are at the segment start
                // and the others at its end.
                int iNumberOfToAdd = toAddCoordinate.iNumberAdded;
                // Segment i covers local Z from i steps to one step further: with step 10, segment
                // 3 runs from 30 to 40.
                fLocalZ = fLengthBetweenToDivideIn * i;
                //0
                toAddCoordinate.Add(new Vector3(-1 * fBottomWidth_Div2, 0, fLocalZ));
                //1
                toAddCoordinate.Add(new Vector3(1 * fBottomWidth_Div2, 0, fLocalZ));
                //2
                toAddCoordinate.Add(new Vector3(-1 * fBottomWidth_Div2, 0, fLocalZ + fLengthBetweenToDivideIn));
                //3
                toAddCoordinate.Add(new Vector3(1 * fBottomWidth_Div2, 0, fLocalZ + fLengthBetweenToDivideIn));
                //4
                toAddCoordinate.Add(new Vector3(-1 * fBottomWidth_Div2 - fHorizontalDepth, fVerticalDepth, fLocalZ));
                //5
                toAddCoordinate.Add(new Vector3(1 * fBottomWidth_Div2 + fHorizontalDepth, fVerticalDepth, fLocalZ));
                //6
                toAddCoordinate.Add(new Vector3(-1 * fBottomWidth_Div2 - fHorizontalDepth, fVerticalDepth, fLocalZ + fLengthBetweenToDivideIn));
                //7
                toAddCoordinate.Add(new Vector3(1 * fBottomWidth_Div2 + fHorizontalDepth, fVerticalDepth, fLocalZ + fLengthBetweenToDivideIn));
                //8
                toAddCoordinate.Add(new Vector3(-1 * fBottomWidth_Div2 - fHorizontalDepth - fOverCutWidth, fVerticalDepth, fLocalZ));
                //9
                toAddCoordinate.Add(new Vector3(1 * fBottomWidth_Div2 + fHorizontalDepth + fOverCutWidth, fVerticalDepth, fLocalZ));
                //10
                toAddCoordinate.Add(new Vector3(-1 * fBottomWidth_Div2 - fHorizontalDepth - fOverCutWidth, fVerticalDepth, fLocalZ + fLengthBetweenToDivideIn));
                //11
                toAddCoordinate.Add(new Vector3(1 * fBottomWidth_Div2 + fHorizontalDepth + fOverCutWidth, fVerticalDepth, fLocalZ + fLengthBetweenToDivideIn));
                //Triangle
                zalriViaTriangle.Number_First_Point = iNumberOfToAdd;
                // One ZalriViaTriangle variable is reused, with its three indices set before each
                // Add. The triangles (0,1,2) and (1,2,3) cover the bottom rectangle.
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 1;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 2;
                toAddZalriViaTriangle.Add(zalriViaTriangle);
                zalriViaTriangle.Number_First_Point = iNumberOfToAdd + 1;
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 2;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 3;
                toAddZalriViaTriangle.Add(zalriViaTriangle);

                // On the negative X side, (0,4,6) and (0,2,6) form the sloped wall, and (4,8,10)
                // and (10,4,6) form the flat strip beyond it.
                zalriViaTriangle.Number_First_Point = iNumberOfToAdd;
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 4;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 6;
                toAddZalriViaTriangle.Add(zalriViaTriangle);
                zalriViaTriangle.Number_First_Point = iNumberOfToAdd;
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 2;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 6;
                toAddZalriViaTriangle.Add(zalriViaTriangle);
                zalriViaTriangle.Number_First_Point = iNumberOfToAdd + 4;
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 8;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 10;
                toAddZalriViaTriangle.Add(zalriViaTriangle);
                zalriViaTriangle.Number_First_Point = iNumberOfToAdd + 10;
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 4;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 6;
                toAddZalriViaTriangle.Add(zalriViaTriangle);


                // The positive X side mirrors this with (1,5,3) and (5,3,7) for the wall and
                // (5,9,7) and (7,9,11) for the strip, making ten triangles per segment in all.
                zalriViaTriangle.Number_First_Point = iNumberOfToAdd + 1;
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 5;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 3;
                toAddZalriViaTriangle.Add(zalriViaTriangle);
                zalriViaTriangle.Number_First_Point = iNumberOfToAdd + 5;
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 3;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 7;
                toAddZalriViaTriangle.Add(zalriViaTriangle);

                zalriViaTriangle.Number_First_Point = iNumberOfToAdd + 5;
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 9;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 7;
                toAddZalriViaTriangle.Add(zalriViaTriangle);
                zalriViaTriangle.Number_First_Point = iNumberOfToAdd + 7;
                zalriViaTriangle.Number_Second_Point = iNumberOfToAdd + 9;
                zalriViaTriangle.Number_Third_Point = iNumberOfToAdd + 11;
                toAddZalriViaTriangle.Add(zalriViaTriangle);
            }
            // The collected vertices and triangles become surface 0, and the indices stored in the
            // triangles refer to positions in this vertex array.
            this.xmlMapInfo.surfaceArray[0].vPointsArray = toAddCoordinate.GetArray();
            this.xmlMapInfo.surfaceArray[0].zalriViaTriangels = toAddZalriViaTriangle.GetArray();
            for (int i = 0; i < this.xmlMapInfo.surfaceArray[0].vPointsArray.Length; i++)
            {
                // Each vertex is first rotated about X by the grade angle, which pivots the mesh
                // around its local origin, and only then moved by FirstPoint. Swapping these steps
                // would rotate about the world origin instead. For grade 0.02, a vertex at local Z
                // 100 ends about 2 higher than one at Z 0.
                this.xmlMapInfo.surfaceArray[0].vPointsArray[i].TransformCoordinate(Microsoft.DirectX.Matrix.RotationX(-(float)Math.Atan(this.trenchStruct.Grade)));
                this.xmlMapInfo.surfaceArray[0].vPointsArray[i].Add(new Vector3((float)this.trenchStruct.FirstPoint.X, (float)this.trenchStruct.FirstPoint.Y, (float)this.trenchStruct.FirstPoint.Z));
            }
            #endregion
            #endregion
            ReadXMLFromFile.RemoveTriangleDuplicates(ref xmlMapInfo.surfaceArray[0]); //Comes before CaluclationTriangeNormals
            // Duplicates are removed first so that normals, light angles, barycentres, colours,
            // face numbers and neighbour lists are all computed on the final triangle set, in this
            // order.
            readXMLCaml = new ReadXMLCalculationClass();
            readXMLCaml.CalculateNormalOfTriangle(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.CalculateAngleOfNormalOfTriangleVLightDirection(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.SetBarryCenter(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.SetColorOfTriangle(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels, 0.75f, CameraVariablesClass.InitialDifferenceScaleFactor);
            readXMLCaml.SetNumberInSurfaceFaces(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.FindTriangleNeighbours(ref xmlMapInfo.surfaceArray[0], ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            // An extra copy of the triangles is kept in their current order for
            // TIN_file_calculations, which takes UnsortedZalriViaTriangels.
            xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels = new ZalriViaTriangle[xmlMapInfo.surfaceArray[0].zalriViaTriangels.Length];
            for (int i = 0; i < xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels.Length; i++) xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels[i] = xmlMapInfo.surfaceArray[0].zalriViaTriangels[i];
        }
        private Point[] pointArrayToReurn;
        /// <summary>
        /// These segments come from the last LinesOfVerticalIntersection call, and the point-array
        /// methods read columns 0 and 1 as X and Y. They stay null until
        /// GetHeightFromBucketCoordinate first runs.
        /// </summary>
        private float[,] fLineSegments;
        private float[,] fLineSegments_Left;
        private float[,] fLineSegments_Right;
        private float[,] fLineSegments_ExtraLength;
        public float fGradeTotalGain;
        public float fGradeTotalGainBucketView;
        /// <summary>
        /// Depth from the last intersection. GetHeightFromBucketCoordinate returns it on success,
        /// and GetHeightOtherBuTip passes it to the intersection check.
        /// </summary>
        private float fDepth;
        private int iRowNumberOf_iFaces_of_P5_BT;
        public ZalriVia.DrawingClasses.GPS_Classes.ProjectCalculationResultEnum LVI_Exception;
        private dVector3 dBucketCoordinate;
        /// <summary>
        /// Centre passed to the intersection routine, rebuilt on each height query from either the
        /// boom coordinate or the GPS data.
        /// </summary>
        private Matrix mCentreOfSphere;
        // Used to position fBucketHeightToDiggingDepth to specific reference point
        private float DiggingDepthToReferenceHeight;

        /// <summary>
        /// Returns the first fraction length/n, for n = 1, 2, 3 and so on, that is not above 10.
        /// For example, 100 gives 10 with n = 10 and 25 gives 8.33 with n = 3. Any length of 10 or
        /// less comes back unchanged, since the start value of 30 only makes the loop run once.
        /// </summary>
        private float SetFLengthToDivideIn(float fLengtIncoming)
        {
            float fReturn = 30; //Strating Length
            int iCantor = 1;
            while (fReturn > 10)
            {
                fReturn = fLengtIncoming / iCantor;
                iCantor++;
            }
            return fReturn;
        }
        /// <summary>
        /// Scales the main segments and then the extra-length segments by fMeterEqualsPixels into
        /// one newly allocated array, with the main segments first.
        /// </summary>
        public Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            //Build Point Array
            pointArrayToReurn = new Point[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];
            //Slopes
            for (int i = 0; i < fLineSegments.GetLength(0); i++)
            {
                // Math.Round with 0 digits rounds halves to even. With 50 pixels per unit, a point
                // (1.23, -0.41) becomes (62, -20).
                pointArrayToReurn[i].X = (int)Math.Round(fMeterEqualsPixels * fLineSegments[i, 0], 0);
                pointArrayToReurn[i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments[i, 1], 0);
            }
            //Extra Length
            for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
            {
                //Flip For Backwards Calculations :-)
                pointArrayToReurn[fLineSegments.GetLength(0) + i].X = -(int)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 0], 0);
                pointArrayToReurn[fLineSegments.GetLength(0) + i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 1], 0);
            }
            return pointArrayToReurn;
        }
        // fSideWaysDiff must be driven my difference in Z coordinates of Tip and WholeBucket
        // fHeightDiff Must be Driven by dedcucted pitch and roll from ZalriVia_S1.mBucket
        public bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, Vector3 dBucketCoordinateRight)
        {
            // Tests the left-side segments and fDepth from the last height query against the given
            // sideways and height offsets, reporting through fResultingHeight.
            return MathLibrary.IfIntersectReturnIntersectionPoint(fLineSegments_Left, fSideWaysDiff, fHeightDiff, ref fResultingHeight, fDepth);
        }
        /// <summary>
        /// Joins the left segments, read from last to first, and the right segments into one point
        /// array scaled by fMeterEqualsPixels.
        /// </summary>
        public Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            //Build Point Array
            pointArrayToReurn = new Point[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];
            //Slopes
            for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
            {
                // Left points are taken in reverse and X-negated here; the final loop negates X
                // again, so they end with their original sign.
                pointArrayToReurn[i].X = -(int)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0], 0);
                pointArrayToReurn[i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1], 0);
            }
            //Extra Length
            for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
            {
                //Flip For Backwards Calculations :-)
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].X = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 0], 0);
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 1], 0);
            }
            #region Some C# Feel
            // The two negations leave left points with their X sign unchanged and flip X for right
            // points. For example, a right point at X 0.5 with 100 pixels per unit ends at -50.
            for (int i = 0; i < pointArrayToReurn.Length; i++)
            {
                pointArrayToReurn[i].X = -pointArrayToReurn[i].X;
            }
            #endregion
            return pointArrayToReurn;
        }
        /// <summary>
        /// Must Rotate Coordinates
        /// </summary>
        /// <param name="dBucketCoordinateIncoming"></param>
        /// <returns></returns>
        public float GetHeightFromBucketCoordinate(Vector3 dBucketCoordinateIncoming, Vector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, Vector3 dLeftBucketTipIncoming, Vector3 dRightBucketTipIncoming)
        {

            // The T width is twice the larger absolute bucket side, so sides 0.6 and -0.8 give
            // 1.6.
            if (Math.Abs(fBucketRightSideLength) > Math.Abs(fBucketLeftSideLength)) fWidth_of_T = Math.Abs(fBucketRightSideLength * 2); //Set Width of "T", By Bucket widht
            else fWidth_of_T = Math.Abs(fBucketLeftSideLength * 2);

            // dBucketCoordinate keeps the incoming position for the bucket matrix below, and
            // vBucketCoordinate gets the same values as floats.
            dBucketCoordinate.X = dBucketCoordinateIncoming.X;
            dBucketCoordinate.Y = dBucketCoordinateIncoming.Y;
            dBucketCoordinate.Z = dBucketCoordinateIncoming.Z;

            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
            //LINE Calculations
            Matrix mBoomParallelCoordinate = new Matrix(new double[] { dBoomParallelCoordinateIncoming.Z, dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y }, 1);
            // Each point becomes a Matrix with components in Z, X, Y order, the same axis order as
            // dSurfacePoins, and is transposed before use.
            mBoomParallelCoordinate.Transpose();

            Matrix mBucketCoordinate = new Matrix(new double[] { dBucketCoordinate.Z, dBucketCoordinate.X, dBucketCoordinate.Y }, 1);
            mBucketCoordinate.Transpose();

            // In demo or 2D mode the centre is the boom coordinate with 0.2 less in Z; otherwise
            // it is the centre held by the GPS information.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                mCentreOfSphere = new Matrix(new double[] { (dBoomParallelCoordinateIncoming.Z - 0.2), dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y }, 1);
                mCentreOfSphere.Transpose();
            }
            else  //Using Updated (03-2017) Centre
            {
                // Unlike the other matrices, the GPS centre's components are passed in X, Y, Z
                // order as stored.
                mCentreOfSphere = new Matrix(new double[] { mainMenuForm.gpsInformation.CentreOfSphere.X, mainMenuForm.gpsInformation.CentreOfSphere.Y, mainMenuForm.gpsInformation.CentreOfSphere.Z }, 1);
                mCentreOfSphere.Transpose();
            }

            Matrix mLeftBucketTipCoordinate = new Matrix(new double[] { dLeftBucketTipIncoming.Z, dLeftBucketTipIncoming.X, dLeftBucketTipIncoming.Y }, 1);
            mLeftBucketTipCoordinate.Transpose();

            Matrix mRightBucketTipCoordinate = new Matrix(new double[] { dRightBucketTipIncoming.Z, dRightBucketTipIncoming.X, dRightBucketTipIncoming.Y }, 1);
            mRightBucketTipCoordinate.Transpose();

            // Intersects the stored surface using the T width, extra length, boom, bucket, centre
            // and tip matrices. Through its out parameters, the call overwrites every segment
            // field, both grades, fDepth and LVI_Exception.
            bCutLineAndHeightSuccesfullyCalculated = tinFileCalculations.LinesOfVerticalIntersection(mCentreOfSphere, fWidth_of_T, fExtraLengthIncoming, mBoomParallelCoordinate,
                mBucketCoordinate, dSurfacePoins, drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFaces,
                drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFacesNeighbours, out fLineSegments, out fLineSegments_Left, out fLineSegments_Right, out fLineSegments_ExtraLength, out fGradeTotalGain, out fGradeTotalGainBucketView, out fDepth, out iRowNumberOf_iFaces_of_P5_BT, out LVI_Exception, mLeftBucketTipCoordinate, mRightBucketTipCoordinate);

            // Math.Tan takes the returned values as radians and turns them into gradients, so 0.02
            // gives about 0.0200.
            fGradeTotalGainBucketView = (float)Math.Tan(fGradeTotalGainBucketView);
            fGradeTotalGain = (float)Math.Tan(fGradeTotalGain);

            // fDepth is overwritten even on failure, so a later GetHeightOtherBuTip uses the
            // failed call's value.
            if(bCutLineAndHeightSuccesfullyCalculated)
            {
                return fDepth;
            }
            return 0;
        }
        /// <summary>
        /// Releases the helpers created here and also the camera passed into the constructor, so
        /// the caller must not use that camera afterwards.
        /// </summary>
        public void Dispose()
        {
            if (drawExcavatorIn3D != null) drawExcavatorIn3D.Dispose();
            if (this.camClass != null) this.camClass.Dispose();
            if (this.ScreenBitmap != null) ScreenBitmap.Dispose();
            if (this.xmlMapInfo != null) this.xmlMapInfo.Dispose();
            if (this.graphics != null) this.graphics.Dispose();
            if (this.drawTriangles != null) this.drawTriangles.Dispose();

        }
    }
}
