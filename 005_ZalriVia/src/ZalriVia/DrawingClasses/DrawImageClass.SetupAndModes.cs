/*
 * Builds the drawing state for one digging screen and switches that screen between its working
 * modes. AddControlsAndCreateObjects reads the machine and digging settings from mainMenuForm.ex
 * and creates the screen bitmap and its Graphics. It creates the UpdateExcavator that suits the
 * selected GNSS mode and, for GPS modes, the GPS helper and a 3D arrow mesh. It then derives the
 * tolerances, grade direction and reference-laser image from that excavator object, so
 * updateExcavator must exist before the later setup helpers run. The SetModeTo... methods change
 * modeEnum and the measure flag on the same updateExcavator object and record the bucket tip at
 * the moment the mode starts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using TorlaLin.ReadWriteClasses;
using TorlaLin.Structs;
using ZalriVia.Business.Kinematics;
using ZalriVia.Presentation.Components;
using ZalriVia.DrawingClasses.GPS_Classes;
using System.Drawing.Imaging;
using Microsoft.DirectX;
using System.Runtime.CompilerServices;


namespace ZalriVia.DrawingClasses
{
    public	partial class DrawImageClass
    {
        //=============================================	AddControlsAndCreateObjects	====================================================
        private void AddControlsAndCreateObjects(ZalriVia.enumReferenceMode RefModeIncming)
        {
            // Every step sits in one try block. An OutOfMemoryException thrown anywhere in the
            // setup restarts the whole method from the beginning.
            try
            {
                // These three settings are read before anything else, so the rest of the setup
                // already sees them. hideExcavatorIn3D stores the inverse of the "show excavator
                // in 3D" setting.
                showLineBucketView = mainMenuForm.ex.ReadShowLineBucketView();
                hideExcavatorIn3D = !mainMenuForm.ex.ReadShowExcavatorIn3D();
                laserReferenceType = mainMenuForm.ex.ReadTypeOfLaserReference();
                if (laserReferenceType == LaserReferenceType.SemiAutomatic)// Array with size x to hold separate hits
                {
                    // Only semi-automatic laser referencing gets this buffer of separate hits. Its
                    // size is the sensor averaging count of the current excavator plus 3, so an
                    // averaging count of 10 gives 13 slots.
                    fLaserHits = new floatArrayStruct(mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName) + 3);
                }

                // The off-screen bitmap has the full computer screen resolution, and
                // DrawImageGraphics draws into it rather than onto a control.
                ScreenBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
                DrawImageGraphics = Graphics.FromImage(ScreenBitmap);
                StorePointRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(40, 200, 560, 80), SizeAndLocationClass.AdjustMentType.LocationAndWidth);

                // This block sets up everything that only GPS modes use: the compass and camera
                // helper, the status layout, the country list, the projection flag, the waypoint
                // and the shared GPS digging settings.
                if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
                {
                    compassAndCameraDirectionClass = new CompassAndCameraDirectionClass(mainMenuForm, this);
                    StorePointRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(40, 200, 560, 80), SizeAndLocationClass.AdjustMentType.LocationAndWidth);
                    StatusRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(40, 40, 560, 355), SizeAndLocationClass.AdjustMentType.Width);

                    fSecondColumLocation = SizeAndLocationClass.AdjustToScreenSize(250f, true);
                    fFirstColumLocation = SizeAndLocationClass.AdjustToScreenSize(45f, false);
                    availableCountrys = mainMenuForm.ex.ReadCountry();
                    bProjectionToBeDoneInGps = UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct);

                    // reading way point
                    dWayPoint = mainMenuForm.zalriViaProjectSettingsIO.ReadWayPoint(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
                    // The waypoint is moved into the same local frame as everything else by
                    // subtracting ValueToSubtractFromEverything. Its Z is then set to 0, so only
                    // its horizontal position is used, and vWayPoint is the Vector3 form of that
                    // result.
                    dWayPoint = dVector3.Subtract(dWayPoint, mainMenuForm.ValueToSubtractFromEverything);
                    dWayPoint.Z = 0;
                    vWayPoint = dWayPoint.GetVector3();

                    // The rectangle sits 110 pixels above the bottom of the screen and is 100
                    // pixels tall, which leaves a 10 pixel margin. On a 768-pixel-high screen its
                    // top is at y = 658 and its bottom at y = 758.
                    DiggingHeightRectangle = new Rectangle(5, mainMenuForm.ComputerScreenResolution.Height - 110, 270, 100);

                    gpsScreenStruct = mainMenuForm.ex.Return_SharedGPSDiggingSettings();

                }

                if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
                {
                    // Automatic documentation is set up only in GPS modes and before the excavator
                    // object is created.
                    SetUpAutoDoc();
                }

                SetCurrentExcavatorType();		//<-This simply sets "currentExcavatorTypeEnum,"...which points out what excavator-type we are using.

                SetFocusSetting();				//<-This simply sets "focusSettingEnum,"...which points out what focus-setting we have chosen:
                                                //	Either focus on: 	#1) bucket-tip. 	or	#2) excavator rotation-point.

                topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;

                //============================================
                switch (mainMenuForm.SelectedMode)
                {
                    //======================================================================================
                    case (GNSSMode.Belrobex):		//Regular Excavator:
                        // The Belrobex excavator is the only case whose UpdateExcavator gets both
                        // the incoming reference mode and this DrawImageClass instance.
                        updateExcavator = new UpdateExcavator(currentExcavatorTypeEnum, focusSettingEnum, topLevelDiggingModeEnum, mainMenuForm, RefModeIncming, this);
                        break;
                    //======================================================================================

                    //======================================================================================
                    case GNSSMode.Excavator3D:
                    case GNSSMode.DemoExcavator3D:
                    case GNSSMode.WheelLoader:
                    case GNSSMode.DemoWheelLoader:
                    case GNSSMode.DemoDoser:
                    case GNSSMode.Doser:
                    case GNSSMode.Dredger:
                    case GNSSMode.DemoDredger:

                    case GNSSMode.DoserWithAntennasOnBackTool:
                    case GNSSMode.DoserWithAntennasOnBackToolDemo:

                    case GNSSMode.DoserWithAntennasOnRoof:
                    case GNSSMode.DoserWithAntennasOnRoofDemo:

                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                        // For these GNSS machines the constructor gets the current gpsGetInfo
                        // value. The new GPS_GetInfoClass created on the next line is then handed
                        // to updateExcavator through its gpsGetInfo field.
                        updateExcavator = new UpdateExcavator(currentExcavatorTypeEnum, focusSettingEnum, topLevelDiggingModeEnum, mainMenuForm, gpsGetInfo);
                        gpsGetInfo = new GPS_GetInfoClass(mainMenuForm, this);
                        updateExcavator.gpsGetInfo = gpsGetInfo;

                        // Only these GNSS modes create readXmlCalculationClass.
                        readXmlCalculationClass = new ReadXMLCalculationClass();
                        break;
                    //======================================================================================

                    //======================================================================================
                    case TorlaLin.Enums.GNSSMode.Excavator2D:  //<---If we are doing BackHoe 2D, we call UpdateExcavator with different variables.
                    case TorlaLin.Enums.GNSSMode.BackHoe2D:    //<---If we are doing BackHoe 2D, we call UpdateExcavator with different variables.
                        // Both 2D modes build the excavator with the reference mode but without
                        // this instance. Any mode not listed in the switch leaves updateExcavator
                        // unassigned, yet the code after the switch reads updateExcavator.
                        updateExcavator = new UpdateExcavator(currentExcavatorTypeEnum, focusSettingEnum, topLevelDiggingModeEnum, mainMenuForm, RefModeIncming);
                        break;
                        //======================================================================================
                }		//<---switch-mainMenuForm.SelectedMode-------


                // This block uses gpsGetInfo, which only the GNSS case of the switch above
                // creates. It sends the first position to mainMenuForm and builds the
                // direction-arrow mesh.
                if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
                {
                    if (mainMenuForm.SelectedMode == GNSSMode.DemoExcavator3D)
                    {
                        // In the 3D excavator demo the start position is the boom bolt position
                        // offset by the GPS position vector. It is sent as a Vector3 together with
                        // the current layer and the calculation radius taken from gpsGetInfo.
                        mainMenuForm.UpdateValuesWhenMovedGPS(Vector3.Add(updateExcavator.vPosBoomBolt,
                            MathLibrary.ConvertFromdVector3ToVector3(mainMenuForm.gpsInformation.GPS_Position_Vector3)),
                            gpsGetInfo.CurrentLayer, gpsGetInfo.fDistanceAroundExcavatorGettingCalcValues, gpsGetInfo);

                        // vPreviousGPSUpdateVector keeps the same position in double precision, so
                        // it matches what was just sent to UpdateValuesWhenMovedGPS.
                        vPreviousGPSUpdateVector = dVector3.Add(updateExcavator.vPosBoomBolt, mainMenuForm.gpsInformation.GPS_Position_Vector3);
                    }
                    else
                    {
                        // In every other GPS mode the start position is the centre of the sphere
                        // from the GPS information.
                        mainMenuForm.UpdateValuesWhenMovedGPS(MathLibrary.ConvertFromdVector3ToVector3(mainMenuForm.gpsInformation.vCentreOfSphere),
                            gpsGetInfo.CurrentLayer, gpsGetInfo.fDistanceAroundExcavatorGettingCalcValues, gpsGetInfo);

                        vPreviousGPSUpdateVector = mainMenuForm.gpsInformation.vCentreOfSphere;
                    }

                    // The arrow mesh has 18 vertices in two layers. Indices 0 to 8 lie at y =
                    // +0.25 and indices 9 to 17 repeat the same X and Z at y = -0.25, so vertex n
                    // and vertex n + 9 sit one above the other. pArrowPoints and vArrowPoints are
                    // working arrays of the same length.
                    vOriginalArrowPoints = new Vector3[18];
                    pArrowPoints = new Point[vOriginalArrowPoints.Length];
                    vArrowPoints = new Vector3[vOriginalArrowPoints.Length];

                    // The upper outline is a shaft from z = -1 to z = 1 with x = ±1, then wings at
                    // x = ±1.5, the head sides at z = 1.7 and the tip at (0, 3). The arrow
                    // therefore points along +Z in its own frame.
                    vOriginalArrowPoints[0] = new Vector3(-1, (float)0.25, -1);
                    vOriginalArrowPoints[1] = new Vector3(1, (float)0.25, -1);
                    vOriginalArrowPoints[2] = new Vector3(-1, (float)0.25, 1);
                    vOriginalArrowPoints[3] = new Vector3(1, (float)0.25, 1);
                    vOriginalArrowPoints[4] = new Vector3((float)1.5, (float)0.25, 1);
                    vOriginalArrowPoints[5] = new Vector3((float)-1.5, (float)0.25, 1);
                    vOriginalArrowPoints[6] = new Vector3(1, (float)0.25, (float)1.7);
                    vOriginalArrowPoints[7] = new Vector3(-1, (float)0.25, (float)1.7);
                    vOriginalArrowPoints[8] = new Vector3(0, (float)0.25, 3);

                    vOriginalArrowPoints[9] = new Vector3(-1, (float)-0.25, -1);
                    vOriginalArrowPoints[10] = new Vector3(1, (float)-0.25, -1);
                    vOriginalArrowPoints[11] = new Vector3(-1, (float)-0.25, 1);
                    vOriginalArrowPoints[12] = new Vector3(1, (float)-0.25, 1);
                    vOriginalArrowPoints[13] = new Vector3((float)1.5, (float)-0.25, 1);
                    vOriginalArrowPoints[14] = new Vector3((float)-1.5, (float)-0.25, 1);
                    vOriginalArrowPoints[15] = new Vector3(1, (float)-0.25, (float)1.7);
                    vOriginalArrowPoints[16] = new Vector3(-1, (float)-0.25, (float)1.7);
                    vOriginalArrowPoints[17] = new Vector3(0, (float)-0.25, 3);

                    // The arrow is scaled with the top-view camera distance so that it keeps a
                    // steady size on screen. With DistanceTopView = 30 the factor is 2, and the
                    // tip (0, 0.25, 3) becomes (0, 0.5, 6).
                    for (int a = 0; a < vOriginalArrowPoints.Length; a++)
                    {
                        vOriginalArrowPoints[a].Multiply(gpsGetInfo.camClass.DistanceTopView / 15f);
                    }//for (int a = 0; a < vOriginalArrowPoints.Length; a++)

                    // There are 21 triangles, all filled with the same white brush. Each one
                    // stores three indices into the vertex arrays, so the index values below must
                    // stay within 0 to 17.
                    ArrowTriangles = new ZalriViaTriangle[21];
                    for (int a = 0; a < ArrowTriangles.Length; a++)
                    {
                        ArrowTriangles[a] = new ZalriViaTriangle();
                        ArrowTriangles[a].brushToDraw = solidBrushDrawImageClass.ZalriViaWhiteBrush;
                    }

                    //Front face
                    ArrowTriangles[0].Number_First_Point = 0;
                    ArrowTriangles[0].Number_Second_Point = 1;
                    ArrowTriangles[0].Number_Third_Point = 2;

                    ArrowTriangles[1].Number_First_Point = 1;
                    ArrowTriangles[1].Number_Second_Point = 2;
                    ArrowTriangles[1].Number_Third_Point = 3;

                    ArrowTriangles[2].Number_First_Point = 3;
                    ArrowTriangles[2].Number_Second_Point = 4;
                    ArrowTriangles[2].Number_Third_Point = 6;

                    ArrowTriangles[3].Number_First_Point = 3;
                    ArrowTriangles[3].Number_Second_Point = 6;
                    ArrowTriangles[3].Number_Third_Point = 7;

                    ArrowTriangles[4].Number_First_Point = 3;
                    ArrowTriangles[4].Number_Second_Point = 7;
                    ArrowTriangles[4].Number_Third_Point = 2;

                    ArrowTriangles[5].Number_First_Point = 7;
                    ArrowTriangles[5].Number_Second_Point = 2;
                    ArrowTriangles[5].Number_Third_Point = 5;

                    ArrowTriangles[6].Number_First_Point = 6;
                    ArrowTriangles[6].Number_Second_Point = 7;
                    ArrowTriangles[6].Number_Third_Point = 8;


                    //Left side
                    ArrowTriangles[7].Number_First_Point = 0;
                    ArrowTriangles[7].Number_Second_Point = 1;
                    ArrowTriangles[7].Number_Third_Point = 9;

                    ArrowTriangles[8].Number_First_Point = 9;
                    ArrowTriangles[8].Number_Second_Point = 10;
                    ArrowTriangles[8].Number_Third_Point = 1;

                    ArrowTriangles[9].Number_First_Point = 1;
                    ArrowTriangles[9].Number_Second_Point = 3;
                    ArrowTriangles[9].Number_Third_Point = 10;

                    ArrowTriangles[10].Number_First_Point = 12;
                    ArrowTriangles[10].Number_Second_Point = 10;
                    ArrowTriangles[10].Number_Third_Point = 3;


                    //Right side
                    ArrowTriangles[11].Number_First_Point = 0;
                    ArrowTriangles[11].Number_Second_Point = 2;
                    ArrowTriangles[11].Number_Third_Point = 9;

                    ArrowTriangles[12].Number_First_Point = 9;
                    ArrowTriangles[12].Number_Second_Point = 2;
                    ArrowTriangles[12].Number_Third_Point = 11;

                    ArrowTriangles[13].Number_First_Point = 2;
                    ArrowTriangles[13].Number_Second_Point = 5;
                    ArrowTriangles[13].Number_Third_Point = 11;

                    ArrowTriangles[14].Number_First_Point = 14;
                    ArrowTriangles[14].Number_Second_Point = 11;
                    ArrowTriangles[14].Number_Third_Point = 5;


                    //Top side
                    ArrowTriangles[15].Number_First_Point = 3;
                    ArrowTriangles[15].Number_Second_Point = 4;
                    ArrowTriangles[15].Number_Third_Point = 12;

                    ArrowTriangles[16].Number_First_Point = 4;
                    ArrowTriangles[16].Number_Second_Point = 12;
                    ArrowTriangles[16].Number_Third_Point = 13;

                    ArrowTriangles[17].Number_First_Point = 8;
                    ArrowTriangles[17].Number_Second_Point = 4;
                    ArrowTriangles[17].Number_Third_Point = 17;

                    ArrowTriangles[18].Number_First_Point = 13;
                    ArrowTriangles[18].Number_Second_Point = 17;
                    ArrowTriangles[18].Number_Third_Point = 4;

                    //Bottom side
                    ArrowTriangles[19].Number_First_Point = 5;
                    ArrowTriangles[19].Number_Second_Point = 8;
                    ArrowTriangles[19].Number_Third_Point = 14;

                    ArrowTriangles[20].Number_First_Point = 14;
                    ArrowTriangles[20].Number_Second_Point = 17;
                    ArrowTriangles[20].Number_Third_Point = 8;

                }


                // The allowed distance from the upper to the bottom level is converted into the
                // measurement unit the settings use. This happens here before SetDiggingSettings
                // and the later setup calls.
                fDistanceAllowedFromUpperToBottom = mainMenuForm.ex.Return_Right_MeasUnit(fDistanceAllowedFromUpperToBottom);

                // Entry 22 of the shared digging settings holds the split-screen choice. Any value
                // other than the split-screen string gives the normal screen.
                string checkSplitScreen = mainMenuForm.ex.DigSet_ReturnStringValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(22,
                    out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement);

                //Read SplitScreen setting from the shared digging settings
                if (checkSplitScreen == mainMenuForm.ex.DiggingSettingsSplitScreen)
                {
                    typeOfScreenEnum = TypeOfScreen.SplitScreen;
                }
                else
                {
                    typeOfScreenEnum = TypeOfScreen.Normal;
                }

                sCurrentExcavator = mainMenuForm.ex.GetCurrentExcavatorName;

                // Every freshly set up screen starts in normal digging mode, whatever mode was
                // active before.
                modeEnum = Mode.NormalDigging;

                // The order matters here. Digging settings and strings come first, then the
                // graphics objects for PictureSize. Only after that are the belt rotation points
                // and pixel scales copied from updateExcavator.
                SetDiggingSettings();
                SetStrings();
                SetGraphicsObjects(PictureSize);

                pBeltRotationPoint = updateExcavator.BeltRotationPoint;
                pBeltRotationPointTopView = updateExcavator.TopViewBeltRotationPoint;
                fMeterEqualsPixelsTopView = updateExcavator.GetMeterEqualsPixelsTopView;
                // The tolerances are turned from metres into bucket-view pixels. With a half
                // tolerance of 0.05 m and 200 px per metre the half band is 10 px, and a full
                // tolerance of 0.1 m gives a 20 px level pen.
                iHalfOfDiggingToleranceBucketView = (int)Math.Round(fHalfOfDiggingTolerance * updateExcavator.MeterEqualsPixelsBucketView);
                pensDrawImageClass.BucketViewLevelPen.Width = (float)Math.Round(fDiggingTolerance * updateExcavator.MeterEqualsPixelsBucketView, 0);

                // This runs after SetDiggingSettings, because it reads the grade constants and the
                // digging mode that were set up before it.
                SetAdditional_DiggingModeSpecificVariables();

                SetLevels();

                // A background image for reference-laser work is chosen only when the reference
                // mode is RefLaser. It is picked from the 1D/2D digging mode.
                if (RefModeIncming == enumReferenceMode.RefLaser)
                {
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            ReflaserBitmap = ImageFileRetriever.HorizontalPlane_RefLaser_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            // The grade sign selects the image. A Z grade constant of exactly 0
                            // counts as negative and gets the minus image.
                            if (fGradeZConstant > 0)
                            {
                                ReflaserBitmap = ImageFileRetriever.SingleGrade_Plus_RefLaser_540x395();
                            }
                            else
                            {
                                ReflaserBitmap = ImageFileRetriever.SingleGrade_Minus_RefLaser_540x395();
                            }
                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            ReflaserBitmap = ImageFileRetriever.Profile_RefLaser_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                            ReflaserBitmap = ImageFileRetriever.Canal_RefLaser_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            ReflaserBitmap = ImageFileRetriever.Trench_Outside_RefLaser_540x395();
                            break;

                        // Any digging mode not listed above falls back to the horizontal-plane
                        // image.
                        default:
                            {
                                ReflaserBitmap = ImageFileRetriever.HorizontalPlane_RefLaser_540x395();
                                break;
                            }

                    } //switch(topLevelDiggingModeEnum)

                }

                // The battery icon starts at full level and draws through the shared
                // DrawImageGraphics at (10, 440).
                batteryPowerIcon = new BatteryPowerIcon(true, enumBatteryPowerStatus.High_5, DrawImageGraphics, new Point(10, 440));

                if (bReferencePointSet)
                {
                    // If a reference point already exists, the level heights are recalculated at
                    // once, so the screen does not start with heights that ignore it.
                    UpDateLevelHeightsAfterReferencing();
                }

                // This flag is set only when all the steps above have finished without an
                // exception.
                bFinishedWithEverything = true;

            }//try-catch----------
            catch (OutOfMemoryException outOfMemoryException)
            {
                // The two message boxes show the managed heap size, as GC.GetTotalMemory(false)
                // reports it, before the collection runs.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemoryException.ToString();
                // After the collection and the wait for pending finalizers, the whole setup is run
                // again with the same reference mode, starting over from the first step.
                AddControlsAndCreateObjects(RefModeIncming);
            }//catch============
        }


        //==================================================	SetUpAutoDoc	===============================================
        public void SetUpAutoDoc()
        {
            // The documentation for the current project is loaded first, because
            // setDocumentationStruct is called right after it.
            sCurrentDocumentation = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            setDocumentationStruct();
        }// End SetUpAutoDoc

        //==================================================	SetFocusSetting		===============================================
        private void SetFocusSetting()
        {
            //Set the value of focusSettingEnum based on the digging-tip/excavator-rotation focus setting.-------
            if (mainMenuForm.ex.DigSet_ReturnStringValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4,
                    out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement)
                == mainMenuForm.ex.DiggingSettingsFocusExcavatorString)
            {
                // Entry 4 of the shared digging settings chooses what the view centres on. The
                // entry is read once for each comparison. If it matches neither string,
                // focusSettingEnum keeps whatever value it had before.
                focusSettingEnum = FocusSetting.FocusExcavatorRotationPoint;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(
                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4,
                out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement)
                == mainMenuForm.ex.DiggingSettingsFocusBucketString)
            {
                focusSettingEnum = FocusSetting.FocusBucketTip;
            }//if...else if...--------
            if (UsefulBoolMethods.IsGPSToolMountedMachine(mainMenuForm.SelectedMode))
            {
                // On GPS tool-mounted machines the bucket tip focus always wins, even over an
                // excavator-rotation setting read just above.
                focusSettingEnum = FocusSetting.FocusBucketTip;
            }

        }//..End of-"SetFocusSetting()".====


        //==================================================	SetAdditional_DiggingModeSpecificVariables		==========================================
        // Set parameters being typical for specific digging mode individually.
        private void SetAdditional_DiggingModeSpecificVariables()
        {
            // The 1D/2D digging mode decides which extra values get derived. Grade modes calculate
            // a direction, and profile and canal modes fetch their start distances in pixels from
            // updateExcavator.
            switch (topLevelDiggingModeEnum)
            {
                //~~~~~~~~~~~~~~~~~~	SingleGradeDigging or DualGradeDigging	~~~~~~~~~~~~~~~~~~~~
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    SetGradeDirection();
                    break;

                //~~~~~~~~~~~~~~~~~~	Profile	~~~~~~~~~~~~~~~~~~~~
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    updateExcavator.GetProfileStartParameters(out iZDistToProfileStartPoint, out iZDistanceToProfileFloor);
                    break;

                //~~~~~~~~~~~~~~~~~~	Canal	~~~~~~~~~~~~~~~~~~~~
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                    updateExcavator.GetCanalStartParameters(out iZDistToCanalStartPoint, out iZDistanceToCanalFloor, out iCanalFloorLength);
                    break;

                //~~~~~~~~~~~~~~~~~~	TrenchDigging	~~~~~~~~~~~~~~~~~~~~
                case(Possible_Projects_OneDTwoD.TrenchDigging):
						// Half the top-side trench width and the boom X offset are stored as whole
						// pixels for drawing the trench in the top view.
						iHalfTrenchWidthInPixels = (int)Math.Round((double)(updateExcavator.TrenchWidthPixelsTopSide/2));
						iBoomOff_XInPixels = (int)Math.Round((double)(updateExcavator.BoomOff_XInPixelsTopView),0);
					break;

                //~~~~~~~~~~~~~~~~~~	PlaneDigging	~~~~~~~~~~~~~~~~~~~~
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    break;

                default:
                    break;
            }// End Switch


            // GPS modes also look at gpsGetInfo's own digging mode. A grade mode in both switches
            // calls SetGradeDirection twice with the same constants, so the second call gives the
            // same angle.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                switch (gpsGetInfo.digModesZalriViaGPS)
                {
                    //~~~~~~~~~~~~~~~~~~	"Plane"	~~~~~~~~~~~~~~~~~~~~
                    case DiggingModes_ZalriViaGPS.Plane:
                        {// nothing to do
                        }
                        break;

                    //~~~~~~~~~~~~~~~~~~	"Grade digging"	~~~~~~~~~~~~~~~~~~~~
                    case DiggingModes_ZalriViaGPS.SingleGrade:
                    case DiggingModes_ZalriViaGPS.DualGrade:
                    case DiggingModes_ZalriViaGPS.RoadGrade:
                    case DiggingModes_ZalriViaGPS.DualRoadGrade:
                        {
                            SetGradeDirection();
                        }
                        break;

                    //~~~~~~~~~~~~~~~~~~	"Wall"	~~~~~~~~~~~~~~~~~~~~
                    case DiggingModes_ZalriViaGPS.Wall:
                    case DiggingModes_ZalriViaGPS.Baugrube:
                        {
                            SetGradeDirection();
                        }
                        break;
                }//switch(gpsGetInfo.digModesZalriViaGPS)
            }
        }//End of SetAdditional_DiggingModeSpecificVariables()  -------------------------------------------

        //==================================================	SetGradeDirection	===============================================
        private void SetGradeDirection()
        {
            // setting the grade direction. the assignment of the deriction codes will giove a positive angle if the wayline is left and a negatice & if right
            // also if it is upwards it will increase form zero and opposite for a downward wayline
            if (fGradeXConstant == 0f && fGradeZConstant == 0f)
            {
                fGradeDirection = 0f;
            }
            else if (fGradeZConstant >= 0)
            {
                // The X/Z ratio is rounded to 5 decimals before taking its arctangent. X = 1 and Z
                // = 1 give π/4, about 0.785. If Z is 0 while X is not, the float division gives an
                // infinity and Atan returns ±π/2. This branch therefore stays within -π/2 to π/2.
                fGradeDirection = (float)
                    Math.Atan(
                        Math.Round(
                            (fGradeXConstant / fGradeZConstant)
                        , 5)
                    );				//Don't forget that 'float's are rounded to the nearest whole number when cast as Pixels! in function DrawLines().
            }
            else							//Aim-direction vector has negative Z-component.
            {
                // For negative Z, Atan alone would point the wrong way, so π is added. X = 1 and Z
                // = -1 give -π/4 + π = 3π/4, about 2.356, which puts this branch between π/2 and
                // 3π/2.
                fGradeDirection = (float)
                    Math.Atan(
                        Math.Round(
                            (fGradeXConstant / fGradeZConstant)
                        , 5)
                    ) + (float)Math.PI;						//Don't forget that 'float's are rounded to the nearest whole number when cast as Pixels! in function DrawLines().
            }
        }//End of-SetGradeDirection()---------

        //==================================================	SetCurrentExcavatorType	===============================================
        private void SetCurrentExcavatorType()
        {
            // The excavator type must be set before the switch in AddControlsAndCreateObjects,
            // because every UpdateExcavator constructor there gets currentExcavatorTypeEnum.
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
        }//End of-"SetCurrentExcavatorType()".====------

        //==================================================	SetModeToNormalDigging	===============================================
        public void SetModeToNormalDigging()
        {
            // Going back to normal digging only clears the measure flag and the mode. The stored
            // first measure point and pMeasurePointArray[0] are not reset.
            updateExcavator.bMeasureMode = false;
            modeEnum = Mode.NormalDigging;
        }// End SetModeToNormalDigging

        //==================================================	SetModeToMeasure	===============================================
        public void SetModeToMeasure()
        {
            // The measure mode is set on both objects before EquateExcavator runs.
            modeEnum = Mode.Measure;
            updateExcavator.bMeasureMode = true;

            // EquateExcavator is called with true and may update the bucket height and
            // heightOfBucketEnum through the ref arguments. The first measure point is read from
            // updateExcavator right after this call.
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            vFirstMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
            pFirstMeasurePoint = updateExcavator.GetBucketTipPoint();
            // Slot 0 of pMeasurePointArray holds the screen point where the measurement started.
            pMeasurePointArray[0] = pFirstMeasurePoint;

        }// End SetModeToMeasure

        //==================================================	SetModeToTestExcavator	===============================================
        public void SetModeToTestExcavator()
        {
            // Test-accuracy mode records its starting bucket tip in the same way as measure mode.
            // It differs from measure mode only in the modeEnum value.
            modeEnum = Mode.TestExcavatorAccuracy;
            updateExcavator.bMeasureMode = true;

            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            vFirstMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
            pFirstMeasurePoint = updateExcavator.GetBucketTipPoint();
            pMeasurePointArray[0] = pFirstMeasurePoint;

        }// End SetModeToTestExcavator

        //==================================================	SetModeToDefineWithBucket	===============================================
        public void SetModeToDefineWithBucket()
        {
            // Defining with the bucket also starts from a recorded bucket tip, with the same steps
            // as measure mode.
            modeEnum = Mode.DefineWithBucket;
            updateExcavator.bMeasureMode = true;

            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            vFirstMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
            pFirstMeasurePoint = updateExcavator.GetBucketTipPoint();
            pMeasurePointArray[0] = pFirstMeasurePoint;

        }// End SetModeToDefineWithBucket

        //==================================================	SetModeToVariationCalibration	===============================================
        public void SetModeToVariationCalibration()
        {
            // Variation calibration repeats the measure-mode steps under its own modeEnum value.
            modeEnum = Mode.VariationCalibration;
            updateExcavator.bMeasureMode = true;

            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            vFirstMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
            pFirstMeasurePoint = updateExcavator.GetBucketTipPoint();
            pMeasurePointArray[0] = pFirstMeasurePoint;

        }// End SetModeToVariationCalibration

        //==================================================	SetModeToMapScaleFactor	===============================================
        public void SetModeToMapScaleFactor()
        {
            // Map scale factor mode repeats the measure-mode steps under its own modeEnum value.
            modeEnum = Mode.MapScaleFactor;
            updateExcavator.bMeasureMode = true;

            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            vFirstMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
            pFirstMeasurePoint = updateExcavator.GetBucketTipPoint();
            pMeasurePointArray[0] = pFirstMeasurePoint;

        }// End SetModeToMapScaleFactor

        //==================================================	SetModeToVariationCalibrationCompass	===============================================
        public void SetModeToVariationCalibrationCompass()
        {
            // Unlike the other mode methods, this one does not touch bMeasureMode and records no
            // measure point. It switches compass use on and stores the current compass angle from
            // updateExcavator.AS as the correction value.
            modeEnum = Mode.VariationCalibrationCompass;
            updateExcavator.bIgnoreCompass = false;
            updateExcavator.fCompassCorrectionValue = updateExcavator.AS.fCompassAngle;

            // EquateExcavator runs after the compass correction value is stored.
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);

        }// End SetModeToVariationCalibrationCompass

        //==================================================	vGetMeasurePointFirstMeasureVector	===============================================
        public Vector3 vGetMeasurePointFirstMeasureVector
        {
            // Returns the bucket tip position that the most recent measuring-type SetModeTo...
            // call recorded. Before any such call it holds whatever vFirstMeasurePoint was set to
            // elsewhere.
            get { return (vFirstMeasurePoint); }
        }// End vGetMeasurePointFirstMeasureVector


    }
}
