using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;

using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using ZalriVia.Business.Kinematics;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// This class handles a single grade.
    /// </summary>
    public class GetSingleGradeInfoClass : GPS_ClassesInterface
    {
        #region  -------------------- Setup Const variables ------------------
        public float fGradeTotalGainBucketView;
        private MainMenuForm mainMenuForm;
        /// <summary>
        /// This is the instance variable for the drawing class of the excavator.
        /// </summary>
        private TriangleExcavatorClass drawExcavatorIn3D;
        /// <summary>
        /// This variable holds all the information about the camera position.
        /// </summary>
        public CameraVariablesClass camClass;
        /// <summary>
        /// This is the image we draw into.
        /// </summary>
        private Bitmap ScreenBitmap;
        /// <summary>
        /// This is the instance variable which draws, into the ScreenBitmap.
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// This is the grade, which shows inclination of a vector.
        /// </summary>
        public float fGradeTotalGainForward;
        /// <summary>
        /// This holds information about the surface which should be drawn.
        /// </summary>
        private XML_Map_Info xmlMapInfo;
        /// <summary>
        /// This calculates the height from tip of the bucket, so it can adjust the height in the screen so the bucket lines up with the needle.
        /// </summary>
        private double dHeightFromBucket;
        /// <summary>
        /// This triangle array is used to setup the triangles which should be drawn.
        /// </summary>
        private DrawTriangles drawTriangles;
        /// <summary>
        /// This is the X grade which is calculated from the vector difference as a inclination precentage.
        /// </summary>
        public double fGradeX;
        /// <summary>
        /// This sets up the barycenters of the triangles of the surface to draw.
        /// </summary>
        private ReadXMLCalculationClass readXMLCaml;
        /// <summary>
        /// This variable represents the variable the surface is setup with original, unrotated by the drawing.
        /// </summary>
        private Vector3[] vOriginalVector3s;
        /// <summary>
        /// This is the Z grade which is calculated from the vector difference as a inclination precentage.
        /// </summary>
        public double fGradeZ;
        /// <summary>
        /// This is the inclination or gradientpercentage.
        /// </summary>
        private float fGradeTotalGain;
        /// <summary>
        /// This struct holds some public variables in it combined.
        /// </summary>
        private SingleGradeStruct singleGradeStruct;
        /// <summary>
        /// This represents the height from the Bucket to the digging depth.
        /// </summary>
        private int iBucketHeight;
        /// <summary>
        /// This represents the height the tip of the bucket is above or under the digging depth.
        /// </summary>
        private int iIntToAddThanksToGrade;
        /// <summary>
        /// This is only to be used for the setup of the surface to draw and rotate the surface.
        /// </summary>
        private Vector3 vVectorThreeToAdd = new Vector3(0.0f, 0.0f, 0.0f);
        /// <summary>
        /// This is only to return the point array to draw to the bucket line.
        /// </summary>
        private Point[] singlegradeArrayToReturn = new Point[2];
        /// <summary>
        /// This is only to know what middle the camera look at.
        /// </summary>
        private Vector3 vBucketCoordinate = new Vector3(0.0f, 0.0f, 0.0f); 
        private Vector3[] vToDraw = new Vector3[2];
        private double forwardDirection;
        private double sideWaysDirection;
        private GPS_GetInfoClass gpsGetInfo;
        private double dDirectionBucket;
        #endregion
        #region ---------------- Constructor -------------------
        /// <summary>
        /// The constructor for this class
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="drawImageClassIncoming"></param>
        /// <param name="camClassIncoming"></param>
        /// <param name="gpsGetInfoIncoming"></param>
        public GetSingleGradeInfoClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming, CameraVariablesClass camClassIncoming, GPS_GetInfoClass gpsGetInfoIncoming)
        {
            gpsGetInfo = gpsGetInfoIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.camClass = camClassIncoming;
            this.drawExcavatorIn3D = new TriangleExcavatorClass(camClass, mainMenuForm, drawImageClassIncoming,gpsGetInfo.dProjectHeightAdjustment);
            this.ScreenBitmap = new Bitmap(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height);
            this.graphics = Graphics.FromImage(ScreenBitmap);
            this.singleGradeStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadSingleGradeStruct(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            // Both points are shifted by the same project offset as all other geometry, so heights
            // and distances below are in the same local frame as the bucket coordinates.
            this.singleGradeStruct.FirstPoint = dVector3.Subtract(this.singleGradeStruct.FirstPoint, mainMenuForm.ValueToSubtractFromEverything);
            this.singleGradeStruct.SecondCoordinate = dVector3.Subtract(this.singleGradeStruct.SecondCoordinate, mainMenuForm.ValueToSubtractFromEverything);
            this.singlegradeArrayToReturn[0] = new Point();
            this.singlegradeArrayToReturn[1] = new Point();
            // Order matters: SetUpVariables converts the grade and direction, SetUpXMLMap builds
            // the ground from them, DrawTriangles needs xmlMapInfo, and ReDrawGround needs
            // drawTriangles.
            SetUpVariables();
            SetUpXMLMap();
            this.drawTriangles = new DrawTriangles(xmlMapInfo, camClass, mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            ReDrawGround();
        }
        #endregion
        #region -------------------- Methods -------------------
        /// <summary>
        /// The colours of the triangles are not recalculated for a single grade.
        /// </summary>
        public override void RecalculateColorTriangles()
        {
        }
        /// <summary>
        /// This draws the excavator as a cross.
        /// </summary>
        /// <param name="heightOfBucket"></param>
        /// <param name="graphics"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }
        /// <summary>
        /// Draws the geometri of the excavator as cross.
        /// </summary>
        /// <param name="heightOfBucket">The height in meters, of the bucket, or for the general excavator model, if bucket is not yet set.</param>
        /// <param name="graphics">The image, to draw into.</param>
        /// <param name="differenceBucketBoomBolt">The vector difference between the boom and the bucket, showing the inclination of the bucket, to draw the geometri.</param>
        public void DrawExcavatorAsCrossMapView(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }
        /// <summary>
        /// This sets the ponts the machine draws around. under the machine.
        /// </summary>
        /// <param name="dBucketCoordinateIncoming">The middle position of the bucket.</param>
        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            // Stores the bucket point in single precision for the drawing; later ground redraws
            // place the strip around it.
            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
        }
        /// <summary>
        /// Deletes and creates the surface which should be draw.
        /// </summary>
        private void SetUpXMLMap()
        {
            this.xmlMapInfo = new XML_Map_Info();
            this.xmlMapInfo.surfaceArray = new Surfaces[1];
            this.xmlMapInfo.surfaceArray[0] = new Surfaces();
            // Sixteen points form two columns at X -17.5 and 17.5 with rows every 5 m along Z, a
            // 35 m square strip centred on the origin.
            this.xmlMapInfo.surfaceArray[0].vPointsArray = new Vector3[16];
            this.vOriginalVector3s = new Vector3[this.xmlMapInfo.surfaceArray[0].vPointsArray.Length];

            vOriginalVector3s[0] = new Vector3(-17.5f, 0, -17.5f);
            vOriginalVector3s[1] = new Vector3(17.5f, 0, -17.5f);
            vOriginalVector3s[2] = new Vector3(-17.5f, 0, -12.5f);
            vOriginalVector3s[3] = new Vector3(17.5f, 0, -12.5f);
            vOriginalVector3s[4] = new Vector3(-17.5f, 0, -7.5f);
            vOriginalVector3s[5] = new Vector3(17.5f, 0, -7.5f);
            vOriginalVector3s[6] = new Vector3(-17.5f, 0, -2.5f);
            vOriginalVector3s[7] = new Vector3(17.5f, 0, -2.5f);
            vOriginalVector3s[8] = new Vector3(-17.5f, 0, 2.5f);
            vOriginalVector3s[9] = new Vector3(17.5f, 0, 2.5f);
            vOriginalVector3s[10] = new Vector3(-17.5f, 0, 7.5f);
            vOriginalVector3s[11] = new Vector3(17.5f, 0, 7.5f);
            vOriginalVector3s[12] = new Vector3(-17.5f, 0, 12.5f);
            vOriginalVector3s[13] = new Vector3(17.5f, 0, 12.5f);
            vOriginalVector3s[14] = new Vector3(-17.5f, 0, 17.5f);
            vOriginalVector3s[15] = new Vector3(17.5f, 0, 17.5f);

            // Yaw turns the strip to the grade direction; a negative grade adds half a turn so the
            // strip points downhill the other way, and the colour bands still run from dark to
            // light along the rising side.
            Matrix m = Matrix.RotationYawPitchRoll(this.singleGradeStruct.Direction, 0.0f, 0.0f);
            if (this.singleGradeStruct.Grade < 0.0f)
            {
                m = Matrix.RotationYawPitchRoll(this.singleGradeStruct.Direction + (float)Math.PI, 0.0f, 0.0f);
            }
            for (int i = 0; i < this.vOriginalVector3s.Length; i++)
            {
                this.vOriginalVector3s[i].TransformCoordinate(m);
                this.xmlMapInfo.surfaceArray[0].vPointsArray[i] = vOriginalVector3s[i];
            }
            // Fourteen triangles in a zig-zag strip: each uses three consecutive point indices,
            // two per 5 m row.
            this.xmlMapInfo.surfaceArray[0].zalriViaTriangels = new ZalriViaTriangle[14];
            for (int i = 0; i < this.xmlMapInfo.surfaceArray[0].zalriViaTriangels.Length; i++)
            {
                this.xmlMapInfo.surfaceArray[0].zalriViaTriangels[i] = new ZalriViaTriangle();
            }
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[0].Number_First_Point = 0;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[0].Number_Second_Point = 1;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[0].Number_Third_Point = 2;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[1].Number_First_Point = 1;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[1].Number_Second_Point = 2;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[1].Number_Third_Point = 3;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[2].Number_First_Point = 2;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[2].Number_Second_Point = 3;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[2].Number_Third_Point = 4;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[3].Number_First_Point = 3;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[3].Number_Second_Point = 4;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[3].Number_Third_Point = 5;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[4].Number_First_Point = 4;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[4].Number_Second_Point = 5;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[4].Number_Third_Point = 6;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[5].Number_First_Point = 5;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[5].Number_Second_Point = 6;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[5].Number_Third_Point = 7;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[6].Number_First_Point = 6;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[6].Number_Second_Point = 7;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[6].Number_Third_Point = 8;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[7].Number_First_Point = 7;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[7].Number_Second_Point = 8;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[7].Number_Third_Point = 9;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[8].Number_First_Point = 8;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[8].Number_Second_Point = 9;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[8].Number_Third_Point = 10;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[9].Number_First_Point = 9;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[9].Number_Second_Point = 10;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[9].Number_Third_Point = 11;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[10].Number_First_Point = 10;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[10].Number_Second_Point = 11;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[10].Number_Third_Point = 12;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[11].Number_First_Point = 11;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[11].Number_Second_Point = 12;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[11].Number_Third_Point = 13;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[12].Number_First_Point = 12;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[12].Number_Second_Point = 13;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[12].Number_Third_Point = 14;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[13].Number_First_Point = 13;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[13].Number_Second_Point = 14;
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[13].Number_Third_Point = 15;
            // The two triangles of each row share one colour, which lightens row by row, so the
            // bands show the slope direction.
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[0].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 92, 55, 30));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[1].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 92, 55, 30));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[2].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 102, 65, 40));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[3].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 102, 65, 40));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[4].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 112, 75, 50));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[5].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 112, 75, 50));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[6].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 122, 85, 60));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[7].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 122, 85, 60));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[8].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 132, 95, 70));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[9].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 132, 95, 70));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[10].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 142, 105, 80));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[11].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 142, 105, 80));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[12].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 152, 115, 90));
            xmlMapInfo.surfaceArray[0].zalriViaTriangels[13].brushToDraw = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 152, 115, 90));
            this.readXMLCaml = new ReadXMLCalculationClass();
            // The barycenters are computed from the rotated points before any bucket offset is
            // added.
            this.readXMLCaml.SetBarryCenter(this.xmlMapInfo.surfaceArray[0].vPointsArray, ref this.xmlMapInfo.surfaceArray[0].zalriViaTriangels);
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                // In demo or 2D mode the simulated position starts 4 m above the first point; the
                // X and Y of the point are swapped into the demo vector's Z and X.
                mainMenuForm.gpsInformation.DemoModeToAdd = new dVector3(singleGradeStruct.FirstPoint.Y, singleGradeStruct.FirstPoint.Z + 4, singleGradeStruct.FirstPoint.X);
            }
        }
        /// <summary>
        /// Gets the point of the bucket coordinate as a Point.
        /// </summary>
        /// <param name="dBucketCoordinateIncoming">The double coordinate of the bucket tip.</param>
        /// <returns>The bucket coordinate as a point.</returns>
        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            return drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }
        /// <summary>
        /// This redraws the ground.
        /// </summary>
        public override void ReDrawGround()
        {
            // Changes to vVectorThreeToAdd are not read anywhere in this class.
            this.vVectorThreeToAdd = camClass.vCameraTarget;
            vVectorThreeToAdd.Y = vVectorThreeToAdd.Y + (float)this.dHeightFromBucket;
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(this.graphics, mainMenuForm.HighContrast);
            for (int i = 0; i < this.xmlMapInfo.surfaceArray[0].vPointsArray.Length; i++)
            {
                // The ground is rebuilt from the rotated originals each time, so offsets do not
                // build up; it follows the bucket in plan and is lowered by the bucket's height
                // over the digging height so the ground sits at grade under the bucket.
                this.xmlMapInfo.surfaceArray[0].vPointsArray[i] = Vector3.Add(vOriginalVector3s[i], vBucketCoordinate);
                xmlMapInfo.surfaceArray[0].vPointsArray[i].Y = xmlMapInfo.surfaceArray[0].vPointsArray[i].Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight;
            }
            drawTriangles.DrawGround(graphics, true, gpsGetInfo); ;
            for (int j = 0; j < mainMenuForm.zalriViaBackGroundMapStruct.Length; j++)
            {
                this.drawTriangles.DrawBackGroundmapStruct(graphics, mainMenuForm.zalriViaBackGroundMapStruct[j], gpsGetInfo.drawImageClass.bSelectPoint, false,gpsGetInfo);
            }
            RedrawPointsStored();
            if(gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                // The indices into the background map are not bounds-checked here;
                // bShowHeightPoint must only be set when they point at a valid vertex.
                drawTriangles.drawPoint(graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawTriangles.ZalriViaWhiteBrush);
            }
            if(this.gpsGetInfo.ShouldBencharksBeDrawn)
            {
                this.gpsGetInfo.DrawBenchmarks(this.graphics);
            }
        }
        /// <summary>
        /// This redraws the ground, for the level dig view.
        /// </summary>
        public void ReDrawGroundMapView()
        {
            this.vVectorThreeToAdd = camClass.vCameraTarget;
            vVectorThreeToAdd.Y = vVectorThreeToAdd.Y + (float)this.dHeightFromBucket;
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(this.graphics, mainMenuForm.HighContrast);
            for (int i = 0; i < this.xmlMapInfo.surfaceArray[0].vPointsArray.Length; i++)
            {
                // Same rebuild as ReDrawGround, kept separate because the map view uses its own
                // drawing calls.
                this.xmlMapInfo.surfaceArray[0].vPointsArray[i] = Vector3.Add(vOriginalVector3s[i], vBucketCoordinate);
                xmlMapInfo.surfaceArray[0].vPointsArray[i].Y = xmlMapInfo.surfaceArray[0].vPointsArray[i].Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight;
            }
            drawTriangles.DrawGroundMapView(graphics, true, gpsGetInfo); ;
            for (int j = 0; j < mainMenuForm.zalriViaBackGroundMapStruct.Length; j++)
            {
                this.drawTriangles.DrawBackGroundmapStructMapView(graphics, mainMenuForm.zalriViaBackGroundMapStruct[j], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            RedrawPointsStoredMapView();
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                drawTriangles.drawPointMapView(graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawTriangles.ZalriViaWhiteBrush);
            }
            if (this.gpsGetInfo.ShouldBencharksBeDrawn)
            {
                this.gpsGetInfo.DrawBenchmarksMapView(this.graphics);
            }
            if(this.gpsGetInfo.DrawTextDXF)
            {
                this.gpsGetInfo.DrawTextInPlans(this.graphics);
            }
        }
        /// <summary>
        /// This redraws the points which should be drawn on the ground.
        /// </summary>
        public override void RedrawPointsStored()
        {
            if (this.gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(this.graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }
        public void RedrawPointsStoredMapView()
        {
            if (this.gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(this.graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }
        /// <summary>
        /// Sets up all the variables with the right contents when the program is started.
        /// </summary>
        private void SetUpVariables()
        {
            switch (this.singleGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    // Rise over horizontal run between the two points, with Z as height and X,Y as
                    // plan position. Example: points 10 m apart in plan and 0.5 m higher at the
                    // second gives 0.05. Coincident points in plan divide by zero and give an
                    // infinite or NaN grade.
                    this.singleGradeStruct.Grade = ((float)this.singleGradeStruct.SecondCoordinate.Z - (float)this.singleGradeStruct.FirstPoint.Z) / (float)Math.Sqrt((this.singleGradeStruct.FirstPoint.X - this.singleGradeStruct.SecondCoordinate.X) * (this.singleGradeStruct.FirstPoint.X - this.singleGradeStruct.SecondCoordinate.X) + (this.singleGradeStruct.FirstPoint.Y - this.singleGradeStruct.SecondCoordinate.Y) * (this.singleGradeStruct.FirstPoint.Y - this.singleGradeStruct.SecondCoordinate.Y));
                    // Atan2 of the Y difference over the X difference, in radians; the sin/cos
                    // split below turns this grade into its X and Z parts.
                    this.singleGradeStruct.Direction = (float)Math.Atan2(this.singleGradeStruct.SecondCoordinate.Y - this.singleGradeStruct.FirstPoint.Y, this.singleGradeStruct.SecondCoordinate.X - this.singleGradeStruct.FirstPoint.X);
                    this.fGradeX = this.singleGradeStruct.Grade * (float)Math.Sin(this.singleGradeStruct.Direction);
                    this.fGradeZ = this.singleGradeStruct.Grade * (float)Math.Cos(this.singleGradeStruct.Direction);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    // Here the stored grade is a percentage and the direction is in degrees, so
                    // both are converted to a fraction and radians. Example: 2 % at 90 degrees
                    // becomes 0.02 and about 1.5708, giving fGradeX 0.02 and fGradeZ about 0.
                    this.singleGradeStruct.Grade = this.singleGradeStruct.Grade / 100.0f;
                    // 0.01745329 is pi / 180, degrees to radians.
                    this.singleGradeStruct.Direction = this.singleGradeStruct.Direction * 0.01745329f;
                    this.fGradeX = this.singleGradeStruct.Grade * (float)Math.Sin(this.singleGradeStruct.Direction);
                    this.fGradeZ = this.singleGradeStruct.Grade * (float)Math.Cos(this.singleGradeStruct.Direction);
               
                    break;
                // Any other setup type leaves Grade, Direction, fGradeX and fGradeZ as read, so
                // the grade parts stay zero and the plane is flat at FirstPoint.Z.
                default:
                    break;
            }

        }
        /// <summary>
        /// This sets up the point array to draw the line for the single grade, on the screen, in 2D.
        /// </summary>
        /// <param name="fMeterEqualsPixels">This is the scale to use from Meters to pixels.</param>
        /// <param name="fBucketHeightToDiggingDepth">The height difference from the</param>
        /// <param name="fCompassAngle"></param>
        /// <returns></returns>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels,float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // Projects the grade onto the compass heading: the slope seen along that heading.
            // Example: fGradeZ 0.03, fGradeX 0, heading 0 gives 0.03; heading 90 degrees gives 0.
            this.fGradeTotalGain = (float)Math.Cos((double)fCompassAngle) * (float)fGradeZ + (float)Math.Sin((double)fCompassAngle) * (float)fGradeX;
            this.fGradeTotalGainForward = this.fGradeTotalGain;
            // Meters times pixels per meter, rounded, gives the vertical pixel offset of the grade
            // line from the bucket.
            this.iBucketHeight = (int)Math.Round(fMeterEqualsPixels * fBucketHeightToDiggingDepth, 0);
            // Rise over one screen width. Example: width 1024 and gain 0.03 gives about 31 pixels.
            this.iIntToAddThanksToGrade = (int)Math.Round((this.mainMenuForm.ComputerScreenResolution.Width * fGradeTotalGain));
            // For steep slopes the rise over a full width would leave the screen, so the line is
            // clipped to one screen height instead and the X span is shrunk to height / gain.
            // Example: height 768 and gain 2 gives X from -384 to 384 and Y from bucket - 768 to
            // bucket + 768. A zero gain never reaches this branch, so the division by it cannot
            // happen here.
            if (Math.Abs(this.iIntToAddThanksToGrade) > this.mainMenuForm.ComputerScreenResolution.Height)
            {
                this.iIntToAddThanksToGrade = (int)Math.Round(mainMenuForm.ComputerScreenResolution.Height / this.fGradeTotalGain, 0);
                this.singlegradeArrayToReturn[0].X = -iIntToAddThanksToGrade;
                this.singlegradeArrayToReturn[1].Y = this.iBucketHeight + this.mainMenuForm.ComputerScreenResolution.Height;
                this.singlegradeArrayToReturn[1].X = iIntToAddThanksToGrade;
                this.singlegradeArrayToReturn[0].Y = this.iBucketHeight - mainMenuForm.ComputerScreenResolution.Height;
            }
            else
            {
                this.singlegradeArrayToReturn[0].X = -this.mainMenuForm.ComputerScreenResolution.Width;
                this.singlegradeArrayToReturn[0].Y = this.iBucketHeight - this.iIntToAddThanksToGrade;
                this.singlegradeArrayToReturn[1].X = this.mainMenuForm.ComputerScreenResolution.Width;
                this.singlegradeArrayToReturn[1].Y = this.iBucketHeight + this.iIntToAddThanksToGrade;
            }
            // The same two-element array is reused and returned on every call, so a caller holding
            // the previous result sees it change on the next call to either level method.
            return this.singlegradeArrayToReturn;
        }
        /// <summary>
        /// This calculates the height of a bucket point above or under the single grade.
        /// </summary>
        /// <param name="fSideWaysDiff">The direction of the vector, in step degrees, from the west side view.</param>
        /// <param name="fHeightDiff">The direction of the vector, from the front view, in step degrees.</param>
        /// <param name="fResultingHeight">The resulting heightover or under the digging depth.</param>
        /// <param name="dBucketCoordinateRight">The coordinate of the bucket point to calculate the height for.</param>
        /// <returns>Always true, the height is always set.</returns>
        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight)
        {
            // The plane is evaluated with axes swapped: the bucket X is measured from
            // FirstPoint.Y, the bucket Z from FirstPoint.X, and FirstPoint.Z is the grade height
            // at that point. The result is bucket height minus plane height, so positive means
            // above the grade. Example: fGradeX 0.02, fGradeZ 0, bucket 10 m from the first point
            // along X and 1.5 m above its Z gives 1.5 - 0.2 = 1.3.
            fResultingHeight = (float)(dBucketCoordinateRight.Y - (fGradeX * (dBucketCoordinateRight.X - this.singleGradeStruct.FirstPoint.Y) + fGradeZ * (dBucketCoordinateRight.Z - this.singleGradeStruct.FirstPoint.X)) - this.singleGradeStruct.FirstPoint.Z);
            return true;
        }
        /// <summary>
        /// This sets up the point array to draw the line for the single grade, on the bucket screen.
        /// </summary>
        /// <param name="fMeterEqualsPixels">This is the scale to use from Meters to pixels.</param>
        /// <param name="fBucketHeightToDiggingDepth">The height difference from the</param>
        /// <param name="fCompassAngle"></param>
        /// <returns></returns>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // Adds a quarter turn to the bucket edge direction so the gain is taken across the
            // bucket rather than along its edge.
            float fCompassAngleTotalToCalculate = (float)dDirectionBucket + (float)(90.0f * (Math.PI / 180.0f));
            // The sign is reversed so the bucket view line tilts the same way the screen shows the
            // bucket; the value depends on dDirectionBucket from the last
            // GetHeightFromBucketCoordinate call.
            this.fGradeTotalGain = -((float)Math.Sin((double)fCompassAngleTotalToCalculate) * (float)fGradeZ - (float)Math.Cos((double)fCompassAngleTotalToCalculate) * (float)fGradeX);
            this.fGradeTotalGainBucketView = this.fGradeTotalGain;
            this.iBucketHeight = (int)Math.Round(fMeterEqualsPixels * fBucketHeightToDiggingDepth, 0);
            this.iIntToAddThanksToGrade = (int)Math.Round((this.mainMenuForm.ComputerScreenResolution.Width * fGradeTotalGainBucketView));
            // Same clipping as the side view: steep slopes are limited to one screen height.
            if (Math.Abs(this.iIntToAddThanksToGrade) > this.mainMenuForm.ComputerScreenResolution.Height)
            {
                this.iIntToAddThanksToGrade = (int)Math.Round(mainMenuForm.ComputerScreenResolution.Height / this.fGradeTotalGainBucketView, 0);
                this.singlegradeArrayToReturn[0].X = -iIntToAddThanksToGrade;
                this.singlegradeArrayToReturn[1].Y = this.iBucketHeight + this.mainMenuForm.ComputerScreenResolution.Height;
                this.singlegradeArrayToReturn[1].X = iIntToAddThanksToGrade;
                this.singlegradeArrayToReturn[0].Y = this.iBucketHeight - mainMenuForm.ComputerScreenResolution.Height;
            }
            else
            {
                this.singlegradeArrayToReturn[0].X = -this.mainMenuForm.ComputerScreenResolution.Width;
                this.singlegradeArrayToReturn[0].Y = this.iBucketHeight - this.iIntToAddThanksToGrade;
                this.singlegradeArrayToReturn[1].X = this.mainMenuForm.ComputerScreenResolution.Width;
                this.singlegradeArrayToReturn[1].Y = this.iBucketHeight + this.iIntToAddThanksToGrade;
            }
            return this.singlegradeArrayToReturn;
        }
        /// <summary>
        /// This gets the height from the bucket calculation.
        /// </summary>
        /// <param name="dBucketCoordinateIncoming">The coordinate of the middle of the bucket.</param>
        /// <param name="dBoomParallelCoordinateIncoming">The coordinate parallel to the boom, is used to calculate the forwards direction.</param>
        /// <param name="fExtraLengthIncoming">The extra length to the bucket from the bucket length given.</param>
        /// <param name="fBackWardsLengthZalriViaGPS">The distance backwards from the middle of the bucket to the main gps mounted antenna on the boom.</param>
        /// <param name="fBucketLeftSideLength">The length of the left side of the bucket.</param>
        /// <param name="fBucketRightSideLength">The length of the right side of the bucket.</param>
        /// <param name="dLeftBucketTipIncoming">The coordinate point of the left side of the bucket.</param>
        /// <param name="dRightBucketTipIncoming">The coordinate point for the right side of the bucket.</param>
        /// <returns>The height of the bucket above or under the single grade.</returns>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            // Atan2 of the X difference over the Z difference, left tip to right tip, so zero
            // points along +Z. GetPointArrayToDrawBucketLevel reads this angle, so this method
            // must run before the bucket view line is asked for.
            dDirectionBucket = Math.Atan2(dRightBucketTipIncoming.X - dLeftBucketTipIncoming.X, dRightBucketTipIncoming.Z - dLeftBucketTipIncoming.Z);
            // Uses the same swapped-axis plane formula as GetHeightOtherBuTip, so the two results
            // agree for the same point. The value is kept in dHeightFromBucket and is read by
            // ReDrawGround to lift the camera target.
            this.dHeightFromBucket = dBucketCoordinateIncoming.Y - (fGradeX * (dBucketCoordinateIncoming.X - this.singleGradeStruct.FirstPoint.Y) + fGradeZ * (dBucketCoordinateIncoming.Z - this.singleGradeStruct.FirstPoint.X)) - this.singleGradeStruct.FirstPoint.Z;
            this.vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            this.vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            this.vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
            // Forward is the horizontal direction from the boom-parallel point to the bucket;
            // sideways is from the left to the right tip. Both feed the 20 m cut lines drawn in
            // DrawIn3D.
            forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming, dBucketCoordinateIncoming);
            sideWaysDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);
            return (float)this.dHeightFromBucket;
        }
        /// <summary>
        /// Disposes this class, so all connected classes are terminated if residing here.
        /// </summary>
        public override void Dispose()
        {
            if (drawExcavatorIn3D != null)
            {
                this.drawExcavatorIn3D.Dispose();
            }
            if (camClass != null)
            {
                camClass.Dispose();
            }
            if (ScreenBitmap != null)
            {
                this.ScreenBitmap.Dispose();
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
        /// This draws the excavator in the screen.
        /// </summary>
        /// <param name="graphicsIncoming">The image, to draw the information into.</param>
        /// <param name="heightOfBucketEnum">The specific height of the bucket, or the general height of the Machines bucket.</param>
        /// <param name="differenceBucketBoomBolt">The difference between the two vectors, the bucket and the boom, So the bucket is shown as is.</param>
        /// <param name="drawCross">If it should draw a cross, true. False, to draw the excavator dependent on the gemetric.</param>
        public override void DrawIn3D(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            if (this.gpsGetInfo.bMeasureAgainstString)
            {
                // The helper point is the line point lifted to bucket height, so the two segments
                // form a vertical drop and a horizontal run; distance is then taken in the XZ
                // plane and height as the plain Y difference.
                Vector3 a = gpsGetInfo.vVectorToUseToDrawDistToLine;
                a.Y = vBucketCoordinate.Y;
                vToDraw[0] = a;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2.0f);
                vToDraw[0] = a;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2.0f);

                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y-gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }
            if (this.gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, Color.Blue, gpsGetInfo.camClass, 1f);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }
            if (this.gpsGetInfo.DrawCutlines)
            {
                Vector3[] vToDrawNow = new Vector3[2];
                // Cut lines are 40 m long, 20 m each side of the bucket, drawn at the digging
                // height below the bucket.
                vToDrawNow[0] = new Vector3((float)-20.0 * (float)Math.Sin(forwardDirection) + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)-20.0 * (float)Math.Cos(forwardDirection) + vBucketCoordinate.Z);
                vToDrawNow[1] = new Vector3((float)20.0 * (float)Math.Sin(forwardDirection) + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)20.0 * (float)Math.Cos(forwardDirection) + vBucketCoordinate.Z);
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDrawNow, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                vToDrawNow[0] = new Vector3((float)-20.0 * (float)Math.Sin(sideWaysDirection) + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)-20.0 * (float)Math.Cos(sideWaysDirection) + vBucketCoordinate.Z);
                vToDrawNow[1] = new Vector3((float)20.0 * (float)Math.Sin(sideWaysDirection) + vBucketCoordinate.X, vBucketCoordinate.Y- gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)20.0 * (float)Math.Cos(sideWaysDirection) + vBucketCoordinate.Z);
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDrawNow, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }
            if (this.gpsGetInfo.DrawArrow)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawArrow(vBucketCoordinate, gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, graphicsIncoming, gpsGetInfo.ArrowBrush, camClass, gpsGetInfo.ArrowPen);
            }
            // The cross is drawn only when drawCross is true; otherwise the full machine model is
            // drawn.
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
        /// This draws the excavator in the screen.
        /// </summary>
        /// <param name="graphicsIncoming">The image, to draw the information into.</param>
        /// <param name="heightOfBucketEnum">The specific height of the bucket, or the general height of the Machines bucket.</param>
        /// <param name="differenceBucketBoomBolt">The difference between the two vectors, the bucket and the boom, So the bucket is shown as is.</param>
        /// <param name="drawCross">If it should draw a cross, true. False, to draw the excavator dependent on the gemetric.</param>
        public void DrawIn3DMapView(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt,dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            if (this.gpsGetInfo.bMeasureAgainstString)
            {
                Vector3 a = gpsGetInfo.vVectorToUseToDrawDistToLine;
                a.Y = vBucketCoordinate.Y;
                vToDraw[0] = a;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2.0f);
                vToDraw[0] = a;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2.0f);

                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }
            if (this.gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, Color.Blue, gpsGetInfo.camClass, 1f);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }
            if (this.gpsGetInfo.DrawCutlines)
            {
                Vector3[] vToDrawNow = new Vector3[2];
                vToDrawNow[0] = new Vector3((float)-20.0 * (float)Math.Sin(forwardDirection) + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)-20.0 * (float)Math.Cos(forwardDirection) + vBucketCoordinate.Z);
                vToDrawNow[1] = new Vector3((float)20.0 * (float)Math.Sin(forwardDirection) + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)20.0 * (float)Math.Cos(forwardDirection) + vBucketCoordinate.Z);
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDrawNow, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);

                vToDrawNow[0] = new Vector3((float)-20.0 * (float)Math.Sin(sideWaysDirection) + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)-20.0 * (float)Math.Cos(sideWaysDirection) + vBucketCoordinate.Z);
                vToDrawNow[1] = new Vector3((float)20.0 * (float)Math.Sin(sideWaysDirection) + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)20.0 * (float)Math.Cos(sideWaysDirection) + vBucketCoordinate.Z);
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDrawNow, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }
            if (!drawCross)
            {
                this.drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming);
            }
            else
            {
                DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming,dRightBucketCoordinateIncoming);
            }

        }
        #endregion
    }
}
