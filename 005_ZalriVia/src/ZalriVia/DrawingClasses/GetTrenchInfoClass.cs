/*
 * Builds a triangulated model of a straight trench with sloped walls and flat side strips from the
 * project's trench settings, then uses it to draw the ground view and to measure the bucket
 * against that surface. The constructor reads and shifts the trench points, derives grade and
 * heading in SetUpVariables, builds, tilts and places the mesh in SetUpXMLMap, hands it to
 * DrawTriangles and TIN_file_calculations, and paints the static scene once into a screen-sized
 * bitmap. GetHeightFromBucketCoordinate runs the intersection and stores cut lines, depth, grades
 * and directions in shared fields. The point-array getters and DrawIn3D / DrawIn3DMapView only
 * read those fields, so they show whatever the last height call produced. Both draw methods copy
 * the cached bitmap first and add the moving overlays on top.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using ZalriVia.DrawingClasses.GPS_Classes;
using ZalriVia.Business.Kinematics;
using Microsoft.DirectX;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Every drawing and height call depends on state built in the constructor; nothing in this
    /// class rebuilds the trench mesh afterwards.
    /// </summary>
    public class GetTrenchInfoClass : GPS_ClassesInterface
    {

        TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm;
        Point[] trenchArrayToReturn = new Point[2];
        TriangleExcavatorClass drawExcavatorIn3D;
        public CameraVariablesClass camClass;

        /// <summary>
        /// Holds the static scene; ReDrawGround and ReDrawGroundMapView paint it through graphics,
        /// and each DrawIn3D or DrawIn3DMapView call copies it before drawing overlays.
        /// </summary>
        Bitmap ScreenBitmap;
        Graphics graphics;
        TorlaLin.HelpClasses.XML_Map_Info xmlMapInfo;
        public DrawTriangles drawTriangles;
        /// <summary>
        /// Grade split along the trench heading: fGradeX = Grade·sin(Direction) and fGradeZ =
        /// Grade·cos(Direction), both set in SetUpVariables.
        /// </summary>
        public double fGradeX;
        TorlaLin.HelpClasses.ReadXMLCalculationClass readXMLCaml;
        public double fGradeZ;
        /// <summary>
        /// Working copy of the trench settings; SetUpVariables and SetUpXMLMap convert its fields
        /// in place (percent to fraction, degrees to radians), so each conversion may run only once
        /// per instance.
        /// </summary>
        ZalriVia.TrenchStruct trenchStruct;
        TIN_file_calculations tinFileCalculations;

        /// <summary>
        /// One row per vertex of the surface DrawTriangles uses, columns Z, X, Y of the drawing
        /// vector; for the trench mesh this gives back project X, Y and height, because SetUpXMLMap
        /// shifted vertices by (FirstPoint.Y, FirstPoint.Z, FirstPoint.X).
        /// </summary>
        double[,] dSurfacePoins;

        /// <summary>
        /// True only when the last intersection succeeded; the draw methods skip cut lines and the
        /// arrow while it is false, and GetHeightFromBucketCoordinate then returns 0.
        /// </summary>
        public bool bCutLineAndHeightSuccesfullyCalculated = false;

        /// <summary>
        /// Reassigned to a new array on every call of the two point-array getters, so an array
        /// already handed out is not changed by a later call.
        /// </summary>
        Point[] pointArrayToReurn;
        /// <summary>
        /// Filled only by LinesOfVerticalIntersection in GetHeightFromBucketCoordinate, and null
        /// until that first runs; column 0 is a horizontal offset from the bucket and column 1 a
        /// drop below bucket height, as DrawIn3D uses them.
        /// </summary>
        float[,] fLineSegments;
        float[,] fLineSegments_Left;
        float[,] fLineSegments_Right;
        float[,] fLineSegments_ExtraLength;

        /// <summary>
        /// Returned as angles by LinesOfVerticalIntersection and turned into slopes with a tangent
        /// right after the call.
        /// </summary>
        public float fGradeTotalGain;
        public float fGradeTotalGainBucketView;


        /// <summary>
        /// Depth from the last intersection; returned by GetHeightFromBucketCoordinate on success
        /// and passed to GetHeightOtherBuTip and DrawArrow.
        /// </summary>
        float fDepth;
        /// <summary>
        /// Result code of the last intersection; the face under the bucket is highlighted only when
        /// it equals EXIT_NOT_SET.
        /// </summary>
        public ProjectCalculationResultEnum LVI_Exception;
        int iRowNumberOf_iFaces_of_P5_BT;

        /// <summary>
        /// Cut width across the bucket; starts at 8 and is replaced on every height call by twice
        /// the longer bucket side.
        /// </summary>
        float fWidth_of_T = 8;
        /// <summary>
        /// Last bucket position given to GetHeightFromBucketCoordinate, in the drawing layout where
        /// Y is height; the cut lines are laid out around it.
        /// </summary>
        dVector3 dBucketCoordinate;
        Microsoft.DirectX.Vector3 vBucketCoordinate = new Microsoft.DirectX.Vector3(0, 0, 0);
        /// <summary>
        /// Two-point buffer reused for each single line the draw methods draw.
        /// </summary>
        Microsoft.DirectX.Vector3[] vToDraw = new Microsoft.DirectX.Vector3[2];
        ZalriVia.Sensor.MathLibrary.Matrix mCentreOfSphere;

        GPS_GetInfoClass gpsGetInfo;
        /// <summary>
        /// Set in GetHeightFromBucketCoordinate: forwardDirection from the boom parallel point to
        /// the bucket, sideWaysDirection from the left to the right bucket tip; their sine and
        /// cosine lay the cut lines into the world.
        /// </summary>
        double forwardDirection;
        double sideWaysDirection;

        /// <summary>
        /// Steps run in a fixed order. Settings are read and shifted, SetUpVariables derives the
        /// grade and heading that SetUpXMLMap needs, and the mesh goes to DrawTriangles. The static
        /// scene is painted, and only then are TIN_file_calculations and dSurfacePoins taken from
        /// the finished surface.
        /// </summary>
        public GetTrenchInfoClass(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming, CameraVariablesClass camClassIncoming, GPS_GetInfoClass gpsGetInfoIncoming)
        {
            gpsGetInfo = gpsGetInfoIncoming;
            mainMenuForm = mainMenuFormIncoming;
            camClass = camClassIncoming;
            drawExcavatorIn3D = new TriangleExcavatorClass(camClass, mainMenuForm, drawImageClassIncoming, gpsGetInfoIncoming.dProjectHeightAdjustment);
            // The bitmap matches the screen resolution, so drawing it at 0,0 covers the whole
            // view.
            ScreenBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            graphics = Graphics.FromImage(ScreenBitmap);

            trenchStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadTrenchStruct(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            trenchStruct = TorlaLin.Mathematics.MathLibrary.RecalculateTrenchStartAndEndPoint(trenchStruct);
            // Cleared after the recalculation, so SetUpXMLMap adds no extra length and its segment
            // loop starts at 0.
            trenchStruct.fMetersToAddEachEnd = 0;

            // Both trench points are moved by the same offset before any mesh is built; Grade and
            // Direction use only differences of the two points, so the shift moves the mesh
            // without changing its slope or heading.
            trenchStruct.FirstPoint = dVector3.Subtract(trenchStruct.FirstPoint, mainMenuForm.ValueToSubtractFromEverything);
            trenchStruct.SecondCoordinate = dVector3.Subtract(trenchStruct.SecondCoordinate, mainMenuForm.ValueToSubtractFromEverything);

            trenchArrayToReturn[0] = new Point();
            trenchArrayToReturn[1] = new Point();

            // Must run before SetUpXMLMap, which tilts and turns the mesh by the Grade and
            // Direction computed here.
            SetUpVariables();
            // A failure while building the mesh is written to the console, and construction
            // continues with whatever xmlMapInfo holds.
            try
            {
                SetUpXMLMap();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }


            // DrawTriangles is given the generated trench surface in xmlMapInfo; ReDrawGround then
            // paints it once into ScreenBitmap.
            drawTriangles = new DrawTriangles(xmlMapInfo, camClass, mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            ReDrawGround();

            // The intersection engine works on surface 0 and its UnsortedZalriViaTriangels copy.
            tinFileCalculations = new TIN_file_calculations(drawTriangles, drawTriangles.readXMLCalcClass, drawTriangles.xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels, drawTriangles.xmlMapInfo.surfaceArray[0]);


            // Copies each vertex into a plain double table in Z, X, Y order, the same order used
            // for the bucket, boom and tip matrices in GetHeightFromBucketCoordinate.
            dSurfacePoins = new double[(drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length), 3];
            for (int i = 0; i < (drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray.Length); i++)
            {
                dSurfacePoins[i, 0] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Z;
                dSurfacePoins[i, 1] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].X;
                dSurfacePoins[i, 2] = drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].vPointsArray[i].Y;
            }

        }

        public override void DrawExcavatorAsCross(ZalriVia.HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        public void DrawExcavatorAsCrossMapView(ZalriVia.HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }


        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            return drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }

        /// <summary>
        /// Updates only the float copy used by the overlays; dBucketCoordinate and the cut lines
        /// keep the values from the last GetHeightFromBucketCoordinate call.
        /// </summary>
        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;

        }

        /// <summary>
        /// Builds the trench as segments of twelve vertices and ten triangles each, in a local
        /// frame where X runs across the trench, Y is height with the floor at 0, and Z runs along
        /// the trench. Every vertex is then tilted, turned and shifted into place, and the shared
        /// triangle processing is run.
        /// </summary>
        void SetUpXMLMap()
        {

            // Converts the wall angle from degrees to radians in place, so this method must run
            // only once per trenchStruct; 60 becomes about 1.047.
            trenchStruct.WallGrade = trenchStruct.WallGrade * (float)(Math.PI / 180.0);



            xmlMapInfo = new TorlaLin.HelpClasses.XML_Map_Info();
            xmlMapInfo.surfaceArray = new TorlaLin.HelpClasses.Surfaces[1];
            for (int arraysnumber = 0; arraysnumber < xmlMapInfo.surfaceArray.Length; arraysnumber++)
            {
                xmlMapInfo.surfaceArray[arraysnumber] = new TorlaLin.HelpClasses.Surfaces();
            }

            float fLength_of_T = 0;
            // TwoPoints uses the 3D distance between the two points; a point-direction-grade
            // trench has no end point and gets a fixed length of 100.
            switch (trenchStruct.typeOfVectorSetup)
            {
                case (ZalriVia.TypeOfVectorSetup.TwoPoints):
                    {
                        fLength_of_T = (float)(dVector3.Subtract(trenchStruct.FirstPoint, trenchStruct.SecondCoordinate).Length());
                    }
                    break;
                case ZalriVia.TypeOfVectorSetup.Point_Direction_AndGrade:
                    {
                        fLength_of_T = 100;
                    }
                    break;
            }

            fLength_of_T += 2 * trenchStruct.fMetersToAddEachEnd;

            // The segment length is the trench length split into the fewest equal parts of at most
            // 10: a length of 100 gives 10, and a length of 25 gives 8.33.
            float fLengtToDivideIn = SetFLengthToDivideIn(fLength_of_T);

            // The interval is the length divided by a whole number, so rounding gives that number
            // back: 25 / 8.33 rounds to 3 segments.
            int iHowManyTimesSmaller = (int)Math.Round(fLength_of_T / fLengtToDivideIn, 0);

            // Extra segments per end, negated so the loop can start below 0; the upper bound is
            // raised by the same count. This is 0 when no end length is added.
            int iNegativeChange = -(int)Math.Round(trenchStruct.fMetersToAddEachEnd / fLengtToDivideIn, 0);

            iHowManyTimesSmaller = iHowManyTimesSmaller - iNegativeChange;


            float fHeightToBottom = trenchStruct.HeightToBottom;
            // Horizontal reach of each sloped wall is the height over the tangent of the wall
            // angle: a height of 2 at 45° gives 2, so each top edge sits 2 outside the floor edge.
            float fMultiply = fHeightToBottom / (float)Math.Tan(trenchStruct.WallGrade);

            float fHalfBottomWidth = trenchStruct.BottomWidth / 2;

            // Width of the flat strip added outside each wall top.
            float fScrapeWidth = 12;


            float fCurrentYPoint = 0;

            ZalriVia.DrawingClasses.HelpFullClasses.ToAddZalriViaTriangle inTriangle = new ZalriVia.DrawingClasses.HelpFullClasses.ToAddZalriViaTriangle();

            ZalriVia.DrawingClasses.HelpFullClasses.ToAddCoordinate inToAdd = new ZalriVia.DrawingClasses.HelpFullClasses.ToAddCoordinate();

            TorlaLin.HelpClasses.ZalriViaTriangle toAdd = new TorlaLin.HelpClasses.ZalriViaTriangle();

            // Each pass emits one segment from fCurrentYPoint to fCurrentYPoint + fLengtToDivideIn
            // along local Z; neighbouring segments repeat the vertices on their shared edge.
            for (int i = iNegativeChange; i < iHowManyTimesSmaller; i++)
            {
                // Face indices below are offsets from the count of vertices already added, so each
                // segment's triangles refer only to its own twelve vertices.
                int iStartIndexArray = inToAdd.iNumberAdded;
                fCurrentYPoint = fLengtToDivideIn * i;

                // Offsets 0–3 are the floor corners at height 0: left and right at the segment
                // start, then left and right at its end.
                inToAdd.Add(new Microsoft.DirectX.Vector3(-fHalfBottomWidth, 0, fCurrentYPoint));
                inToAdd.Add(new Microsoft.DirectX.Vector3(fHalfBottomWidth, 0, fCurrentYPoint));

                inToAdd.Add(new Microsoft.DirectX.Vector3(-fHalfBottomWidth, 0, fCurrentYPoint + fLengtToDivideIn));
                inToAdd.Add(new Microsoft.DirectX.Vector3(fHalfBottomWidth, 0, fCurrentYPoint + fLengtToDivideIn));

                // Offsets 4–7 are the wall top edges, pushed out by fMultiply and raised to
                // fHeightToBottom, in the same start/end and left/right order.
                inToAdd.Add(new Microsoft.DirectX.Vector3(-fHalfBottomWidth - fMultiply, fHeightToBottom, fCurrentYPoint));
                inToAdd.Add(new Microsoft.DirectX.Vector3(fHalfBottomWidth + fMultiply, fHeightToBottom, fCurrentYPoint));

                inToAdd.Add(new Microsoft.DirectX.Vector3(-fHalfBottomWidth - fMultiply, fHeightToBottom, fCurrentYPoint + fLengtToDivideIn));
                inToAdd.Add(new Microsoft.DirectX.Vector3(fHalfBottomWidth + fMultiply, fHeightToBottom, fCurrentYPoint + fLengtToDivideIn));

                // Offsets 8–11 are the outer edges of the flat strips, fScrapeWidth beyond the
                // wall tops at the same height.
                inToAdd.Add(new Microsoft.DirectX.Vector3(-fHalfBottomWidth - fMultiply - fScrapeWidth, fHeightToBottom, fCurrentYPoint));
                inToAdd.Add(new Microsoft.DirectX.Vector3(fHalfBottomWidth + fMultiply + fScrapeWidth, fHeightToBottom, fCurrentYPoint));


                inToAdd.Add(new Microsoft.DirectX.Vector3(-fHalfBottomWidth - fMultiply - fScrapeWidth, fHeightToBottom, fCurrentYPoint + fLengtToDivideIn));
                inToAdd.Add(new Microsoft.DirectX.Vector3(fHalfBottomWidth + fMultiply + fScrapeWidth, fHeightToBottom, fCurrentYPoint + fLengtToDivideIn));

                //Create Faces
                toAdd.Number_First_Point = iStartIndexArray;
                // The floor is two triangles, 0-1-2 and 1-2-3, sharing the diagonal 1-2.
                toAdd.Number_Second_Point = iStartIndexArray + 1;
                toAdd.Number_Third_Point = iStartIndexArray + 2;
                inTriangle.Add(toAdd);


                toAdd.Number_First_Point = iStartIndexArray + 1;
                toAdd.Number_Second_Point = iStartIndexArray + 2;
                toAdd.Number_Third_Point = iStartIndexArray + 3;
                inTriangle.Add(toAdd);


                //side
                toAdd.Number_First_Point = iStartIndexArray + 0;
                // Left wall, joining floor edge 0-2 to top edge 4-6.
                toAdd.Number_Second_Point = iStartIndexArray + 4;
                toAdd.Number_Third_Point = iStartIndexArray + 6;
                inTriangle.Add(toAdd);

                toAdd.Number_First_Point = iStartIndexArray + 0;
                toAdd.Number_Second_Point = iStartIndexArray + 2;
                toAdd.Number_Third_Point = iStartIndexArray + 6;
                inTriangle.Add(toAdd);



                //side
                toAdd.Number_First_Point = iStartIndexArray + 4;
                // Left strip, joining top edge 4-6 to outer edge 8-10.
                toAdd.Number_Second_Point = iStartIndexArray + 8;
                toAdd.Number_Third_Point = iStartIndexArray + 10;
                inTriangle.Add(toAdd);

                toAdd.Number_First_Point = iStartIndexArray + 10;
                toAdd.Number_Second_Point = iStartIndexArray + 4;
                toAdd.Number_Third_Point = iStartIndexArray + 6;
                inTriangle.Add(toAdd);

                //side
                toAdd.Number_First_Point = iStartIndexArray + 1;
                // Right wall, joining floor edge 1-3 to top edge 5-7.
                toAdd.Number_Second_Point = iStartIndexArray + 5;
                toAdd.Number_Third_Point = iStartIndexArray + 3;
                inTriangle.Add(toAdd);

                toAdd.Number_First_Point = iStartIndexArray + 5;
                toAdd.Number_Second_Point = iStartIndexArray + 3;
                toAdd.Number_Third_Point = iStartIndexArray + 7;
                inTriangle.Add(toAdd);

                //side
                toAdd.Number_First_Point = iStartIndexArray + 5;
                // Right strip, joining top edge 5-7 to outer edge 9-11.
                toAdd.Number_Second_Point = iStartIndexArray + 9;
                toAdd.Number_Third_Point = iStartIndexArray + 7;
                inTriangle.Add(toAdd);

                toAdd.Number_First_Point = iStartIndexArray + 7;
                toAdd.Number_Second_Point = iStartIndexArray + 9;
                toAdd.Number_Third_Point = iStartIndexArray + 11;
                inTriangle.Add(toAdd);
            }


            // With n segments this gives 12n vertices and 10n faces before duplicate removal.
            xmlMapInfo.surfaceArray[0].vPointsArray = inToAdd.GetArray();
            xmlMapInfo.surfaceArray[0].zalriViaTriangels = inTriangle.GetArray();



            for (int i = 0; i < xmlMapInfo.surfaceArray[0].vPointsArray.Length; i++)
            {
                // The slope is applied about local X while Z still points along the trench, the
                // heading then turns it about the vertical Y axis, and FirstPoint is added last,
                // so both rotations pivot on the trench start. A grade of 0.02 tilts by atan(0.02)
                // ≈ 0.02 rad.
                xmlMapInfo.surfaceArray[0].vPointsArray[i].TransformCoordinate(Microsoft.DirectX.Matrix.RotationX(-(float)Math.Atan((trenchStruct.Grade))));
                xmlMapInfo.surfaceArray[0].vPointsArray[i].TransformCoordinate(Microsoft.DirectX.Matrix.RotationY(trenchStruct.Direction));

                // FirstPoint is swapped into the drawing layout: project Y goes to X, project Z
                // (height) to Y, and project X to Z.
                xmlMapInfo.surfaceArray[0].vPointsArray[i].Add(new Microsoft.DirectX.Vector3((float)trenchStruct.FirstPoint.Y, (float)trenchStruct.FirstPoint.Z, (float)trenchStruct.FirstPoint.X));
            }

            // Duplicate removal runs before any per-triangle data is computed, so normals, colours
            // and neighbours are built only for the triangles that remain.
            TorlaLin.HelpClasses.ReadXMLFromFile.RemoveTriangleDuplicates(ref xmlMapInfo.surfaceArray[0]);


            readXMLCaml = new TorlaLin.HelpClasses.ReadXMLCalculationClass();
            // Sorting comes first so that normals, lighting angles and neighbours are computed
            // from the sorted vertex order.
            readXMLCaml.SortTrianglesClockwise(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.CalculateNormalOfTriangle(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.CalculateAngleOfNormalOfTriangleVLightDirection(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.SetBarryCenter(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            // Colour uses the project's gamma and difference scale; RecalculateColorTriangles
            // repeats only this step.
            readXMLCaml.SetColorOfTriangle(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels, mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
            readXMLCaml.SetNumberInSurfaceFaces(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            readXMLCaml.FindTriangleNeighbours(ref xmlMapInfo.surfaceArray[0], ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);


            // This is a separate copy of the triangle order taken after all the processing above.
            // Code that sorts zalriViaTriangels for drawing does not change the list that
            // TIN_file_calculations receives.
            xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels = new TorlaLin.HelpClasses.ZalriViaTriangle[xmlMapInfo.surfaceArray[0].zalriViaTriangels.Length];
            for (int i = 0; i < xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels.Length; i++)
            {
                xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels[i] = xmlMapInfo.surfaceArray[0].zalriViaTriangels[i];
            }

            // In demo or 2D mode the simulated machine is placed 4 above the vertex in the middle
            // of the vertex array; with 120 vertices that is index 60.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gpsInformation.DemoModeToAdd = new dVector3(xmlMapInfo.surfaceArray[0].vPointsArray[(int)Math.Round(xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2.0)].X,
                                                                        xmlMapInfo.surfaceArray[0].vPointsArray[(int)Math.Round(xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2.0)].Y + 4,
                                                                        xmlMapInfo.surfaceArray[0].vPointsArray[(int)Math.Round(xmlMapInfo.surfaceArray[0].vPointsArray.Length / 2.0)].Z);
            }

        }


        /// <summary>
        /// Recolours the triangles from the current gamma and difference scale. ScreenBitmap shows
        /// the new colours only after the ground is redrawn.
        /// </summary>
        public override void RecalculateColorTriangles()
        {
            readXMLCaml.SetColorOfTriangle(ref xmlMapInfo.surfaceArray[0].zalriViaTriangels, mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
        }


        /// <summary>
        /// Returns length / i for the smallest i ≥ 1 that brings the result to 10 or less. The
        /// start value of 30 only makes the loop run once. A length of 10 or less comes back
        /// unchanged, 100 gives exactly 10, and 25 passes 25 and 12.5 before returning 8.33.
        /// </summary>
        float SetFLengthToDivideIn(float fLengtIncoming)
        {
            float fInterval = 30;
            int i = 1;
            while (fInterval > 10)
            {
                fInterval = fLengtIncoming / i;
                i++;
            }

            return fInterval;
        }


        /// <summary>
        /// Paints the static scene into ScreenBitmap from back to front: clear, ground, background
        /// maps, stored points, the selected height point, then benchmarks, so later layers cover
        /// earlier ones. DrawIn3D reuses this image until the ground is drawn again.
        /// </summary>
        public override void ReDrawGround()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);

            drawTriangles.DrawGround(graphics, true, gpsGetInfo);


            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStruct(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }

            RedrawPointsStored();

            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                // Marks the background map point selected by iBackMapPoint and jBackMapPoint.
                drawTriangles.drawPoint(graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawTriangles.ZalriViaWhiteBrush);
            }

            if (gpsGetInfo.ShouldBencharksBeDrawn)
            {
                gpsGetInfo.DrawBenchmarks(graphics);
            }

        }

        /// <summary>
        /// Uses the same layering as ReDrawGround with the map-view calls, plus DXF text last. Both
        /// methods write the same ScreenBitmap, so whichever ran last is what the draw methods
        /// copy.
        /// </summary>
        public void ReDrawGroundMapView()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);

            drawTriangles.DrawGroundMapView(graphics, true, gpsGetInfo);


            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStructMapView(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }

            RedrawPointsStoredMapView();

            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                drawTriangles.drawPointMapView(graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawTriangles.ZalriViaWhiteBrush);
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
        /// Draws stored documentation points only when they are switched on; ReDrawGround calls it
        /// after the background maps so the points stay on top.
        /// </summary>
        public override void RedrawPointsStored()
        {
            if (gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }

        public void RedrawPointsStoredMapView()
        {
            if (gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }


        /// <summary>
        /// Fills Grade as a rise-over-run fraction and Direction in radians, converting
        /// trenchStruct in place. For TwoPoints, (0,0,0) to (30,40,1.5) gives Grade 1.5/50 = 0.03,
        /// Direction atan2(40,30) ≈ 0.927, fGradeX 0.024 and fGradeZ 0.018.
        /// </summary>
        void SetUpVariables()
        {
            switch (trenchStruct.typeOfVectorSetup)
            {
                case ZalriVia.TypeOfVectorSetup.TwoPoints:
                    {
                        trenchStruct.Grade = ((float)trenchStruct.SecondCoordinate.Z - (float)trenchStruct.FirstPoint.Z) / (float)Math.Sqrt((trenchStruct.FirstPoint.X - trenchStruct.SecondCoordinate.X) * (trenchStruct.FirstPoint.X - trenchStruct.SecondCoordinate.X) + (trenchStruct.FirstPoint.Y - trenchStruct.SecondCoordinate.Y) * (trenchStruct.FirstPoint.Y - trenchStruct.SecondCoordinate.Y));
                        trenchStruct.Direction = (float)Math.Atan2(trenchStruct.SecondCoordinate.Y - trenchStruct.FirstPoint.Y, trenchStruct.SecondCoordinate.X - trenchStruct.FirstPoint.X);

                        fGradeX = trenchStruct.Grade * (float)Math.Sin(trenchStruct.Direction);
                        fGradeZ = trenchStruct.Grade * (float)Math.Cos(trenchStruct.Direction);
                    }
                    break;
                case ZalriVia.TypeOfVectorSetup.Point_Direction_AndGrade:
                    {
                        // Here the settings hold percent and degrees: 2 becomes 0.02, and 90
                        // becomes about 1.571 rad. The constructor calls this once; a second run
                        // would divide again.
                        trenchStruct.Grade = trenchStruct.Grade / 100;
                        trenchStruct.Direction = trenchStruct.Direction * (float)(Math.PI / 180.0);

                        fGradeX = trenchStruct.Grade * (float)Math.Sin(trenchStruct.Direction);
                        fGradeZ = trenchStruct.Grade * (float)Math.Cos(trenchStruct.Direction);
                    }
                    break;
            }
        }


        /// <summary>
        /// Turns the forward cut line into screen offsets by scaling meters to pixels and rounding.
        /// Rows of fLineSegments keep their X sign, while extra-length rows are mirrored to
        /// negative X, matching their placement on opposite sides of the bucket in DrawIn3D. At 50
        /// pixels per meter, row (1.234, -0.5) becomes (62, -25).
        /// </summary>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            pointArrayToReurn = new Point[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];

            for (int i = 0; i < fLineSegments.GetLength(0); i++)
            {
                pointArrayToReurn[i].X = (int)Math.Round(fMeterEqualsPixels * fLineSegments[i, 0], 0);
                pointArrayToReurn[i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments[i, 1], 0);
            }

            for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
            {
                pointArrayToReurn[fLineSegments.GetLength(0) + i].X = -(int)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 0], 0);
                pointArrayToReurn[fLineSegments.GetLength(0) + i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_ExtraLength[i, 1], 0);
            }


            return pointArrayToReurn;
        }

        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight)
        {



            // Uses the left-side cut line and the last depth; the height is written through
            // fResultingHeight, and the library call's result is returned.
            return TorlaLin.Mathematics.MathLibrary.IfIntersectReturnIntersectionPoint(fLineSegments_Left, fSideWaysDiff, fHeightDiff, ref fResultingHeight, fDepth);

        }

        /// <summary>
        /// Builds one polyline across the bucket. Left rows are taken last to first, and the right
        /// rows follow in order. After the final sign flip, left X values are +scale·offset and
        /// right X values −scale·offset. With 3 left rows, output 0 is left row 2 and output 3 is
        /// right row 0.
        /// </summary>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {

            pointArrayToReurn = new Point[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];

            for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
            {
                pointArrayToReurn[i].X = -(int)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0], 0);
                pointArrayToReurn[i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1], 0);
            }

            for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
            {
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].X = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 0], 0);
                pointArrayToReurn[fLineSegments_Left.GetLength(0) + i].Y = (int)Math.Round(fMeterEqualsPixels * fLineSegments_Right[i, 1], 0);
            }
            for (int i = 0; i < pointArrayToReurn.Length; i++)
            {
                pointArrayToReurn[i].X = -pointArrayToReurn[i].X;
            }


            return pointArrayToReurn;
        }


        /// <summary>
        /// Intersects the bucket's vertical cut with the trench surface and stores every result in
        /// fields for the draw and point-array methods. It returns the depth on success and 0
        /// otherwise, so a 0 is meaningful only together with
        /// bCutLineAndHeightSuccesfullyCalculated.
        /// </summary>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {


            // Cut width is twice the longer bucket side by absolute value: sides 0.6 and -0.8 give
            // 1.6.
            if (Math.Abs(fBucketRightSideLength) > Math.Abs(fBucketLeftSideLength))
            {
                fWidth_of_T = Math.Abs(fBucketRightSideLength * 2);
            }
            else
            {
                fWidth_of_T = Math.Abs(fBucketLeftSideLength * 2);
            }

            // Kept as doubles for placing the cut lines and as floats for the arrow and distance
            // overlays.
            dBucketCoordinate.X = dBucketCoordinateIncoming.X;
            dBucketCoordinate.Y = dBucketCoordinateIncoming.Y;
            dBucketCoordinate.Z = dBucketCoordinateIncoming.Z;
            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;


            // Points go to the library in Z, X, Y order, matching the columns of dSurfacePoins,
            // and are transposed after construction.
            ZalriVia.Sensor.MathLibrary.Matrix mBoomParallelCoordinateIncoming = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dBoomParallelCoordinateIncoming.Z, dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y });
            mBoomParallelCoordinateIncoming.Transpose();

            ZalriVia.Sensor.MathLibrary.Matrix mBucketCoordinateIncoming = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dBucketCoordinate.Z, dBucketCoordinate.X, dBucketCoordinate.Y });
            mBucketCoordinateIncoming.Transpose();

            forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming, dBucketCoordinate);
            sideWaysDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);

            // In demo or 2D mode the centre comes from the boom parallel point with 0.2 taken off
            // its first component; otherwise the GPS information supplies it.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                mCentreOfSphere = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dBoomParallelCoordinateIncoming.Z - 0.2, dBoomParallelCoordinateIncoming.X, dBoomParallelCoordinateIncoming.Y });
                mCentreOfSphere.Transpose();
            }
            else
            {
                mCentreOfSphere = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { mainMenuForm.gpsInformation.CentreOfSphere.X, mainMenuForm.gpsInformation.CentreOfSphere.Y, mainMenuForm.gpsInformation.CentreOfSphere.Z });
                mCentreOfSphere.Transpose();
            }

            ZalriVia.Sensor.MathLibrary.Matrix mLeftBucketTipIncoming = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dLeftBucketTipIncoming.Z, dLeftBucketTipIncoming.X, dLeftBucketTipIncoming.Y });
            mLeftBucketTipIncoming.Transpose();

            ZalriVia.Sensor.MathLibrary.Matrix mRightBucketTipIncoming = new ZalriVia.Sensor.MathLibrary.Matrix(new double[] { dRightBucketTipIncoming.Z, dRightBucketTipIncoming.X, dRightBucketTipIncoming.Y });
            mRightBucketTipIncoming.Transpose();

            // C# requires out parameters to be assigned, so every result field is replaced on each
            // call, whether it succeeds or fails.
            bCutLineAndHeightSuccesfullyCalculated = tinFileCalculations.LinesOfVerticalIntersection(mCentreOfSphere, fWidth_of_T, fExtraLengthIncoming, mBoomParallelCoordinateIncoming, mBucketCoordinateIncoming, dSurfacePoins, drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFaces, drawTriangles.xmlMapInfo.surfaceArray[drawTriangles.iSurfaceToUse].iSurfaceFacesNeighbours, out fLineSegments, out fLineSegments_Left, out fLineSegments_Right, out fLineSegments_ExtraLength, out fGradeTotalGain, out fGradeTotalGainBucketView, out fDepth, out iRowNumberOf_iFaces_of_P5_BT, out LVI_Exception, mLeftBucketTipIncoming, mRightBucketTipIncoming);

            // The library returns grades as angles; the tangent turns them into slopes, so 0.2 rad
            // becomes about 0.2027.
            fGradeTotalGainBucketView = (float)Math.Tan(fGradeTotalGainBucketView);
            fGradeTotalGain = (float)Math.Tan(fGradeTotalGain);


            if (bCutLineAndHeightSuccesfullyCalculated)
            {
                return fDepth;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Disposes the objects this class created and also camClass, which came in through the
        /// constructor, so the caller must not use that camera afterwards. gpsGetInfo and
        /// mainMenuForm are not disposed.
        /// </summary>
        public override void Dispose()
        {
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
        /// Copies the cached scene, then draws the overlays in order: highlighted face, cut lines,
        /// depth arrow, string measurement, height-point line, and last the machine or cross on
        /// top. All values come from the last GetHeightFromBucketCoordinate call.
        /// </summary>
        public override void DrawIn3D(Graphics graphicsIncoming, ZalriVia.HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            // The face under the bucket is highlighted only after an EXIT_NOT_SET result and never
            // in cross mode.
            if (LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET && !drawCross)
            {
                drawTriangles.DrawSingleTriangle(iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming, dSurfacePoins, heightOfBucketEnum);
            }
            
            if (bCutLineAndHeightSuccesfullyCalculated && gpsGetInfo.DrawCutlines)
            {
                // Each forward row with offset s and drop d becomes X = bucket.X − s·sin, Z =
                // bucket.Z − s·cos, Y = bucket.Y − d. With heading 0, s 2, d 0.5 and bucket (10,
                // 5, 20), that gives (10, 4.5, 18). Extra-length rows use +s and land on the other
                // side of the bucket.
                Microsoft.DirectX.Vector3[] vToDrawCutlines = new Microsoft.DirectX.Vector3[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];
                for (int i = 0; i < fLineSegments.GetLength(0); i++)
                {
                    vToDrawCutlines[i] = new Microsoft.DirectX.Vector3(-fLineSegments[i, 0] * (float)Math.Sin(forwardDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - fLineSegments[i, 1], -fLineSegments[i, 0] * (float)Math.Cos(forwardDirection) + (float)dBucketCoordinate.Z);

                }
                for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                {
                    vToDrawCutlines[i + fLineSegments.GetLength(0)] = new Microsoft.DirectX.Vector3(fLineSegments_ExtraLength[i, 0] * (float)Math.Sin(forwardDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - fLineSegments_ExtraLength[i, 1], fLineSegments_ExtraLength[i, 0] * (float)Math.Cos(forwardDirection) + (float)dBucketCoordinate.Z);

                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDrawCutlines, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                // The sideways line follows sideWaysDirection, with left rows reversed and placed
                // at +s and right rows at −s, so it runs as one line from one bucket side to the
                // other.
                vToDrawCutlines = new Microsoft.DirectX.Vector3[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];

                for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
                {
                    vToDrawCutlines[i] = new Microsoft.DirectX.Vector3(fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Sin(sideWaysDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1], fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Cos(sideWaysDirection) + (float)dBucketCoordinate.Z);

                }
                for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
                {
                    vToDrawCutlines[i + fLineSegments_Left.GetLength(0)] = new Microsoft.DirectX.Vector3(-fLineSegments_Right[i, 0] * (float)Math.Sin(sideWaysDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - fLineSegments_Right[i, 1], -fLineSegments_Right[i, 0] * (float)Math.Cos(sideWaysDirection) + (float)dBucketCoordinate.Z);

                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDrawCutlines, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

            }
            if (gpsGetInfo.DrawArrow && bCutLineAndHeightSuccesfullyCalculated)
            {

                mainMenuForm.gmc.graphBitmapMet.DrawArrow(vBucketCoordinate, fDepth, graphicsIncoming, gpsGetInfo.ArrowBrush, camClass, gpsGetInfo.ArrowPen);
            }
            if (gpsGetInfo.bMeasureAgainstString)
            {


                // Copies the target and gives it the bucket's height, so the first line is the
                // vertical drop at the target and the second is the horizontal run to the bucket.
                Microsoft.DirectX.Vector3 vPointOfLine = gpsGetInfo.vVectorToUseToDrawDistToLine;
                vPointOfLine.Y = vBucketCoordinate.Y;
                vToDraw[0] = vPointOfLine;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);

                vToDraw[0] = vPointOfLine;
                vToDraw[1] = vBucketCoordinate;

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);


                // The distance ignores height; the height difference is bucket minus target, so
                // 12.3 − 11.8 gives 0.5.
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);

                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;


            }
            // Draws a blue line to the selected map point. It writes the same distance field as
            // the string measurement, so when both are on, this value is the one left.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, Color.Blue, gpsGetInfo.camClass, 1);

                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);

            }

            if (drawCross)
            {
                DrawExcavatorAsCross(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);

            }
            else
            {
                drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            }
        }

        /// <summary>
        /// Map-view counterpart of DrawIn3D using the MapView drawing calls; it has no depth-arrow
        /// step.
        /// </summary>
        public void DrawIn3DMapView(Graphics graphicsIncoming, ZalriVia.HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);

            if (LVI_Exception == ProjectCalculationResultEnum.EXIT_NOT_SET && !drawCross)
            {
                drawTriangles.DrawSingleTriangle(iRowNumberOf_iFaces_of_P5_BT, graphicsIncoming, dSurfacePoins, heightOfBucketEnum);
            }


            if (bCutLineAndHeightSuccesfullyCalculated && gpsGetInfo.DrawCutlines)
            {
                Microsoft.DirectX.Vector3[] vToDrawCutlines = new Microsoft.DirectX.Vector3[fLineSegments.GetLength(0) + fLineSegments_ExtraLength.GetLength(0)];

                for (int i = 0; i < fLineSegments.GetLength(0); i++)
                {
                    vToDrawCutlines[i] = new Microsoft.DirectX.Vector3(-fLineSegments[i, 0] * (float)Math.Sin(forwardDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - fLineSegments[i, 1], -fLineSegments[i, 0] * (float)Math.Cos(forwardDirection) + (float)dBucketCoordinate.Z);

                }
                for (int i = 0; i < fLineSegments_ExtraLength.GetLength(0); i++)
                {
                    vToDrawCutlines[i + fLineSegments.GetLength(0)] = new Microsoft.DirectX.Vector3(fLineSegments_ExtraLength[i, 0] * (float)Math.Sin(forwardDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - fLineSegments_ExtraLength[i, 1], fLineSegments_ExtraLength[i, 0] * (float)Math.Cos(forwardDirection) + (float)dBucketCoordinate.Z);

                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDrawCutlines, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                vToDrawCutlines = new Microsoft.DirectX.Vector3[fLineSegments_Left.GetLength(0) + fLineSegments_Right.GetLength(0)];

                for (int i = 0; i < fLineSegments_Left.GetLength(0); i++)
                {
                    vToDrawCutlines[i] = new Microsoft.DirectX.Vector3(fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Sin(sideWaysDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 1], fLineSegments_Left[fLineSegments_Left.GetLength(0) - 1 - i, 0] * (float)Math.Cos(sideWaysDirection) + (float)dBucketCoordinate.Z);

                }
                for (int i = 0; i < fLineSegments_Right.GetLength(0); i++)
                {
                    vToDrawCutlines[i + fLineSegments_Left.GetLength(0)] = new Microsoft.DirectX.Vector3(-fLineSegments_Right[i, 0] * (float)Math.Sin(sideWaysDirection) + (float)dBucketCoordinate.X, (float)dBucketCoordinate.Y - fLineSegments_Right[i, 1], -fLineSegments_Right[i, 0] * (float)Math.Cos(sideWaysDirection) + (float)dBucketCoordinate.Z);

                }

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDrawCutlines, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

            }



            if (gpsGetInfo.bMeasureAgainstString)
            {


                Microsoft.DirectX.Vector3 vPointOfLine = gpsGetInfo.vVectorToUseToDrawDistToLine;
                vPointOfLine.Y = vBucketCoordinate.Y;
                vToDraw[0] = vPointOfLine;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);

                vToDraw[0] = vPointOfLine;
                vToDraw[1] = vBucketCoordinate;

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);


                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);

                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }


            // As in DrawIn3D, this later write of fDistanseToPointWhenPoint replaces the string
            // measurement's value.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];

                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, Color.Blue, gpsGetInfo.camClass, 1);

                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }

            if (drawCross)
            {
                DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);

            }
            else
            {
                drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming);
            }
        }

    }
}
