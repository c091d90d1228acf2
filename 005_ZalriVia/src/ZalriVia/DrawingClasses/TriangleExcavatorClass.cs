/*
 * Builds a triangle model of the machine once, when the object is constructed, and keeps the
 * untransformed data for each part in the fields below. The constructor stores its references and
 * calls AddCOntrolsAndCreateObjects. That method creates the pens and brushes, reads the bucket
 * and machine type, and calls SetExcavatorLengths to fill the dimension fields. It then passes an
 * empty coordinate builder and an empty triangle builder to each part's Add method that the mode
 * and machine type call for. Finally, SetValues turns every builder pair into arrays, computes the
 * normals and records each triangle's brush colour, for all nine parts whether or not they were
 * built.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using Microsoft.DirectX;
using ZalriVia.GnssPositioning;
using TorlaLin.Enums;
using ZalriVia.DrawingClasses.HelpFullClasses;
using ZalriVia.Data;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// this calculates the Triangles used to draw the Excavator
    /// </summary>
    public partial class TriangleExcavatorClass
    {
        // extra construction Pens
        Pen OnTargetCrossPen;
        /// <summary>
        /// Together with OnTargetCrossPen above, these pens are created with width 3; the
        /// over-target pen uses the general machine colour, not a colour of its own.
        /// </summary>
        Pen BelowTargetCrossPen;
        Pen OverTargetCrossPen;

        /// <summary>
        /// One brush per machine part, all built from mainMenuForm.graphicParameters; BoomBrush and
        /// BodyBrush start with the same colour, and BoomBrush is replaced by the cutter head
        /// colour in dredger modes.
        /// </summary>
        SolidBrush BucketBrush;
        SolidBrush ArmBrush;
        SolidBrush BoomBrush;
        SolidBrush ArticBoomBrush;
        SolidBrush BodyBrush;
        SolidBrush BeltBrush;

        /// <summary>
        /// This holds the brushes to use when drawing the 3D excavator in the dredging modes.
        /// </summary>
        SolidBrush DredgeBottomBrush;
        SolidBrush DredgeTopBrush;
        SolidBrush CutterHeadBrush;

        /// <summary>
        /// Starts as an empty array and is rebuilt at the end of AddCOntrolsAndCreateObjects, one
        /// entry per SetValues call, giving Bucket, LeftBelt, RightBelt, SlewWheel, Hut, Boom,
        /// ArticBoom, TiltEngine, Arm.
        /// </summary>
        MachinePart[] PartToDrawLastArray;

        /// <summary>
        /// Fixed list of the same nine parts as PartToDrawLastArray, but in a different order, with
        /// the belts first and the boom last.
        /// </summary>
        MachinePart[] PartToDrawLastArrayMapView;

        Point BucketCoordinate;
        Point BoomParallelCoordinate;
        Point LeftBucketCoordinate;
        Point RightBucketCoordinate;

        MainMenuForm mainMenuForm;

        /// <summary>
        /// Both are read once during construction; the machine type decides which boom builders run
        /// and whether the articulated boom length is read, and the bucket type decides whether the
        /// tilt engine is built.
        /// </summary>
        CurrentExcavatorType currentExcavatorType;
        TypeOfBucketEnum typeOfBucket;

        /// <summary>
        /// Each part has the same four fields, filled together by SetValues: the coordinate struct
        /// from its builder, a Point buffer with one entry per vertex, the triangles, and a copy of
        /// each triangle's normal as computed at build time.
        /// </summary>
        ExcavatorCoordinatesStruct vOriginalBucketCoordinates;
        Point[] pBucketPoints;
        ExcavatorTriangle[] BucketTriangels;
        Vector3[] vOriginalBucketNormals;

        ExcavatorCoordinatesStruct vOriginalLeftBeltCoordinates;
        Point[] pLeftBeltPoints;
        ExcavatorTriangle[] LeftBeltTriangels;
        Vector3[] vOriginalLeftBeltNormals;

        ExcavatorCoordinatesStruct vOriginalRightBeltCoordinates;
        Point[] pRightBeltPoints;
        ExcavatorTriangle[] RightBeltTriangels;
        Vector3[] vOriginalRightBeltNormals;

        ExcavatorCoordinatesStruct vOriginalSlewWheelCoordinates;
        Point[] pSlewWheelPoints;
        ExcavatorTriangle[] SlewWheelTriangels;
        Vector3[] vOriginalSlewWheelNormals;

        ExcavatorCoordinatesStruct vOriginalHutCoordinates;
        Point[] pHutPoints;
        ExcavatorTriangle[] HutTriangels;
        Vector3[] vOriginalHutNormals;

        ExcavatorCoordinatesStruct vOriginalBoomCoordinates;
        Point[] pBoomPoints;
        ExcavatorTriangle[] BoomTriangels;
        Vector3[] vOriginalBoomNormals;

        ExcavatorCoordinatesStruct vOriginalArticBoomCoordinates;
        Point[] pArticBoomPoints;
        ExcavatorTriangle[] ArticBoomTriangels;
        Vector3[] vOriginalArticBoomNormals;

        ExcavatorCoordinatesStruct vOriginalArmCoordinates;
        Point[] pArmPoints;
        ExcavatorTriangle[] ArmTriangels;
        Vector3[] vOriginalArmNormals;

        ExcavatorCoordinatesStruct vOriginalTiltEngineCoordinates;
        Point[] pTiltEnginePoints;
        ExcavatorTriangle[] TiltEngineTriangels;
        Vector3[] vOriginalTiltEngineNormals;

        ExcavatorTriangle[] ToUseNormalsForColorCalc = new ExcavatorTriangle[4];

        /// <summary>
        /// Set at the end of SetExcavatorLengths from the raw lengths: belt side equals the boom Y
        /// offset, arm width equals arm length, boom height equals boom length, and articulated
        /// boom height is 1.3 times the Y offset (Y offset 0.8 gives 1.04).
        /// </summary>
        float fArticBoomHeightAdjusted;
        float fBoomHeightAdjusted;
        float fArmWidthAdjusted;
        float fBelt_Side_Adjusted;

        /// <summary>
        /// Machine dimensions read from mainMenuForm.ex in SetExcavatorLengths; the bucket values
        /// come from the current bucket, the rest from the current machine name.
        /// </summary>
        float fBucketWidth;
        float fBucketFront;
        float fBoomOff_XLength;
        float fBoomOff_YLength;
        float fBoomOff_ZLength;
        float fBoomLength;
        float fArmLength;
        float fArticBoomLength;
        float fHalfOfBucketWidth;

        Point[] ToHelpDraw = new Point[3];

        Vector3 vBucketCoordinate = new Vector3(0, 0, 0);
        Vector3 vBoomParallelCoordinate = new Vector3(0, 0, 0);
        Vector3 vLeftBucketCoordinate = new Vector3(0, 0, 0);
        Vector3 vRightBucketCoordinate = new Vector3(0, 0, 0);

        Vector3 vArticBoomCompVector = new Vector3(0, 0, 0);
        Vector3 vArmCompVector = new Vector3(0, 0, 0);
        Vector3 vBoomCompVector = new Vector3(0, 0, 0);
        Vector3 vBucketCompVector = new Vector3(0, 0, 0);
        Vector3 vSlewWheelCompVector = new Vector3(0, 0, 0);
        Vector3 vTiltEngineCompVector = new Vector3(0, 0, 0);

        /// <summary>
        /// last copy of the machine coordinates
        /// </summary>
        ExcavatorCoordinatesStruct vCoordinatesToManipulate;

        public CameraVariablesClass cameraVariablesClass;
        DrawImageClass drawImageClass;
        ReadXMLCalculationClass readXMLCalculationClass;

        /// <summary>
        /// Stored from the constructor argument before the model is built.
        /// </summary>
        double projectHeightAdjusted;

        /// <summary>
        /// Set only in the doser and dredger branches of SetExcavatorLengths; in every other mode
        /// this method leaves them at their previous value.
        /// </summary>
        float fLengthDoser;
        float fHeightDoser;
        float fDoserWidth;

        /// <summary>
        /// class that draws triangles
        /// </summary>
        /// <param name="cameraVariablesClassIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="drawImageClassIncoming"></param>
        /// <param name="projectHeightAdjusted"></param>
        public TriangleExcavatorClass(CameraVariablesClass cameraVariablesClassIncoming, MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming, double projectHeightAdjusted)
        {
            cameraVariablesClass = cameraVariablesClassIncoming;
            mainMenuForm = mainMenuFormIncoming;
            drawImageClass = drawImageClassIncoming;

            // Must exist before AddCOntrolsAndCreateObjects runs, because SetValues uses it to
            // compute the triangle normals.
            readXMLCalculationClass = new ReadXMLCalculationClass();

            this.projectHeightAdjusted = projectHeightAdjusted;
            // All model building happens here, so every dimension and colour is fixed at
            // construction; later changes to the machine or colours are not picked up without a
            // new instance.
            AddCOntrolsAndCreateObjects();
        }

        /// <summary>
        /// set up excavator calcualte paths
        /// </summary>
        private void SetExcavatorLengths()
        {
            // Both bucket values are looked up for the bucket the ex object reports as current;
            // the X offset goes through the error-value helper before it is stored.
            fBucketWidth = mainMenuForm.ex.ReadBuWidthLength(mainMenuForm.ex.ReadCurrentBucket());
            fBucketFront = mainMenuForm.ex.ReadBuFrontLength(mainMenuForm.ex.ReadCurrentBucket());
            fBoomOff_XLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName));

            // Each mode group fills a different set of fields; boom length and arm length are read
            // again after the switch for every mode.
            switch (mainMenuForm.SelectedMode)
            {
                // For the plain doser modes, doser length is the boom length, doser height is the
                // checked Y offset, and width is half the height (Y offset 1.2 gives height 1.2
                // and width 0.6); the Y offset field itself is set to zero.
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    fLengthDoser = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fHeightDoser = UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
                    fDoserWidth = fHeightDoser * 0.5f;
                    fBoomOff_YLength = 0;
                    break;
                // Here doser height is three times the checked Y offset and width is half that (Y
                // offset 0.5 gives 1.5 and 0.75); fBoomOff_YLength is first zeroed and then ends
                // up holding the checked Y offset.
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    fLengthDoser = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fHeightDoser = 3 * UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
                    fDoserWidth = fHeightDoser * 0.5f;
                    fBoomOff_YLength = 0;
                    fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fBoomOff_YLength = UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
                    break;
                // With antennas on the roof, height is half the doser length (length 4 gives 2),
                // and width is the current bucket width rather than a value derived from the
                // height.
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    fLengthDoser = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fHeightDoser = fLengthDoser * 1f / 2f;
                    fDoserWidth = mainMenuForm.ex.ReadBuWidthLength(mainMenuForm.ex.ReadCurrentBucket());
                    fBoomOff_YLength = 0;
                    fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fBoomOff_YLength = UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
                    break;
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    //these are the library boom length, not the extra boom length added for dredging mode
                    fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    // In dredger modes the doser fields are reused: length takes the articulated
                    // boom length, and height and width both take the link length.
                    fLengthDoser = mainMenuForm.ex.ReadArticBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm);
                    fHeightDoser = mainMenuForm.ex.ReadLinkLength(mainMenuForm.ex.GetCurrentExcavatorName);
                    fDoserWidth = fHeightDoser;
                    fBoomOff_YLength = UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
                    break;
                // Every other mode reads only the boom length and the checked Y offset.
                default:
                    fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fBoomOff_YLength = UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
                    break;
            }
            // The Z offset is read for every mode, after the switch, through the same error-value
            // helper as the X offset.
            fBoomOff_ZLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName));

            // This overwrites whatever the switch stored in fBoomLength, so in every mode the
            // final value is the library boom length read with the same arguments.
            fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
            fArmLength = mainMenuForm.ex.ReadArmLength(mainMenuForm.ex.GetCurrentExcavatorName, false);            
            // The articulated boom length is read only for machines with an articulated boom; for
            // other types this method does not touch it.
            if (currentExcavatorType == CurrentExcavatorType.ExcavatorWithArticBoom)
            {
                fArticBoomLength = mainMenuForm.ex.ReadArticBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm);
            }
            // Half of the bucket width, so a 1.6 wide bucket gives 0.8.
            fHalfOfBucketWidth = (float)(fBucketWidth / 2);

            //values needed to draw 3D excavator
            fBelt_Side_Adjusted = (float)(fBoomOff_YLength * 1);
            fArmWidthAdjusted = fArmLength; 
            fBoomHeightAdjusted = fBoomLength;
            fArticBoomHeightAdjusted = fBoomOff_YLength * 1.3f;
        }

        /// <summary>
        /// This creates all the colours for the 3D excavator and calculates the triangle
        /// </summary>
        private void AddCOntrolsAndCreateObjects()
        {
            // extra construction pens
            OnTargetCrossPen = new Pen(mainMenuForm.graphicParameters.OnTargetExcavatorColor, 3);
            // These two pens and OnTargetCrossPen above differ only in colour, and each takes its
            // colour from the graphic parameters.
            BelowTargetCrossPen = new Pen(mainMenuForm.graphicParameters.BelowTargetExcavatorColor, 3);
            OverTargetCrossPen = new Pen(mainMenuForm.graphicParameters.ExcavatorColor, 3);

            // normal construction brushes
            BucketBrush = new SolidBrush(mainMenuForm.graphicParameters.BucketColor);
            ArmBrush = new SolidBrush(mainMenuForm.graphicParameters.ArmExcavatorColor);
            BoomBrush = new SolidBrush(mainMenuForm.graphicParameters.ExcavatorColor);
            ArticBoomBrush = new SolidBrush(mainMenuForm.graphicParameters.ArticBoomExcavatorColor);
            BodyBrush = new SolidBrush(mainMenuForm.graphicParameters.ExcavatorColor);
            BeltBrush = new SolidBrush(mainMenuForm.graphicParameters.BeltColor);
            DredgeBottomBrush = new SolidBrush(mainMenuForm.graphicParameters.DredgeBottomColor);
            DredgeTopBrush = new SolidBrush(mainMenuForm.graphicParameters.DredgeTopColor);
            CutterHeadBrush = new SolidBrush(mainMenuForm.graphicParameters.CutterHeadColor);

            // override
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                // In dredger modes the boom brush built just above is replaced, so the boom uses
                // the cutter head colour.
                BoomBrush = new SolidBrush(mainMenuForm.graphicParameters.CutterHeadColor);
            }

            // the floating rectangle
            #region Bucket
            ToAddExcavatorTriangle BucketTriangle = new ToAddExcavatorTriangle();
            ToAddExcavatorCoordinate BucketCoordinate = new ToAddExcavatorCoordinate();
            #endregion

            // the left belt
            #region LeftBelt
            ToAddExcavatorTriangle LeftBeltTriangle = new ToAddExcavatorTriangle();
            ToAddExcavatorCoordinate LeftBeltCoordinate = new ToAddExcavatorCoordinate();
            #endregion

            // the right belt
            #region RightBelt
            ToAddExcavatorTriangle RightBeltTriangle = new ToAddExcavatorTriangle();
            ToAddExcavatorCoordinate RightBeltCoordinate = new ToAddExcavatorCoordinate();
            #endregion

            // the slewWheel
            #region SlewWheel
            ToAddExcavatorTriangle SlewWheelTriangle = new ToAddExcavatorTriangle();
            ToAddExcavatorCoordinate SlewWheelCoordinate= new ToAddExcavatorCoordinate();
            #endregion

            // the hut
            #region Hut
            ToAddExcavatorTriangle HutTriangle = new ToAddExcavatorTriangle();
            ToAddExcavatorCoordinate HutCoordinate = new ToAddExcavatorCoordinate();
            #endregion

            // the boom
            #region Boom
            ToAddExcavatorTriangle BoomTriangle = new ToAddExcavatorTriangle();
            ToAddExcavatorCoordinate BoomCoordinate= new ToAddExcavatorCoordinate();
            #endregion

            // the boom artic
            #region BoomArtic
            ToAddExcavatorTriangle ArticBoomTriangle = new ToAddExcavatorTriangle();
            ToAddExcavatorCoordinate ArticBoomCoordinate = new ToAddExcavatorCoordinate();
            #endregion

            // the arm
            #region Arm
            ToAddExcavatorTriangle ArmTriangle = new ToAddExcavatorTriangle();
            ToAddExcavatorCoordinate ArmCoordinate = new ToAddExcavatorCoordinate();
            #endregion

            // the tilt engine
            #region TiltEngine
            ToAddExcavatorTriangle TiltEngineTriangle = new ToAddExcavatorTriangle();
            ToAddExcavatorCoordinate TiltEngineCoordinate = new ToAddExcavatorCoordinate();
            #endregion

            // The bucket type and machine type must be read before SetExcavatorLengths, which
            // checks currentExcavatorType, and before the part builders, whose selection depends
            // on both.
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());

            currentExcavatorType = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
            SetExcavatorLengths();

            // order of triangle array, top layer last

            // the belts
            #region wheels
            AddLeftBeltCoordinatesAndTriangles(LeftBeltCoordinate, LeftBeltTriangle);
            AddRightBeltCoordinatesAndTriangles(RightBeltCoordinate, RightBeltTriangle);
            #endregion
            #region slewWheel
            AddSlewWheelCoordinatesAndTriangles(SlewWheelCoordinate, SlewWheelTriangle);
            #endregion
            #region Hut
            AddHutCoordinatesAndTriangles(HutCoordinate, HutTriangle);
            #endregion
            #region Booms
            // With an articulated boom, the solid boom is always built and the articulated part is
            // skipped only for the roof-antenna doser modes. A normal excavator gets the
            // articulated part only in wheel loader or roof-antenna doser modes. For any other
            // machine type neither boom builder runs.
            if (currentExcavatorType == CurrentExcavatorType.ExcavatorWithArticBoom)
            {
                MachineWithSolidBoom(BoomCoordinate, BoomTriangle);

                if (!UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                {
                    MachineWithArticBoom_ArticBoom(ArticBoomCoordinate, ArticBoomTriangle);
                }
            }
            else if (currentExcavatorType == CurrentExcavatorType.NormalExcavator)
            {
                MachineWithSolidBoom(BoomCoordinate, BoomTriangle);

                if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode) || UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) || UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                {
                    MachineWithArticBoom_ArticBoom(ArticBoomCoordinate, ArticBoomTriangle);
                }
            }
            #endregion  
            #region Arm
            // Arm and bucket are built for every machine type and mode.
            AddArmCoordinatesAndTriangles(ArmCoordinate, ArmTriangle);
            #endregion
            #region Bucket
            AddBucketCoordinatesAndTriangles(BucketCoordinate, BucketTriangle);
            #endregion
            #region Tilt_cilinder
            // The tilt engine is built only when the current bucket is a tilt bucket; otherwise
            // its builders stay empty.
            if (typeOfBucket == TypeOfBucketEnum.tilt)
            {
                AddTiltEngineTriangles(TiltEngineCoordinate, TiltEngineTriangle);
            }
            #endregion

            // the indexes of the parts we always draw last, after the earth and other diggers
            PartToDrawLastArray = new MachinePart[] { };
            // The list starts empty and each SetValues call below is followed by an Add, so the
            // final array lists the parts in the order of these calls.
            ArrayList PartToDrawLastArrayIndexes = new ArrayList(PartToDrawLastArray);

            PartToDrawLastArrayMapView = new MachinePart[] {
                MachinePart.LeftBelt,
                MachinePart.RightBelt,
                MachinePart.SlewWheel,
                MachinePart.Hut,
                MachinePart.Bucket,
                MachinePart.TiltEngine,
                MachinePart.Arm,
                MachinePart.ArticBoom,
                MachinePart.Boom };

            // Each call converts one part's builders into its coordinate, triangle, normal and
            // point fields; the Add after it records that part in the draw-last list.
            SetValues(BucketTriangle, BucketCoordinate, out BucketTriangels, out vOriginalBucketNormals, out vOriginalBucketCoordinates, out pBucketPoints);
            PartToDrawLastArrayIndexes.Add(MachinePart.Bucket);

            SetValues(LeftBeltTriangle, LeftBeltCoordinate, out LeftBeltTriangels, out vOriginalLeftBeltNormals, out vOriginalLeftBeltCoordinates, out pLeftBeltPoints);
            PartToDrawLastArrayIndexes.Add(MachinePart.LeftBelt);

            SetValues(RightBeltTriangle, RightBeltCoordinate, out RightBeltTriangels, out vOriginalRightBeltNormals, out vOriginalRightBeltCoordinates, out pRightBeltPoints);
            PartToDrawLastArrayIndexes.Add(MachinePart.RightBelt);

            SetValues(SlewWheelTriangle, SlewWheelCoordinate, out SlewWheelTriangels, out vOriginalSlewWheelNormals, out vOriginalSlewWheelCoordinates, out pSlewWheelPoints);
            PartToDrawLastArrayIndexes.Add(MachinePart.SlewWheel);

            SetValues(HutTriangle, HutCoordinate, out HutTriangels, out vOriginalHutNormals, out vOriginalHutCoordinates, out pHutPoints);
            PartToDrawLastArrayIndexes.Add(MachinePart.Hut);

            SetValues(BoomTriangle, BoomCoordinate, out BoomTriangels, out vOriginalBoomNormals, out vOriginalBoomCoordinates, out pBoomPoints);
            PartToDrawLastArrayIndexes.Add(MachinePart.Boom);

            SetValues(ArticBoomTriangle, ArticBoomCoordinate, out ArticBoomTriangels, out vOriginalArticBoomNormals, out vOriginalArticBoomCoordinates, out pArticBoomPoints);
            PartToDrawLastArrayIndexes.Add(MachinePart.ArticBoom);

            SetValues(TiltEngineTriangle, TiltEngineCoordinate, out TiltEngineTriangels, out vOriginalTiltEngineNormals, out vOriginalTiltEngineCoordinates, out pTiltEnginePoints);
            PartToDrawLastArrayIndexes.Add(MachinePart.TiltEngine);

            SetValues(ArmTriangle, ArmCoordinate, out ArmTriangels, out vOriginalArmNormals, out vOriginalArmCoordinates, out pArmPoints);
            PartToDrawLastArrayIndexes.Add(MachinePart.Arm);

            // Copies the collected entries back into a typed MachinePart array.
            PartToDrawLastArray = (MachinePart[])PartToDrawLastArrayIndexes.ToArray(typeof(MachinePart));
        }

        /// <summary>
        /// Sets excavator values
        /// </summary>
        /// <param name="toAddTriangle"></param>
        /// <param name="toAddCoordinate"></param>
        /// <param name="exCavatorTriangleIncoming"></param>
        /// <param name="vOriginalNormalsIncoing"></param>
        /// <param name="excavatorCoordinateStructincoming"></param>
        /// <param name="vPointsIncoming"></param>
        private void SetValues(ToAddExcavatorTriangle toAddTriangle, ToAddExcavatorCoordinate toAddCoordinate, out ExcavatorTriangle[] exCavatorTriangleIncoming, out Microsoft.DirectX.Vector3[] vOriginalNormalsIncoing,
            out ExcavatorCoordinatesStruct excavatorCoordinateStructincoming, out Point[] vPointsIncoming)
        {
            // Both builders are read back as arrays; the coordinate struct keeps its vertices in
            // vPoint.
            excavatorCoordinateStructincoming = toAddCoordinate.GetArray();
            exCavatorTriangleIncoming = toAddTriangle.GetArray();



            // The Point buffer gets one slot per vertex, and the triangles are passed by ref so
            // the normal calculation can write into them.
            vPointsIncoming = new Point[excavatorCoordinateStructincoming.vPoint.Length];
            readXMLCalculationClass.CalculateNormalOfTriangle(excavatorCoordinateStructincoming.vPoint, ref exCavatorTriangleIncoming);

            vOriginalNormalsIncoing = new Vector3[exCavatorTriangleIncoming.Length];
            // For each triangle, the normal as calculated is kept in the original-normals array,
            // and the brush's red, green and blue are stored as maximum channel values; a brush
            // colour of (200, 150, 100) gives iRMax 200, iGMax 150 and iBMax 100.
            for (int i = 0; i < vOriginalNormalsIncoing.Length; i++)
            {
                vOriginalNormalsIncoing[i] = exCavatorTriangleIncoming[i].vNormal;
                exCavatorTriangleIncoming[i].iRMax = exCavatorTriangleIncoming[i].TriangleBrush.Color.R;
                exCavatorTriangleIncoming[i].iGMax = exCavatorTriangleIncoming[i].TriangleBrush.Color.G;
                exCavatorTriangleIncoming[i].iBMax = exCavatorTriangleIncoming[i].TriangleBrush.Color.B;
            }
        }
    }
}
