/*
 * Keeps a sloped design plane, defined by a reference point plus a forward grade and a sideways
 * grade, and reports the bucket's height relative to that plane while drawing a ground patch and
 * guide lines around the bucket. The constructor reads the plane settings for the current project
 * and shifts the reference points. SetUpVariables then derives per-axis slopes, and only after
 * that does SetUpXMLMap build a 16-point, 14-triangle ground strip turned to the resulting
 * heading. GetHeightFromBucketCoordinate evaluates the plane under the bucket and stores the
 * bucket position and headings; the level-line, ground and overlay methods read those stored
 * values afterwards. Drawing has two stages: ReDrawGround or ReDrawGroundMapView paints ground,
 * background maps and stored points into an off-screen bitmap, and DrawIn3D or DrawIn3DMapView
 * copies that bitmap onto the caller's surface and adds bucket-relative lines and the machine.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;


using TorlaLin.Enums;
using TorlaLin.Structs;
using TorlaLin.HelpClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Implements the GPS_ClassesInterface height and drawing contract for a plane with two grades,
    /// delegating machine drawing to a TriangleExcavatorClass.
    /// </summary>
    public class GetDualGradeInfoClass : GPS_ClassesInterface
    {
        private readonly MainMenuForm mainMenuForm;
        /// <summary>
        /// Single two-point buffer returned by both GetPointArrayToDrawLevel and
        /// GetPointArrayToDrawBucketLevel; each call overwrites it, so a result held from one call
        /// changes when the other method runs.
        /// </summary>
        private readonly Point[] dualgradeArrayToReturn = new Point[2];

        private Vector3 vVectorThreeToAdd = new Vector3(0f, 0f, 0f);
        /// <summary>
        /// Reusable two-element buffer of world points for the line-drawing calls in DrawIn3D and
        /// DrawIn3DMapView; it is refilled before every line.
        /// </summary>
        private readonly Vector3[] vToDraw = new Vector3[2];
        private readonly TriangleExcavatorClass drawExcavatorIn3D;
        public CameraVariablesClass camClass;
        /// <summary>
        /// Off-screen image, sized to the screen resolution, that the ground redraw methods paint
        /// into and the DrawIn3D methods copy onto the caller's surface at (0, 0).
        /// </summary>
        private readonly Bitmap ScreenBitmap;
        /// <summary>
        /// Drawing surface over ScreenBitmap; all ground, background-map, stored-point and
        /// benchmark drawing in this class targets it.
        /// </summary>
        private readonly Graphics graphics;
        /// <summary>
        /// Plane slope along the compass angle from the last GetPointArrayToDrawLevel call, as
        /// height change per unit of horizontal distance.
        /// </summary>
        public float fGradeTotalGainForward;

        /// <summary>
        /// Single-surface mesh built in SetUpXMLMap; its point positions are rewritten on every
        /// ground redraw.
        /// </summary>
        private XML_Map_Info xmlMapInfo;
        private readonly DrawTriangles drawTriangles;
        /// <summary>
        /// Plane slope per unit along scene X, combining forward and sideways grade and set once in
        /// SetUpVariables; in the height formulas scene X is paired with the struct's Y coordinate.
        /// </summary>
        public double fGradeX;
        /// <summary>
        /// Signed height of the bucket above the plane from the last GetHeightFromBucketCoordinate
        /// call; positive means above.
        /// </summary>
        private double dHeightFromBucket;
        /// <summary>
        /// Last bucket position in scene axes with Y vertical, set by SetBucketCoordinate or
        /// GetHeightFromBucketCoordinate; the ground patch and every overlay line are placed
        /// relative to it.
        /// </summary>
        private Vector3 vBucketCoordinate = new Vector3(0f, 0f, 0f);
        private ReadXMLCalculationClass readXMLCaml;
        /// <summary>
        /// Heading from the left to the right bucket tip as atan2 of the X and Z differences, so
        /// zero points along +Z; read by GetPointArrayToDrawBucketLevel.
        /// </summary>
        private double dDirectionBucket;
        /// <summary>
        /// Ground patch corner offsets, already rotated by the plane heading; every redraw adds the
        /// bucket position to these, so they must not change after setup.
        /// </summary>
        private Vector3[] vOriginalVector3s;

        /// <summary>
        /// Plane slope per unit along scene Z, which the height formulas pair with the struct's X
        /// coordinate.
        /// </summary>
        public double fGradeZ;
        /// <summary>
        /// Heading from the boom-parallel point to the bucket; together with sideWaysDirection it
        /// lays out the two cut lines.
        /// </summary>
        private double forwardDirection;
        private double sideWaysDirection;
        private float fGradeTotalGain;
        /// <summary>
        /// Plane settings; for the two handled setup types SetUpVariables leaves Grade and
        /// GradeSideWays as ratios and Direction as the heading of steepest rise in radians, no
        /// longer the stored input.
        /// </summary>
        private DualGradeStruct dualGradeStruct;
        private int iBucketHeight;
        private int iIntToAddThanksToGrade;
        public float fGradeTotalGainBucketView;
        private readonly GPS_GetInfoClass gpsGetInfo;

        public GetDualGradeInfoClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming, CameraVariablesClass camClassIncoming, GPS_GetInfoClass gpsGetInfoIncoming)
        {
            gpsGetInfo = gpsGetInfoIncoming;
            mainMenuForm = mainMenuFormIncoming;
            camClass = camClassIncoming;
            // The machine drawer shares this instance's camera object and receives the project
            // height adjustment from the GPS info object.
            drawExcavatorIn3D = new TriangleExcavatorClass(camClass, mainMenuForm, drawImageClassIncoming, gpsGetInfoIncoming.dProjectHeightAdjustment);

            // Bitmap size matches the screen resolution, the same dimensions the level-line
            // methods use for their pixel layout and clipping.
            ScreenBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);

            graphics = Graphics.FromImage(ScreenBitmap);

            // Reads the plane settings for the current project; SetUpVariables later rescales
            // these values in place.
            dualGradeStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadDualGradeStruct(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            // Both reference points are shifted by ValueToSubtractFromEverything before any slope
            // or height is derived, so bucket coordinates given to the height methods must be in
            // that same shifted frame.
            dualGradeStruct.FirstPoint = Business.Kinematics.dVector3.Subtract(dualGradeStruct.FirstPoint, mainMenuForm.ValueToSubtractFromEverything);
            dualGradeStruct.SecondPoint = dVector3.Subtract(dualGradeStruct.SecondPoint, mainMenuForm.ValueToSubtractFromEverything);


            dualgradeArrayToReturn[0] = new Point();
            dualgradeArrayToReturn[1] = new Point();

            // SetUpVariables must run before SetUpXMLMap because the mesh is rotated by the final
            // Direction it computes; DrawTriangles needs the finished xmlMapInfo and ReDrawGround
            // needs drawTriangles, so this order is required.
            SetUpVariables();
            SetUpXMLMap();

            drawTriangles = new DrawTriangles(xmlMapInfo, camClass, mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            // Paints the initial ground into ScreenBitmap; the bucket coordinate is still zero
            // here, so the patch is centred on the origin until a later redraw.
            ReDrawGround();
        }

        /// <summary>
        /// Recalculate the colors of the triangles
        /// </summary>
        public override void RecalculateColorTriangles()
        {

        }

        /// <summary>
        /// Builds the single-surface ground mesh around the origin, colours it and, in demo or 2D
        /// mode, sets the demo offset from the first reference point.
        /// </summary>
        private void SetUpXMLMap()
        {
            xmlMapInfo = new XML_Map_Info();

            xmlMapInfo.surfaceArray = new Surfaces[1];
            xmlMapInfo.surfaceArray[0] = new Surfaces();
            xmlMapInfo.surfaceArray[0].vPointsArray = new Vector3[16];
            vOriginalVector3s = new Vector3[xmlMapInfo.surfaceArray[0].vPointsArray.Length];
            // Two columns at X = -17.5 and 17.5 and eight rows from Z = -17.5 to 17.5 in steps of
            // 5, so even indices form the left edge and odd indices the right, giving a 35 by 35
            // square of seven bands; Y is zero, so the patch is horizontal.
            vOriginalVector3s[0] = new Vector3(-17.5f, 0f, -17.5f);
            vOriginalVector3s[1] = new Vector3(17.5f, 0f, -17.5f);
            vOriginalVector3s[2] = new Vector3(-17.5f, 0f, -12.5f);
            vOriginalVector3s[3] = new Vector3(17.5f, 0f, -12.5f);
            vOriginalVector3s[4] = new Vector3(-17.5f, 0f, -7.5f);
            vOriginalVector3s[5] = new Vector3(17.5f, 0f, -7.5f);
            vOriginalVector3s[6] = new Vector3(-17.5f, 0f, -2.5f);
            vOriginalVector3s[7] = new Vector3(17.5f, 0f, -2.5f);
            vOriginalVector3s[8] = new Vector3(-17.5f, 0f, 2.5f);
            vOriginalVector3s[9] = new Vector3(17.5f, 0f, 2.5f);
            vOriginalVector3s[10] = new Vector3(-17.5f, 0f, 7.5f);
            vOriginalVector3s[11] = new Vector3(17.5f, 0f, 7.5f);
            vOriginalVector3s[12] = new Vector3(-17.5f, 0f, 12.5f);
            vOriginalVector3s[13] = new Vector3(17.5f, 0f, 12.5f);
            vOriginalVector3s[14] = new Vector3(-17.5f, 0f, 17.5f);
            vOriginalVector3s[15] = new Vector3(17.5f, 0f, 17.5f);

            // Yaw-only rotation by the steepest-rise heading; under DirectX's row-vector
            // convention local +Z maps to (sin Direction, 0, cos Direction), which is the
            // direction of (fGradeX, fGradeZ), so the rows run across the slope.
            Matrix matToUse = Matrix.RotationYawPitchRoll(dualGradeStruct.Direction, 0f, 0f);
            for (int i = 0; i < vOriginalVector3s.Length; i++)
            {
                // The rotation is applied in place, so vOriginalVector3s keeps the rotated offsets
                // that every redraw reuses.
                vOriginalVector3s[i].TransformCoordinate(matToUse);
                xmlMapInfo.surfaceArray[0].vPointsArray[i] = vOriginalVector3s[i];
            }

            // Fourteen triangles form a strip: triangle i uses points i, i+1 and i+2, so each pair
            // of triangles fills one 5-unit band between consecutive rows.
            xmlMapInfo.surfaceArray[0].zalriViaTriangels = new ZalriViaTriangle[14];
            for (int i = 0; i < xmlMapInfo.surfaceArray[0].zalriViaTriangels.Length; i++)
            {
                xmlMapInfo.surfaceArray[0].zalriViaTriangels[i] = new ZalriViaTriangle();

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

            // Both triangles of a band share one colour, and each band further along local +Z adds
            // 10 to every channel, from (92, 55, 30) up to (152, 115, 90); with the rotation
            // above, the lighter bands lie uphill. ReturnColorAfterSettings adjusts each colour
            // for the colorToSHow setting.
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

            readXMLCaml = new ReadXMLCalculationClass();
            // Runs on the rotated but not yet bucket-shifted points, since the patch is only moved
            // to the bucket during redraws; the triangle array is passed by reference.
            readXMLCaml.SetBarryCenter(xmlMapInfo.surfaceArray[0].vPointsArray, ref xmlMapInfo.surfaceArray[0].zalriViaTriangels);


            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                // The demo offset is placed 4 units above the first reference point, built as (Y,
                // Z + 4, X) from the struct, which is the same axis pairing the height formulas
                // use.
                mainMenuForm.gpsInformation.DemoModeToAdd = new dVector3(dualGradeStruct.FirstPoint.Y, dualGradeStruct.FirstPoint.Z + 4, dualGradeStruct.FirstPoint.X);
            }
        }

        /// <summary>
        /// Draws an excavator in the screenBitmap object.
        /// If you have called TrianglesExcavator.DrawExcavator1
        /// This procedure will draw the excavator in the Cross Look Mode.
        /// </summary>
        /// <param name="heightOfBucket"></param>
        /// <param name="graphics"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        /// <param name="dLeftBucketCoordinateIncoming"></param>
        /// <param name="dRightBucketCoordinateIncoming"></param>
        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        /// <summary>
        /// Draws an excavator in the screenBitmap object.
        /// If you have called TrianglesExcavator.DrawExcavator1
        /// This procedure will draw the excavator in the Cross Look Mode.
        /// </summary>
        /// <param name="heightOfBucket"></param>
        /// <param name="graphics"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        /// <param name="dLeftBucketCoordinateIncoming"></param>
        /// <param name="dRightBucketCoordinateIncoming"></param>
        public void DrawExcavatorAsCrossMapView(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        /// <summary>
        /// Set the coordinates of the excavator bucket
        /// </summary>
        /// <param name="dBucketCoordinateIncoming"></param>
        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            // Only stores the position after narrowing each component to float; the ground patch
            // follows it at the next redraw.
            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
        }

        /// <summary>
        /// Turns the stored plane settings into the per-axis slopes fGradeX and fGradeZ and the
        /// steepest-rise heading; it runs once, because it rescales the struct's values in place
        /// and a second call would divide them by 100 again.
        /// </summary>
        private void SetUpVariables()
        {
            // A setup type other than the two below leaves fGradeX and fGradeZ at zero, so only
            // the sideways grade contributes.
            switch (dualGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    {
                        // Grade is rise over horizontal run between the two points, with the
                        // struct's X and Y horizontal and Z vertical; points (0, 0, 0) and (0, 10,
                        // 0.2) give 0.2 / 10 = 0.02. Points with equal X and Y give a zero
                        // divisor, and the float division then yields infinity or NaN.
                        dualGradeStruct.Grade = ((float)dualGradeStruct.SecondPoint.Z - (float)dualGradeStruct.FirstPoint.Z) / (float)Math.Sqrt((dualGradeStruct.FirstPoint.X - dualGradeStruct.SecondPoint.X) * (dualGradeStruct.FirstPoint.X - dualGradeStruct.SecondPoint.X) +
                                                                  (dualGradeStruct.FirstPoint.Y - dualGradeStruct.SecondPoint.Y) * (dualGradeStruct.FirstPoint.Y - dualGradeStruct.SecondPoint.Y));
                        // Direction is atan2(dY, dX); for the example above atan2(10, 0) = π/2, so
                        // fGradeX = 0.02 and fGradeZ ≈ 0, which puts the whole rise on scene X,
                        // the struct's Y.
                        dualGradeStruct.Direction = (float)Math.Atan2(dualGradeStruct.SecondPoint.Y - dualGradeStruct.FirstPoint.Y, dualGradeStruct.SecondPoint.X - dualGradeStruct.FirstPoint.X);
                        fGradeX = dualGradeStruct.Grade * (float)Math.Sin(dualGradeStruct.Direction);
                        fGradeZ = dualGradeStruct.Grade * (float)Math.Cos(dualGradeStruct.Direction);
                        break;
                    }
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    {
                        // In this setup Grade is entered in percent and Direction in degrees: 2
                        // and 90 become 0.02 and π/2, which gives the same fGradeX = 0.02 and
                        // fGradeZ ≈ 0 as the two-point example.
                        dualGradeStruct.Grade /= 100f;
                        dualGradeStruct.Direction = dualGradeStruct.Direction * UseFul_Constants.fdeg2rad;

                        fGradeX = dualGradeStruct.Grade * (float)Math.Sin(dualGradeStruct.Direction);
                        fGradeZ = dualGradeStruct.Grade * (float)Math.Cos(dualGradeStruct.Direction);
                        break;
                    }
            }
            // Sideways grade is a percentage in both setups and is added along the perpendicular
            // (cos Direction, -sin Direction); with the example and 1 % sideways, fGradeX stays
            // 0.02 and fGradeZ becomes -0.01.
            dualGradeStruct.GradeSideWays /= 100f;
            fGradeX += dualGradeStruct.GradeSideWays * Math.Cos(dualGradeStruct.Direction);
            fGradeZ -= dualGradeStruct.GradeSideWays * Math.Sin(dualGradeStruct.Direction);

            // Direction is replaced by the heading of the combined slope vector; for (0.02, -0.01)
            // that is atan2(0.02, -0.01) ≈ 2.03 rad. SetUpXMLMap reads this value, not the input
            // heading.
            dualGradeStruct.Direction = (float)Math.Atan2(fGradeX, fGradeZ);

        }
        /// <summary>
        /// Get the coordinates as a point of the excavator bucket
        /// </summary>
        /// <param name="dBucketCoordinateIncoming"></param>
        /// <returns></returns>
        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            return drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }

        /// <summary>
        /// Get a point array that can be used for drawing the level transversal to the bucket.
        /// </summary>
        /// <param name="fMeterEqualsPixels"></param>
        /// <param name="fBucketHeightToDiggingDepth"></param>
        /// <param name="fCompassAngle"></param>
        /// <returns></returns>
        public override System.Drawing.Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // Directional slope of the plane along fCompassAngle, measured from +Z towards +X, as
            // the dot product of (sin a, cos a) with (fGradeX, fGradeZ); an angle of 0 gives
            // fGradeZ and π/2 gives fGradeX.
            fGradeTotalGain = (float)Math.Cos(fCompassAngle) * (float)fGradeZ + (float)Math.Sin(fCompassAngle) * (float)fGradeX;

            fGradeTotalGainForward = fGradeTotalGain;
            // Bucket offset in pixels; 100 pixels per unit times 0.5 gives 50.
            iBucketHeight = (int)Math.Round((fMeterEqualsPixels * fBucketHeightToDiggingDepth), 0);
            // Vertical pixel offset over half the line's width, so the line's pixel slope equals
            // the plane slope; width 1920 and slope 0.02 give round(38.4) = 38, so with a bucket
            // height of 50 the endpoints are (-1920, 12) and (1920, 88).
            iIntToAddThanksToGrade = (int)Math.Round((mainMenuForm.ComputerScreenResolution.Width * fGradeTotalGain));

            // When the offset would exceed the screen height, the line is bounded by height
            // instead: x = round(H / slope) keeps the same slope while y spans ±H around the
            // bucket height. Slope 0.8 at 1920×1080 gives 1536 > 1080, so x = ±1350 and y = 50 ∓
            // 1080. A zero slope never reaches this branch.
            if (Math.Abs(iIntToAddThanksToGrade) > mainMenuForm.ComputerScreenResolution.Height)
            {
                iIntToAddThanksToGrade = (int)Math.Round((mainMenuForm.ComputerScreenResolution.Height / fGradeTotalGain), 0);
                // A negative slope makes x negative, so the endpoints swap sides but still
                // describe the same line.
                dualgradeArrayToReturn[0].X = -iIntToAddThanksToGrade;
                dualgradeArrayToReturn[1].Y = iBucketHeight + mainMenuForm.ComputerScreenResolution.Height;
                dualgradeArrayToReturn[1].X = iIntToAddThanksToGrade;
                dualgradeArrayToReturn[0].Y = iBucketHeight - mainMenuForm.ComputerScreenResolution.Height;
            }
            else
            {
                dualgradeArrayToReturn[0].X = -mainMenuForm.ComputerScreenResolution.Width;
                dualgradeArrayToReturn[0].Y = iBucketHeight - iIntToAddThanksToGrade;
                dualgradeArrayToReturn[1].X = mainMenuForm.ComputerScreenResolution.Width;
                dualgradeArrayToReturn[1].Y = iBucketHeight + iIntToAddThanksToGrade;
            }
            // Returns the shared buffer itself, not a copy.
            return dualgradeArrayToReturn;
        }

        /// <summary>
        /// Get a point array that can be used for drawing the level transversal to the bucket.
        /// </summary>
        /// <param name="fMeterEqualsPixels"></param>
        /// <param name="fBucketHeightToDiggingDepth"></param>
        /// <param name="fCompassAngle"></param>
        /// <returns></returns>
        public override System.Drawing.Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // The incoming angle is replaced by the left-to-right tip heading plus a quarter turn,
            // so the result depends on the last GetHeightFromBucketCoordinate call; before any
            // such call dDirectionBucket is zero.
            fCompassAngle = (float)dDirectionBucket + 1.5707964f;
            // Expanding with a = d + π/2 gives -(fGradeX sin d + fGradeZ cos d), the slope along
            // the bucket edge taken from the right tip towards the left; for d = 0 it is -fGradeZ.
            fGradeTotalGain = -((float)Math.Sin(fCompassAngle) * (float)fGradeZ - (float)Math.Cos(fCompassAngle) * (float)fGradeX);
            fGradeTotalGainBucketView = fGradeTotalGain;

            // From here the pixel layout and the height-bounded branch match
            // GetPointArrayToDrawLevel.
            iBucketHeight = (int)Math.Round((fMeterEqualsPixels * fBucketHeightToDiggingDepth), 0);

            iIntToAddThanksToGrade = (int)Math.Round(mainMenuForm.ComputerScreenResolution.Width * fGradeTotalGain);

            if (Math.Abs(iIntToAddThanksToGrade) > mainMenuForm.ComputerScreenResolution.Height)
            {
                iIntToAddThanksToGrade = (int)Math.Round((mainMenuForm.ComputerScreenResolution.Height / fGradeTotalGain), 0);
                dualgradeArrayToReturn[0].X = -iIntToAddThanksToGrade;
                dualgradeArrayToReturn[1].Y = iBucketHeight + mainMenuForm.ComputerScreenResolution.Height;
                dualgradeArrayToReturn[1].X = iIntToAddThanksToGrade;
                dualgradeArrayToReturn[0].Y = iBucketHeight - mainMenuForm.ComputerScreenResolution.Height;
            }
            else
            {
                dualgradeArrayToReturn[0].X = -mainMenuForm.ComputerScreenResolution.Width;
                dualgradeArrayToReturn[0].Y = iBucketHeight - iIntToAddThanksToGrade;
                dualgradeArrayToReturn[1].X = mainMenuForm.ComputerScreenResolution.Width;
                dualgradeArrayToReturn[1].Y = iBucketHeight + iIntToAddThanksToGrade;
            }
            // Same shared buffer as GetPointArrayToDrawLevel, so this call overwrites that
            // method's last result.
            return dualgradeArrayToReturn;
        }

        /// <summary>
        /// Get the correct height at the bucket teeth
        /// </summary>
        /// <param name="fSideWaysDiff"></param>
        /// <param name="fHeightDiff"></param>
        /// <param name="fResultingHeight"></param>
        /// <param name="dBucketCoordinateRight"></param>
        /// <returns></returns>
        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight)
        {
            // Uses the same plane evaluation as GetHeightFromBucketCoordinate, applied to the
            // right-tip coordinate and written through the ref parameter; the method returns true
            // in every case.
            fResultingHeight = (float)(dBucketCoordinateRight.Y - (fGradeX * (dBucketCoordinateRight.X - dualGradeStruct.FirstPoint.Y) + fGradeZ * (dBucketCoordinateRight.Z - dualGradeStruct.FirstPoint.X)) - dualGradeStruct.FirstPoint.Z);
            return true;
        }

        /// <summary>
        /// Get the height from the bucket coordinates
        /// </summary>
        /// <param name="dBucketCoordinateIncoming"></param>
        /// <param name="dBoomParallelCoordinateIncoming"></param>
        /// <param name="fExtraLengthIncoming"></param>
        /// <param name="fBackWardsLengthZalriViaGPSfloat"></param>
        /// <param name="fBucketLeftSideLength"></param>
        /// <param name="fBucketRightSideLength"></param>
        /// <param name="dLeftBucketTipIncoming"></param>
        /// <param name="dRightBucketTipIncoming"></param>
        /// <returns></returns>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPSfloat, float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            // Plane height under the bucket is FirstPoint.Z + fGradeX·(x − FirstPoint.Y) +
            // fGradeZ·(z − FirstPoint.X), and the result is bucket Y minus that height; FirstPoint
            // (X 0, Y 0, Z 10), fGradeX 0.02, fGradeZ 0 and bucket (50, 12, 0) give a plane height
            // of 11 and a result of 1.
            dHeightFromBucket = dBucketCoordinateIncoming.Y - (fGradeX * (dBucketCoordinateIncoming.X - dualGradeStruct.FirstPoint.Y) + fGradeZ * (dBucketCoordinateIncoming.Z - dualGradeStruct.FirstPoint.X)) - dualGradeStruct.FirstPoint.Z;

            // Besides returning the height, this stores the bucket position and three headings,
            // and the redraw, overlay and bucket-level methods use whatever this call last stored.
            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
            // The forward heading runs from the boom-parallel point to the bucket and the sideways
            // heading from the left tip to the right; both feed the cut lines in the DrawIn3D
            // methods.
            forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming, dBucketCoordinateIncoming);
            sideWaysDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);
            // Left-to-right tip heading computed directly as atan2(ΔX, ΔZ), so zero points along
            // +Z and π/2 along +X.
            dDirectionBucket = Math.Atan2(dRightBucketTipIncoming.X - dLeftBucketTipIncoming.X, dRightBucketTipIncoming.Z - dLeftBucketTipIncoming.Z);

            return (float)dHeightFromBucket;
        }

        public override void Dispose()
        {
            // Disposes the objects created here and also camClass, which came from the caller and
            // is shared with the excavator drawer; nothing should use that camera after this.
            if (drawExcavatorIn3D != null)
                drawExcavatorIn3D.Dispose();
            if (camClass != null)
                camClass.Dispose();
            if (xmlMapInfo != null)
                xmlMapInfo.Dispose();
            if (ScreenBitmap != null)
                ScreenBitmap.Dispose();
            if (graphics != null)
                graphics.Dispose();
            if (drawTriangles != null)
                drawTriangles.Dispose();
        }

        /// <summary>
        /// Redraw the ground in the cross look mode
        /// </summary>
        public override void ReDrawGround()
        {
            vVectorThreeToAdd = camClass.vCameraTarget;
            vVectorThreeToAdd.Y = vVectorThreeToAdd.Y + (float)dHeightFromBucket;

            // Clears the off-screen surface first, so everything below is rebuilt from scratch on
            // each redraw.
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);

            // Moves the patch to the bucket: each rotated offset is added to the bucket position
            // and lowered by fBucketHeightComparedToDiggingHeight, so the flat patch sits at
            // digging level under the bucket. Adding to vOriginalVector3s rather than to the
            // previous positions keeps repeated redraws from accumulating offsets.
            for (int i = 0; i < xmlMapInfo.surfaceArray[0].vPointsArray.Length; i++)
            {
                xmlMapInfo.surfaceArray[0].vPointsArray[i] = Vector3.Add(vOriginalVector3s[i], vBucketCoordinate);
                xmlMapInfo.surfaceArray[0].vPointsArray[i].Y = xmlMapInfo.surfaceArray[0].vPointsArray[i].Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight;
            }
            // Drawing order sets layering: patch, then background maps, stored points, the
            // selected height point and finally benchmarks, each painted over the previous ones.
            drawTriangles.DrawGround(graphics, true, gpsGetInfo);

            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStruct(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i], false, false, gpsGetInfo);
            }
            RedrawPointsStored();
            // The selected height point is taken from the nested form's background map list at
            // iBackMapPoint, jBackMapPoint, the same point that DrawIn3D links to the bucket.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
                drawTriangles.drawPoint(graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawTriangles.ZalriViaWhiteBrush);

            if (gpsGetInfo.ShouldBencharksBeDrawn)
            {
                gpsGetInfo.DrawBenchmarks(graphics);
            }
        }

        /// <summary>
        /// Redraw the ground in map view mode.
        /// </summary>
        public void ReDrawGroundMapView()
        {
            vVectorThreeToAdd = camClass.vCameraTarget;
            vVectorThreeToAdd.Y = vVectorThreeToAdd.Y + (float)dHeightFromBucket;

            // Same steps as ReDrawGround but with the map-view drawing calls, plus DXF plan text
            // when DrawTextDXF is set.
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);

            for (int i = 0; i < xmlMapInfo.surfaceArray[0].vPointsArray.Length; i++)
            {
                xmlMapInfo.surfaceArray[0].vPointsArray[i] = Vector3.Add(vOriginalVector3s[i], vBucketCoordinate);
                xmlMapInfo.surfaceArray[0].vPointsArray[i].Y = xmlMapInfo.surfaceArray[0].vPointsArray[i].Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight;
            }
            drawTriangles.DrawGroundMapView(graphics, true, gpsGetInfo);

            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStructMapView(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i], false, false, gpsGetInfo);
            }
            RedrawPointsStoredMapView();
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
                drawTriangles.drawPointMapView(graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawTriangles.ZalriViaWhiteBrush);

            if (gpsGetInfo.ShouldBencharksBeDrawn)
            {
                gpsGetInfo.DrawBenchmarksMapView(graphics);
            }
            // Plan text is drawn last, so it sits above the benchmarks.
            if (gpsGetInfo.DrawTextDXF)
                gpsGetInfo.DrawTextInPlans(graphics);
        }

        /// <summary>
        /// Redraw the stored points on the Graphics object.
        /// </summary>
        public override void RedrawPointsStored()
        {
            // Documentation points are drawn onto the internal surface only when stored points are
            // enabled; the ground redraw calls this after the background maps.
            if (gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }

        /// <summary>
        /// Redraw the stored points in map view mode.
        /// </summary>
        public void RedrawPointsStoredMapView()
        {
            if (gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }

        /// <summary>
        /// Draw the machine in 3D view
        /// </summary>
        /// <param name="graphicsIncoming"></param>
        /// <param name="heightOfBucketEnum"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        /// <param name="dLeftBucketCoordinateIncoming"></param>
        /// <param name="dRightBucketCoordinateIncoming"></param>
        /// <param name="drawCross"></param>
        public override void DrawIn3D(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            // Starts from the ground image last painted by a redraw method; the overlays below use
            // the current bucket position and are drawn only onto the caller's surface, not into
            // ScreenBitmap.
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);

            if (gpsGetInfo.bMeasureAgainstString)
            {
                // Builds a corner point at the target's horizontal position and the bucket's
                // height, then draws a vertical leg from it to the target and a horizontal leg
                // from it to the bucket; the distance is taken in X and Z between corner and
                // bucket, and the height as bucket Y minus target Y.
                Vector3 someVector = new Vector3(gpsGetInfo.vVectorToUseToDrawDistToLine.X, gpsGetInfo.vVectorToUseToDrawDistToLine.Y, gpsGetInfo.vVectorToUseToDrawDistToLine.Z);
                someVector.Y = vBucketCoordinate.Y;
                vToDraw[0] = someVector;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2f);
                vToDraw[0] = someVector;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2f);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }


            // Line from the bucket to the selected background map point; its XZ distance also goes
            // into fDistanseToPointWhenPoint, so with both options on it replaces the value from
            // the string measurement.
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, Color.Blue, gpsGetInfo.camClass, 1f);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }

            if (gpsGetInfo.DrawCutlines)
            {
                Vector3[] nextVectors = new Vector3[2];
                // Two guide lines through the bucket at digging level, each reaching 20 units on
                // either side along its heading, where heading h steps by (sin h, cos h) in X and
                // Z; forwardDirection 0 gives endpoints at bucket Z − 20 and Z + 20.
                nextVectors[0] = new Vector3(-(float)Math.Sin(forwardDirection) * 20 + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, -(float)Math.Cos(forwardDirection) * 20 + vBucketCoordinate.Z);
                nextVectors[1] = new Vector3((float)Math.Sin(forwardDirection) * 20 + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)Math.Cos(forwardDirection) * 20 + vBucketCoordinate.Z);
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, nextVectors, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
                nextVectors[0] = new Vector3(-(float)Math.Sin(sideWaysDirection) * 20 + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, -(float)Math.Cos(sideWaysDirection) * 20 + vBucketCoordinate.Z);
                nextVectors[1] = new Vector3((float)Math.Sin(sideWaysDirection) * 20 + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)Math.Cos(sideWaysDirection) * 20 + vBucketCoordinate.Z);
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, nextVectors, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }
            // The arrow step exists only in this view; DrawIn3DMapView has none.
            if (gpsGetInfo.DrawArrow)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawArrow(vBucketCoordinate, gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, graphicsIncoming, gpsGetInfo.ArrowBrush, camClass, gpsGetInfo.ArrowPen);
            }

            // The machine is drawn last, over every overlay; drawCross selects the cross view
            // instead of the full machine.
            if (!drawCross)
            {

                drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            }
            else
            {
                DrawExcavatorAsCross(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            }

        }

        /// <summary>
        /// Draw the machine in map view mode
        /// </summary>
        /// <param name="graphicsIncoming"></param>
        /// <param name="heightOfBucketEnum"></param>
        /// <param name="differenceBucketBoomBolt"></param>
        /// <param name="dLeftBucketCoordinateIncoming"></param>
        /// <param name="dRightBucketCoordinateIncoming"></param>
        /// <param name="drawCross"></param>
        public void DrawIn3DMapView(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            // Follows the same sequence as DrawIn3D with the map-view line and machine calls and
            // without the arrow.
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);

            if (gpsGetInfo.bMeasureAgainstString)
            {
                Vector3 someVector = new Vector3(gpsGetInfo.vVectorToUseToDrawDistToLine.X, gpsGetInfo.vVectorToUseToDrawDistToLine.Y, gpsGetInfo.vVectorToUseToDrawDistToLine.Z);
                someVector.Y = vBucketCoordinate.Y;
                vToDraw[0] = someVector;
                vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2f);
                vToDraw[0] = someVector;
                vToDraw[1] = vBucketCoordinate;
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2f);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
                gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - gpsGetInfo.vVectorToUseToDrawDistToLine.Y;
            }

      
            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                vToDraw[0] = vBucketCoordinate;
                vToDraw[1] = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, Color.Blue, gpsGetInfo.camClass, 1f);
                gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            }

            // Cut lines use the same ±20-unit layout at digging level as in DrawIn3D.
            if (gpsGetInfo.DrawCutlines)
            {
                Vector3[] nextVectors = new Vector3[2];
                nextVectors[0] = new Vector3(-(float)Math.Sin(forwardDirection) * 20 + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, -(float)Math.Cos(forwardDirection) * 20 + vBucketCoordinate.Z);
                nextVectors[1] = new Vector3((float)Math.Sin(forwardDirection) * 20 + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)Math.Cos(forwardDirection) * 20 + vBucketCoordinate.Z);
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, nextVectors, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
                nextVectors[0] = new Vector3(-(float)Math.Sin(sideWaysDirection) * 20 + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, -(float)Math.Cos(sideWaysDirection) * 20 + vBucketCoordinate.Z);
                nextVectors[1] = new Vector3((float)Math.Sin(sideWaysDirection) * 20 + vBucketCoordinate.X, vBucketCoordinate.Y - gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, (float)Math.Cos(sideWaysDirection) * 20 + vBucketCoordinate.Z);
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, nextVectors, gpsGetInfo.CutlineColor, gpsGetInfo.camClass, gpsGetInfo.WidthPenCutlines);
            }
            if (!drawCross)
            {

                drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming);
            }
            else
            {
                DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            }

        }


    }
}
