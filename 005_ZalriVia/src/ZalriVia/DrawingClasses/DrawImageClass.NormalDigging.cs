/*
 * Runs one frame of the normal digging screen. It first compares the bucket with the target
 * surface, then, in GNSS modes, polls Cyrerex status and logs bucket positions automatically, and
 * finally draws the view chosen by typeOfViewEnumZalriViaGPSEnum and its overlays. The height
 * difference and height category from the first step feed every later step: the auto-log record,
 * the gate around all drawing, the bucket colouring passed to DrawIn3D and the warning text.
 * Shared state lives in fields of the partial DrawImageClass and in mainMenuForm, such as
 * ReDrawPointsStored, dLastCoordinateStored, previousCoordinate, the banner counter and the lazily
 * built warning bitmap, so each call depends on what earlier calls left behind. When the drawing
 * gate fails, only a warning window about missing settings or an out-of-range height is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using ZalriVia.Business.Kinematics;
using Microsoft.DirectX;

namespace ZalriVia.DrawingClasses {
    public partial class DrawImageClass {
        /// <summary>
        /// Nothing in this method loops, so each counter it touches (iShowPointStored,
        /// timesSinceStart, the Cyrerex timer checks) advances at most once per call, and its
        /// limits of 5, 50 and 100 count calls, not time. The height comparison must run before
        /// anything else, because the auto-log record, the drawing gate and the final warning
        /// choice all read the values it writes into fBucketHeightComparedToDiggingHeight and
        /// heightOfBucketEnum.
        /// </summary>
        private void ToDoWhenNormalDigging() {
            // Belrobex mode compares the bucket with the surface through
            // CheckBucketComparedToSurface. Every other mode goes through EquateExcavator. Both
            // calls write the height difference and the height category back through the ref
            // arguments.
            if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Belrobex) {
                updateExcavator.CheckBucketComparedToSurface(ref fBucketHeightComparedToDiggingHeight,
                    ref heightOfBucketEnum);
            }
            else {
                // Only this branch passes the extra argument true; the Belrobex call takes just
                // the two ref values.
                updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            }

            // Cyrerex status polling and auto documentation only run in GNSS modes. The manual
            // reference-point modes skip this whole block.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode)) {
                // When CyrerexClient is false, the high-performance timer is neither read nor
                // reset, so polling resumes from the old start time if the flag is turned on
                // later.
                if (mainMenuForm.CyrerexClient) {
                    // The elapsed value is read once, before the branches, so the first-call
                    // branch and the timed branch decide on the same number.
                    var totalMiliSecondsPassed = _cyrerexHighPerformanceTimer.TimeElapsed();

                    // On the first call after start-up, cyrerexTimerSet is set and the status is
                    // updated at once without restarting the timer. If the timer has already run
                    // longer than 120, the next call updates again and only then restarts it.
                    // After that, an update happens on the first call whose elapsed value exceeds
                    // 120. For example, calls at elapsed 50, 100 and 130 trigger only at 130,
                    // which then counts from zero again.
                    if (!cyrerexTimerSet) {
                        cyrerexTimerSet = true;
                        UpdateCyrerexStatus();
                    }
                    else if (totalMiliSecondsPassed > 120) {
                        // The reset comes after the update, so the next interval is measured from
                        // the end of this poll rather than from the previous start.
                        UpdateCyrerexStatus();
                        _cyrerexHighPerformanceTimer.ResetStartTime();
                    }
                }

                // While LogAutomatically is set, the real bucket coordinate is computed on every
                // call, even when nothing is stored, because previousCoordinate at the end of this
                // block must follow it from call to call.
                if (LogAutomatically) {
                    dBucketCoordinate = updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 3);

                    // This is the offset from the last point actually written. Its XY length is
                    // the horizontal distance that decides whether the bucket has moved far enough
                    // for a new record; height changes alone never trigger a record.
                    var newDifference = dVector3.Subtract(dBucketCoordinate, dLastCoordinateStored);

                    // Unless loggAllTheTimeAutoDoc forces storing, two tests must both pass. The
                    // horizontal distance from the last stored point must exceed
                    // fLimitToStoreGround, and the full 3D step since the previous call must be
                    // below distanceLimitPreviousLog. Example with limits 0.5 and 0.3: last stored
                    // (0,0,0), previous (0.55,0,0) and now (0.6,0,0) give 0.6 > 0.5 and 0.05 <
                    // 0.3, so the point is stored. A jump to (5,0,0) passes the first test but
                    // fails the second.
                    if ((newDifference.LengthXY() > fLimitToStoreGround &&
                         dVector3.Subtract(dBucketCoordinate, previousCoordinate).Length() <
                         distanceLimitPreviousLog)
                        || loggAllTheTimeAutoDoc) {
                        // SetDocStructWhenAuto fills docStructWhenAuto just before the write, so
                        // the record, the current documentation name and the height value all come
                        // from the same call.
                        SetDocStructWhenAuto();
                        // The write goes to the current project through zalriViaProjectSettingsIO,
                        // and the fresh height difference is passed alongside the struct.
                        mainMenuForm.zalriViaProjectSettingsIO.WritePointDocumentation(
                            mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sCurrentDocumentation,
                            docStructWhenAuto, fBucketHeightComparedToDiggingHeight, mainMenuForm);
                        // dLastCoordinateStored is updated only after a write, so the horizontal
                        // test always measures from the last saved point and not from the last
                        // call. Slow, steady movement therefore still produces a record once it
                        // adds up past the limit.
                        dLastCoordinateStored = dBucketCoordinate;

                        // This is the display copy of the stored point. The coordinates are
                        // shifted by ValueToSubtractFromEverything and reordered, so display X
                        // gets the coordinate's Y, display Y its Z and display Z its X. Example:
                        // coordinate (1000, 2000, 50) with offset (900, 1900, 40) becomes
                        // Vector3(100, 10, 100). The cast to float happens after the subtraction,
                        // so only the small remainder is rounded to float precision.
                        var DocStruct = new TorlaLin.Forms.MainMenu.shortDocumentationStruct() {
                            HeightOfBucket = fBucketHeightComparedToDiggingHeight,
                            Line = false,
                            LineNumber = 0,
                            Position = new Vector3(
                                (float) (dBucketCoordinate.Y - mainMenuForm.ValueToSubtractFromEverything.Y),
                                (float) (dBucketCoordinate.Z - mainMenuForm.ValueToSubtractFromEverything.Z),
                                (float) (dBucketCoordinate.X - mainMenuForm.ValueToSubtractFromEverything.X))
                        };
                        // Adding the point to DocumentationStructForDisplaying and setting
                        // ReDrawPointsStored makes the ThreeD, TopView or MapView case rebuild the
                        // stored-point display later in this same call. Those cases clear the flag
                        // again after RedrawPointsStored runs.
                        mainMenuForm.DocumentationStructForDisplaying.Add(DocStruct);
                        ReDrawPointsStored = true;
                    }

                    // This is set on every logging call, whether or not a point was stored, so the
                    // jump test always compares two consecutive calls.
                    previousCoordinate = dBucketCoordinate;
                }
            }


            // This is the drawing gate. Outside GNSS modes, all three conditions must hold:
            // reference point set, digging settings set, and a height difference strictly inside
            // ±100. For example, 99.9 draws, while exactly 100 or -150 falls through to the
            // warning branch at the end. In GNSS modes drawing always goes ahead, and missing
            // digging settings are reported by a warning window inside the views instead.
            if ((bReferencePointSet && bDiggingSettingsSet && Math.Abs(fBucketHeightComparedToDiggingHeight) < 100) ||
                (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode)))
            {
                // Exactly one case runs per call. Overlays common to several views are repeated in
                // each case rather than shared, so a change to one view's overlay rules has to be
                // copied to the others by hand.
                switch (typeOfViewEnumZalriViaGPSEnum) {
                        #region *** TwoD ScreenView ***

                    case TypeOfViewEnumZalriViaGPSEnum.TwoD: {
                        // In Excavator3D and DemoExcavator3D, the 2D view also shows the turn
                        // prompt until CircleCentreFound becomes true. Every other mode draws only
                        // the 2D view.
                        if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Excavator3D ||
                            mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.DemoExcavator3D) {
                            ToDoInTwoD();

                            if (!mainMenuForm.gpsInformation.CircleCentreFound) {
                                DrawTurnZaltetro(false);
                            }
                        }
                        else {
                            ToDoInTwoD();
                        }

                        break;
                    }

                        #endregion

                        #region *** ThreeD ScreenView ***

                    case TypeOfViewEnumZalriViaGPSEnum.ThreeD: {
                        // This is the distance between the position the camera was last anchored
                        // to and the current sphere centre from the GNSS data.
                        var currentDifference = dVector3.Subtract(vGPSPositionStoredTwoAntennas,
                            mainMenuForm.gpsInformation.vCentreOfSphere);

                        // Only a move of more than 5 in these units re-anchors the camera, so
                        // small position changes between calls keep the existing camera vectors.
                        // This view re-anchors through SetGPSPositionStoredTwoAntennas, while
                        // TopView and MapView copy vCentreOfSphere into the stored vector field by
                        // field.
                        if (currentDifference.Length() > 5) {
                            SetGPSPositionStoredTwoAntennas();
                            ResetCameraVectors(false);
                        }

                        // This consumes the flag set by auto documentation. Clearing it before
                        // RedrawPointsStored means the rebuild runs once per new point, not on
                        // every call.
                        if (ReDrawPointsStored) {
                            ReDrawPointsStored = false;
                            gpsGetInfo.RedrawPointsStored();
                        }

                        // bBigBucketView only chooses the target surface: DrawImageGraphics
                        // normally, SideviewGraphics in big bucket view. All other arguments are
                        // the same, including the height category used to colour the bucket and
                        // hideExcavatorIn3D.
                        if (!bBigBucketView) {
                            //Draws Excavator
                            gpsGetInfo.DrawIn3D(DrawImageGraphics, heightOfBucketEnum,
                                updateExcavator.DifferenceBucketBoomBolt, updateExcavator.LeftBucketCoordinateGPS,
                                updateExcavator.RightBucketCoordinateGPS, hideExcavatorIn3D);
                        }
                        else {
                            //Draws Excavator
                            gpsGetInfo.DrawIn3D(SideviewGraphics, heightOfBucketEnum,
                                updateExcavator.DifferenceBucketBoomBolt, updateExcavator.LeftBucketCoordinateGPS,
                                updateExcavator.RightBucketCoordinateGPS, hideExcavatorIn3D);
                        }

                        // The overlays follow, each needing its user flag and the matching
                        // gpsScreenStruct switch together. With PartOfBucketTipToUse.LeftAndRight,
                        // digging height, digging length and bucket view are drawn regardless of
                        // both switches.
                        if ((bShowDiggingHeight && gpsScreenStruct.bShowBucketHeight) ||
                            updateExcavator.partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse
                                .LeftAndRight) {
                            DrawDiggingHeight();
                        }

                        // In doser modes with the antenna on the roof and a back tool, the top
                        // view is always drawn. Otherwise it needs bShowHeightPoint, or both
                        // bShowTopView and the bShowFlakeInfo switch.
                        if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode)) {
                            DrawTopView();
                        }
                        else if (bShowHeightPoint || (bShowTopView && gpsScreenStruct.bShowFlakeInfo)) {
                            DrawTopView();
                        }

                        // Height above sea and the target arrow depend only on gpsScreenStruct
                        // switches, with no user flag and no LeftAndRight override.
                        if (gpsScreenStruct.bShowHeightAboveSea) {
                            DrawHeightFromReference();
                        }

                        if (gpsScreenStruct.bShowTargetArrow) {
                            DrawTargetArrow();
                        }

                        if ((bShowDiggingLength && gpsScreenStruct.bShowBucketLength) ||
                            updateExcavator.partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse
                                .LeftAndRight) {
                            // DrawDiggingLength follows the same pairing and LeftAndRight override
                            // as DrawDiggingHeight above.
                            DrawDiggingLength();
                        }


                        // Non-GNSS modes never get here without digging settings, because the gate
                        // requires them. So this warning only appears in GNSS modes, drawn over
                        // the overlays already on the surface.
                        if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) && !bDiggingSettingsSet) {
                            DrawWarningWindow(sDiggingSettingsNotSet);
                        }

                        // At most one of camera arrows, turn prompt and bucket view is drawn.
                        // Camera arrows take priority, then the turn prompt while
                        // CircleCentreFound is false, then the bucket view. The last condition
                        // parses as (bShowBucketView && the bShowBucketView switch) ||
                        // LeftAndRight, because && binds tighter than ||.
                        if (drawArrowsForTurningCamera) {
                            compassAndCameraDirectionClass.DrawArrowsForAdjustingCamera(
                                typeOfViewEnumZalriViaGPSEnum, DrawImageGraphics);
                        }
                        else if (!mainMenuForm.gpsInformation.CircleCentreFound) {
                            DrawTurnZaltetro(false);
                        }
                        else if (bShowBucketView && gpsScreenStruct.bShowBucketView || updateExcavator.partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse.LeftAndRight) {
                            DrawBucketView();
                        }

                        break;
                    }

                        #endregion

                        #region *** Top GPS_ScreenView ***

                    // TopView repeats the ThreeD steps, adds a waypoint guide and a distance box,
                    // and has no doser special case for the top view.
                    case TypeOfViewEnumZalriViaGPSEnum.TopView: {
                        var currentDifference = dVector3.Subtract(vGPSPositionStoredTwoAntennas,
                            mainMenuForm.gpsInformation.vCentreOfSphere);

                        if (currentDifference.Length() > 5) {
                            vGPSPositionStoredTwoAntennas.X = mainMenuForm.gpsInformation.vCentreOfSphere.X;
                            vGPSPositionStoredTwoAntennas.Y = mainMenuForm.gpsInformation.vCentreOfSphere.Y;
                            vGPSPositionStoredTwoAntennas.Z = mainMenuForm.gpsInformation.vCentreOfSphere.Z;
                            // After the field-by-field copy, ResetCameraVectors(false) rebuilds
                            // the camera around the new anchor. Until the next move of more than
                            // 5, the anchor stays fixed.
                            ResetCameraVectors(false);
                        }

                        //Kollar om vi behöver flytta pilen ner den kommer också att räknas ut hur långt från pilen det är till målpunkten.
                        if (isWaypointActive) {
                            // vWayPoint.Y follows the Y of the bucket position on every call, so
                            // the waypoint marker is projected with the bucket's current Y rather
                            // than a fixed value.
                            vWayPoint.Y = (float) updateExcavator.BucketPositionGPS.Y;

                            // This is the offset from the bucket to dWayPoint. The bucket's Z and
                            // X are passed in that order with 0 as the third value, and Z is then
                            // zeroed so that Length gives only the horizontal distance. Example:
                            // an offset of (3, 4, 2) becomes (3, 4, 0), with length 5.
                            var tempVect = dVector3.Subtract(dWayPoint, updateExcavator.BucketPositionGPS.Z,
                                updateExcavator.BucketPositionGPS.X, 0.0f);
                            tempVect.Z = 0.0f;

                            // dDistanceToWayPoint is kept in a field because the distance box
                            // further down reads it. The call that follows uses
                            // Math.Atan2(tempVect.Y, tempVect.X), the heading of the offset in
                            // radians, to rotate vOriginalArrowPoints about the camera target into
                            // pArrowPoints. For example, an offset of (0, 1) gives π/2 and an
                            // offset of (-1, 0) gives π.
                            dDistanceToWayPoint = tempVect.Length();

                            //Kollar riktning och beräknar först spets och sedan vänster och högerhörn

                            Three_D_Functions_Class.ConvertToPointsOnScreen(
                                vOriginalArrowPoints, gpsGetInfo.camClass.vCameraTarget,
                                (float) Math.Atan2(tempVect.Y, tempVect.X), ref pArrowPoints,
                                new Vector3(0.0f, 0.0f, 0.0f), Matrix.Identity, gpsGetInfo.camClass.MyViewPort,
                                gpsGetInfo.camClass.ProjectionMatrix, gpsGetInfo.camClass.ViewMatrix, mainMenuForm);
                            // The waypoint itself is projected into pWayPoint with the same
                            // viewport, projection and view matrices as the arrow, so the
                            // on-screen test below compares it in the same screen space.
                            Three_D_Functions_Class.ConvertToPointsOnScreen(vWayPoint, ref pWayPoint,
                                new Vector3(0.0f, 0.0f, 0.0f), Matrix.Identity, gpsGetInfo.camClass.MyViewPort,
                                gpsGetInfo.camClass.ProjectionMatrix, gpsGetInfo.camClass.ViewMatrix);
                        }

                        // As in ThreeD, the flag is cleared before the rebuild, so each new stored
                        // point is handled in exactly one view pass.
                        if (ReDrawPointsStored) {
                            ReDrawPointsStored = false;
                            gpsGetInfo.RedrawPointsStored();
                        }


                        // This chooses the drawing surface as in ThreeD: the side-view graphics in
                        // big bucket view, the main surface otherwise.
                        if (!bBigBucketView) {
                            //Ritar ut grävskopa
                            gpsGetInfo.DrawIn3D(DrawImageGraphics, heightOfBucketEnum,
                                updateExcavator.DifferenceBucketBoomBolt, updateExcavator.LeftBucketCoordinateGPS,
                                updateExcavator.RightBucketCoordinateGPS, hideExcavatorIn3D);
                        }
                        else {
                            //Draws Excavator
                            gpsGetInfo.DrawIn3D(SideviewGraphics, heightOfBucketEnum,
                                updateExcavator.DifferenceBucketBoomBolt, updateExcavator.LeftBucketCoordinateGPS,
                                updateExcavator.RightBucketCoordinateGPS, hideExcavatorIn3D);
                        }

                        // These overlay conditions match ThreeD. bShowDiggingHeight == true is the
                        // same test as bShowDiggingHeight.
                        if ((bShowDiggingHeight == true && gpsScreenStruct.bShowBucketHeight) ||
                            updateExcavator.partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse
                                .LeftAndRight) {
                            DrawDiggingHeight();
                        }

                        // Without the doser case, the top view needs bShowHeightPoint, or both
                        // bShowTopView and the bShowFlakeInfo switch.
                        if (bShowTopView && gpsScreenStruct.bShowFlakeInfo || bShowHeightPoint) {
                            DrawTopView();
                        }

                        if (gpsScreenStruct.bShowHeightAboveSea) {
                            DrawHeightFromReference();
                        }

                        if (gpsScreenStruct.bShowTargetArrow) {
                            DrawTargetArrow();
                        }

                        if (bShowDiggingLength && gpsScreenStruct.bShowBucketLength ||
                            updateExcavator.partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse
                                .LeftAndRight) {
                            DrawDiggingLength();
                        }


                        // Because the gate lets GNSS modes through without digging settings, this
                        // warning is the only sign of missing settings in those modes.
                        if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) && !bDiggingSettingsSet) {
                            DrawWarningWindow(sDiggingSettingsNotSet);
                        }

                        // Unlike ThreeD, the turn prompt and the waypoint box can both be drawn.
                        // The box is drawn whenever a waypoint is active, after the prompt, while
                        // the bucket view is drawn only when no waypoint is active.
                        if (drawArrowsForTurningCamera) {
                            compassAndCameraDirectionClass.DrawArrowsForAdjustingCamera(
                                typeOfViewEnumZalriViaGPSEnum, DrawImageGraphics);
                        }
                        else {
                            if (!mainMenuForm.gpsInformation.CircleCentreFound) {
                                DrawTurnZaltetro(false);
                            }
                            else if (!isWaypointActive) {
                                // The same precedence applies as in ThreeD: LeftAndRight alone is
                                // enough, otherwise both bucket-view flags are needed.
                                if (updateExcavator.partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse.LeftAndRight || bShowBucketView && gpsScreenStruct.bShowBucketView)
                                    DrawBucketView();
                            }
                            //The waypoint is active, draw the rectangle
                            if (isWaypointActive) {
                                // The waypoint box fills DiggingHeightRectangle with the
                                // background colour, then draws a frame of five one-pixel rings,
                                // each with its own pen, from LevelOne at the outside to LevelFive
                                // at the inside.
                                DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.PictureBackGround,
                                    DiggingHeightRectangle);

                                //Ritar ut en ram som visar avståndet
                                //Ritar sedan ut boxen med vg_mättalen, längsta venster gränsen är visa börja där istället.
                                //Först Övre kanten.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 5, DiggingHeightRectangle.Y - 5,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 5,
                                    DiggingHeightRectangle.Y - 5);
                                // The top rings sit 5 down to 1 pixels above the rectangle and
                                // reach the same distance past each side. Example with X=100,
                                // Y=50, Width=200, Height=40: LevelOne runs from (95,45) to
                                // (305,45), and LevelTwo from (96,46) to (304,46).
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 4, DiggingHeightRectangle.Y - 4,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4,
                                    DiggingHeightRectangle.Y - 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 3, DiggingHeightRectangle.Y - 3,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3,
                                    DiggingHeightRectangle.Y - 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 2, DiggingHeightRectangle.Y - 2,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2,
                                    DiggingHeightRectangle.Y - 2);
                                // LevelFive is the innermost top ring, one pixel above the filled
                                // area, from X-1 to X+Width+1.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 1, DiggingHeightRectangle.Y - 1,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1,
                                    DiggingHeightRectangle.Y - 1);

                                //Sedan undre kanten. 3 + och -
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 5,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 5,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3);
                                // The bottom rings are not a mirror of the top. They sit 3, 2, 1,
                                // 0 and -1 pixels below the bottom edge, so with Y=50 and
                                // Height=40 they fall at y=93, 92, 91, 90 and 89. The last one
                                // lies on the filled area, and all five keep the horizontal reach
                                // of the matching top rings.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 4,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 3,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 2,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height);
                                // The LevelFive bottom ring at Height-1 is drawn after the fill,
                                // so it stays visible on top of the background.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 1,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height - 1,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height - 1);

                                //Sedan högerkanten + 3,
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4,
                                    DiggingHeightRectangle.Y - 5,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 4);
                                // The right rings run at x = X+Width+4 down to X+Width+0, which is
                                // 304 to 300 with X=100 and Width=200, while the top rings reach
                                // 305. Their vertical spans start at Y-5 to Y-1 and end at
                                // Y+Height+4 to Y+Height.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3,
                                    DiggingHeightRectangle.Y - 4,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2,
                                    DiggingHeightRectangle.Y - 3,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1,
                                    DiggingHeightRectangle.Y - 2,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1);
                                // The innermost right ring lies exactly on the rectangle's right
                                // edge, from Y-1 to Y+Height.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width,
                                    DiggingHeightRectangle.Y - 1,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height);

                                //Sedan vänsterkanten + 3,
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 5, DiggingHeightRectangle.Y - 5, DiggingHeightRectangle.X - 5,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 4);
                                // The left rings sit at X-5 to X-1 and run from Y-5..Y-1 down to
                                // Y+Height+4..Y+Height, so their tops meet the left ends of the
                                // top rings.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 4, DiggingHeightRectangle.Y - 4, DiggingHeightRectangle.X - 4,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 3, DiggingHeightRectangle.Y - 3, DiggingHeightRectangle.X - 3,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 2, DiggingHeightRectangle.Y - 2, DiggingHeightRectangle.X - 2,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1);
                                // LevelFive is drawn last, so where rings cross, the inner pen
                                // overwrites the outer ones.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 1, DiggingHeightRectangle.Y - 1, DiggingHeightRectangle.X - 1,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height);

                                //Sedan skriv ut avstånd till målet.

                                DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Distance + ":\n" +
                                                             UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                                                 Math.Round(dDistanceToWayPoint, 2).ToString(),
                                                                 2) + mainMenuForm.allTextStrings
                                                                 .Digging_Short_For_Length_MeasuringUnit, font_s22_SA,
                                    solidBrushDrawImageClass.DiggingHeightBrush,
                                    new RectangleF(DiggingHeightRectangle.X + 5, DiggingHeightRectangle.Y + 5, DiggingHeightRectangle.Width,
                                        DiggingHeightRectangle.Height));

                                // The distance text above is laid out in a RectangleF moved 5
                                // pixels right and down from the box, and uses the value rounded
                                // to 2 decimals with the localized label and unit. When the
                                // projected waypoint lands on screen, its marker is drawn.
                                // Otherwise the arrow triangles in pArrowPoints, rotated by the
                                // heading, are drawn instead.
                                if (UsefulBoolMethods.PointOnScreen(pWayPoint, mainMenuForm)) {
                                    gpsGetInfo.DrawWayPoint(DrawImageGraphics, pWayPoint);
                                }
                                else {
                                    // A new three-element Point array is created on every call
                                    // that reaches this branch.
                                    Three_D_Functions_Class.DrawGround(DrawImageGraphics, ArrowTriangles, pArrowPoints,
                                        gpsGetInfo.camClass, new Point[3]);
                                }
                            }
                        }

                        break;
                    }

                        #endregion

                        #region *** Map views ***

                    // MapView repeats TopView step for step. The waypoint is projected with
                    // Map_Functions_Class using camClass, while the arrow still uses the 3D
                    // projection with explicit viewport and matrices.
                    case TypeOfViewEnumZalriViaGPSEnum.MapView: {
                        var currentDifference = dVector3.Subtract(vGPSPositionStoredTwoAntennas,
                            mainMenuForm.gpsInformation.vCentreOfSphere);

                        if (currentDifference.Length() > 5) {
                            vGPSPositionStoredTwoAntennas.X = mainMenuForm.gpsInformation.vCentreOfSphere.X;
                            vGPSPositionStoredTwoAntennas.Y = mainMenuForm.gpsInformation.vCentreOfSphere.Y;
                            vGPSPositionStoredTwoAntennas.Z = mainMenuForm.gpsInformation.vCentreOfSphere.Z;
                            ResetCameraVectors(false);
                        }

                        //Kollar om vi behöver flytta pilen ner den kommer också att räknas ut hur långt från pilen det är till målpunkten.
                        if (isWaypointActive) {
                            // This is the same per-call height update for the waypoint as in
                            // TopView.
                            vWayPoint.Y = (float) updateExcavator.BucketPositionGPS.Y;

                            // This is the horizontal offset to the waypoint, computed as in
                            // TopView: bucket Z and X in that order, then Z zeroed before Length.
                            var tempVect = dVector3.Subtract(dWayPoint, updateExcavator.BucketPositionGPS.Z,
                                updateExcavator.BucketPositionGPS.X, 0.0f);
                            tempVect.Z = 0.0f;

                            // The horizontal distance is stored for the distance box drawn further
                            // down in this case.
                            dDistanceToWayPoint = tempVect.Length();

                            //Kollar riktning och beräknar först spets och sedan vänster och högerhörn

                            Three_D_Functions_Class.ConvertToPointsOnScreen(
                                vOriginalArrowPoints, gpsGetInfo.camClass.vCameraTarget,
                                (float) Math.Atan2(tempVect.Y, tempVect.X), ref pArrowPoints,
                                new Vector3(0.0f, 0.0f, 0.0f), Matrix.Identity, gpsGetInfo.camClass.MyViewPort,
                                gpsGetInfo.camClass.ProjectionMatrix, gpsGetInfo.camClass.ViewMatrix, mainMenuForm);
                            // This is the map projection of the waypoint. pWayPoint must end up in
                            // the same screen space that PointOnScreen checks below.
                            Map_Functions_Class.ConvertToPointsOnScreen(
                                vWayPoint, ref pWayPoint, gpsGetInfo.camClass);
                        }

                        // The stored-point rebuild flag is consumed here, exactly as in the other
                        // scene views.
                        if (ReDrawPointsStored) {
                            ReDrawPointsStored = false;
                            gpsGetInfo.RedrawPointsStored();
                        }


                        if (!bBigBucketView) {
                            //Ritar ut grävskopa
                            gpsGetInfo.DrawIn3D(DrawImageGraphics, heightOfBucketEnum,
                                updateExcavator.DifferenceBucketBoomBolt, updateExcavator.LeftBucketCoordinateGPS,
                                updateExcavator.RightBucketCoordinateGPS, hideExcavatorIn3D);
                        }
                        else {
                            //Draws Excavator
                            gpsGetInfo.DrawIn3D(SideviewGraphics, heightOfBucketEnum,
                                updateExcavator.DifferenceBucketBoomBolt, updateExcavator.LeftBucketCoordinateGPS,
                                updateExcavator.RightBucketCoordinateGPS, hideExcavatorIn3D);
                        }

                        // These overlay rules are identical to TopView, including the LeftAndRight
                        // override.
                        if ((bShowDiggingHeight && gpsScreenStruct.bShowBucketHeight) ||
                            updateExcavator.partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse
                                .LeftAndRight) {
                            DrawDiggingHeight();
                        }

                        if (bShowTopView && gpsScreenStruct.bShowFlakeInfo || bShowHeightPoint) {
                            DrawTopView();
                        }

                        if (gpsScreenStruct.bShowHeightAboveSea) {
                            DrawHeightFromReference();
                        }

                        if (gpsScreenStruct.bShowTargetArrow) {
                            DrawTargetArrow();
                        }

                        if (bShowDiggingLength && gpsScreenStruct.bShowBucketLength ||
                            updateExcavator.partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse
                                .LeftAndRight) {
                            DrawDiggingLength();
                        }


                        // The missing-settings warning is drawn over the map overlays in GNSS
                        // modes.
                        if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) && !bDiggingSettingsSet) {
                            DrawWarningWindow(sDiggingSettingsNotSet);
                        }

                        // The same ordering as TopView applies: the waypoint box can appear
                        // together with the turn prompt, and the bucket view is drawn only without
                        // an active waypoint.
                        if (drawArrowsForTurningCamera) {
                            compassAndCameraDirectionClass.DrawArrowsForAdjustingCamera(
                                typeOfViewEnumZalriViaGPSEnum, DrawImageGraphics);
                        }
                        else {
                            if (!mainMenuForm.gpsInformation.CircleCentreFound) {
                                DrawTurnZaltetro(false);
                            }
                            else if (!isWaypointActive) {
                                if (updateExcavator.partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse.LeftAndRight || bShowBucketView && gpsScreenStruct.bShowBucketView)
                                    DrawBucketView();
                            }
                            //The waypoint is active, draw the rectangle
                            if (isWaypointActive) {
                                // The box and its five-ring frame use the same offsets as in
                                // TopView: top rings 5 to 1 above, bottom rings 3 to -1 below the
                                // edge, right rings 4 to 0 past it and left rings 5 to 1 before
                                // it.
                                DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.PictureBackGround,
                                    DiggingHeightRectangle);

                                //Ritar ut en ram som visar avståndet
                                //Ritar sedan ut boxen med vg_mättalen, längsta venster gränsen är visa börja där istället.
                                //Först Övre kanten.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 5, DiggingHeightRectangle.Y - 5,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 5,
                                    DiggingHeightRectangle.Y - 5);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 4, DiggingHeightRectangle.Y - 4,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4,
                                    DiggingHeightRectangle.Y - 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 3, DiggingHeightRectangle.Y - 3,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3,
                                    DiggingHeightRectangle.Y - 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 2, DiggingHeightRectangle.Y - 2,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2,
                                    DiggingHeightRectangle.Y - 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen,
                                    DiggingHeightRectangle.X - 1, DiggingHeightRectangle.Y - 1,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1,
                                    DiggingHeightRectangle.Y - 1);

                                //Sedan undre kanten. 3 + och -
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 5,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 5,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 4,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 3,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 2,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen,
                                    DiggingHeightRectangle.X - 1,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height - 1,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height - 1);

                                //Sedan högerkanten + 3,
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4,
                                    DiggingHeightRectangle.Y - 5,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3,
                                    DiggingHeightRectangle.Y - 4,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2,
                                    DiggingHeightRectangle.Y - 3,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1,
                                    DiggingHeightRectangle.Y - 2,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width,
                                    DiggingHeightRectangle.Y - 1,
                                    DiggingHeightRectangle.X + DiggingHeightRectangle.Width,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height);

                                //Sedan vänsterkanten + 3,
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 5, DiggingHeightRectangle.Y - 5, DiggingHeightRectangle.X - 5,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 4, DiggingHeightRectangle.Y - 4, DiggingHeightRectangle.X - 4,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 3, DiggingHeightRectangle.Y - 3, DiggingHeightRectangle.X - 3,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 2, DiggingHeightRectangle.Y - 2, DiggingHeightRectangle.X - 2,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen,
                                    DiggingHeightRectangle.X - 1, DiggingHeightRectangle.Y - 1, DiggingHeightRectangle.X - 1,
                                    DiggingHeightRectangle.Y + DiggingHeightRectangle.Height);

                                //Sedan skriv ut avstånd till målet.

                                DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Distance + ":\n" +
                                                             UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                                                 Math.Round(dDistanceToWayPoint, 2).ToString(),
                                                                 2) + mainMenuForm.allTextStrings
                                                                 .Digging_Short_For_Length_MeasuringUnit, font_s22_SA,
                                    solidBrushDrawImageClass.DiggingHeightBrush,
                                    new RectangleF(DiggingHeightRectangle.X + 5, DiggingHeightRectangle.Y + 5, DiggingHeightRectangle.Width,
                                        DiggingHeightRectangle.Height));

                                // pWayPoint here comes from the map projection, so the on-screen
                                // test reflects the map camera.
                                if (UsefulBoolMethods.PointOnScreen(pWayPoint, mainMenuForm)) {
                                    gpsGetInfo.DrawWayPoint(DrawImageGraphics, pWayPoint);
                                }
                                else {
                                    // If the waypoint is off screen, the rotated arrow is drawn in
                                    // its place, as in TopView.
                                    Three_D_Functions_Class.DrawGround(DrawImageGraphics, ArrowTriangles, pArrowPoints,
                                        gpsGetInfo.camClass, new Point[3]);
                                }
                            }
                        }

                        break;
                    }

                        #endregion

                        #region *** PROJECT STATUS ***

                    case TypeOfViewEnumZalriViaGPSEnum.ProjectStatus: {
                        // The status views replace the scene. Clear wipes the whole surface with
                        // colBucketViewBackGroundColor, so nothing from earlier drawing on this
                        // surface remains under the panel.
                        DrawImageGraphics.Clear(colBucketViewBackGroundColor);

                        // In the BlackWhiteContrast_Green colour mode, the surface is cleared
                        // again by ClearGraphicsGreenColor, with mainMenuForm.HighContrast passed
                        // along.
                        if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green) {
                            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
                        }

                        // The fill is one pixel larger than StatusRectangle in both directions, so
                        // it reaches the right and bottom edges that the innermost rings touch at
                        // Width+1 and Height+1.
                        DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.PictureBackGround, StatusRectangle.X,
                            StatusRectangle.Y, StatusRectangle.Width + 1, StatusRectangle.Height + 1);

                        //Ritar ut en ram som visar avståndet
                        //Ritar sedan ut boxen med vg_mättalen, längsta venster gränsen är visa börja där istället.
                        //Först Övre kanten.
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen,
                            StatusRectangle.X - 5, StatusRectangle.Y - 5, StatusRectangle.X + StatusRectangle.Width + 5,
                            StatusRectangle.Y - 5);
                        // The status frames are symmetric: every side has rings 5 down to 1 pixels
                        // outside the rectangle. Example with X=20, Y=30, Width=400, Height=300:
                        // the LevelOne top ring runs from (15,25) to (425,25), and the LevelOne
                        // bottom ring lies at y=335.
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen,
                            StatusRectangle.X - 4, StatusRectangle.Y - 4, StatusRectangle.X + StatusRectangle.Width + 4,
                            StatusRectangle.Y - 4);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen,
                            StatusRectangle.X - 3, StatusRectangle.Y - 3, StatusRectangle.X + StatusRectangle.Width + 3,
                            StatusRectangle.Y - 3);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen,
                            StatusRectangle.X - 2, StatusRectangle.Y - 2, StatusRectangle.X + StatusRectangle.Width + 2,
                            StatusRectangle.Y - 2);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen,
                            StatusRectangle.X - 1, StatusRectangle.Y - 1, StatusRectangle.X + StatusRectangle.Width + 1,
                            StatusRectangle.Y - 1);

                        //Sedan undre kanten. 5 + och -
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen,
                            StatusRectangle.X - 5, StatusRectangle.Y + StatusRectangle.Height + 5,
                            StatusRectangle.X + StatusRectangle.Width + 5, StatusRectangle.Y + StatusRectangle.Height + 5);
                        // The bottom rings are Height+4 down to Height+1 below Y, mirroring the
                        // top offsets exactly, unlike the waypoint box.
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen,
                            StatusRectangle.X - 4, StatusRectangle.Y + StatusRectangle.Height + 4,
                            StatusRectangle.X + StatusRectangle.Width + 4, StatusRectangle.Y + StatusRectangle.Height + 4);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen,
                            StatusRectangle.X - 3, StatusRectangle.Y + StatusRectangle.Height + 3,
                            StatusRectangle.X + StatusRectangle.Width + 3, StatusRectangle.Y + StatusRectangle.Height + 3);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen,
                            StatusRectangle.X - 2, StatusRectangle.Y + StatusRectangle.Height + 2,
                            StatusRectangle.X + StatusRectangle.Width + 2, StatusRectangle.Y + StatusRectangle.Height + 2);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen,
                            StatusRectangle.X - 1, StatusRectangle.Y + StatusRectangle.Height + 1,
                            StatusRectangle.X + StatusRectangle.Width + 1, StatusRectangle.Y + StatusRectangle.Height + 1);

                        //Sedan högerkanten + 5,
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 5, StatusRectangle.Y - 5,
                            StatusRectangle.X + StatusRectangle.Width + 5,
                            StatusRectangle.Y + StatusRectangle.Height + 5);
                        // The right rings sit at Width+4 down to Width+1 and span the full height
                        // of the matching top and bottom rings.
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 4, StatusRectangle.Y - 4,
                            StatusRectangle.X + StatusRectangle.Width + 4,
                            StatusRectangle.Y + StatusRectangle.Height + 4);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 3, StatusRectangle.Y - 3,
                            StatusRectangle.X + StatusRectangle.Width + 3,
                            StatusRectangle.Y + StatusRectangle.Height + 3);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 2, StatusRectangle.Y - 2,
                            StatusRectangle.X + StatusRectangle.Width + 2,
                            StatusRectangle.Y + StatusRectangle.Height + 2);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 1, StatusRectangle.Y - 1,
                            StatusRectangle.X + StatusRectangle.Width + 1, StatusRectangle.Y + StatusRectangle.Height + 1);

                        //Sedan vänsterkanten + 5,
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen,
                            StatusRectangle.X - 5, StatusRectangle.Y - 5, StatusRectangle.X - 5,
                            StatusRectangle.Y + StatusRectangle.Height + 5);
                        // The left rings sit at X-4 to X-1 and close the frame where the top and
                        // bottom rings begin.
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen,
                            StatusRectangle.X - 4, StatusRectangle.Y - 4, StatusRectangle.X - 4,
                            StatusRectangle.Y + StatusRectangle.Height + 4);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen,
                            StatusRectangle.X - 3, StatusRectangle.Y - 3, StatusRectangle.X - 3,
                            StatusRectangle.Y + StatusRectangle.Height + 3);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen,
                            StatusRectangle.X - 2, StatusRectangle.Y - 2, StatusRectangle.X - 2,
                            StatusRectangle.Y + StatusRectangle.Height + 2);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen,
                            StatusRectangle.X - 1, StatusRectangle.Y - 1, StatusRectangle.X - 1,
                            StatusRectangle.Y + StatusRectangle.Height + 1);

                        //Get Project Info
                        DrawProjectInfo();

                        // The project information is drawn after the frame, inside the filled
                        // StatusRectangle.
                        break;
                    }

                        #endregion

                        #region *** GPS STATUS ***

                    // GPSStatus builds the same cleared background, filled StatusRectangle and
                    // five-ring frame as ProjectStatus. Only the content differs: DrawGPSStatus on
                    // mainMenuForm.gmc.graphBitmapMet.
                    case TypeOfViewEnumZalriViaGPSEnum.GPSStatus: {
                        DrawImageGraphics.Clear(colBucketViewBackGroundColor);

                        if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green) {
                            // The green contrast clear is applied here exactly as in
                            // ProjectStatus.
                            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
                        }

                        // The fill is again one pixel wider and taller than StatusRectangle, so it
                        // meets the innermost ring on the right and bottom.
                        DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.PictureBackGround, StatusRectangle.X,
                            StatusRectangle.Y, StatusRectangle.Width + 1, StatusRectangle.Height + 1);

                        //Ritar ut en ram som visar avståndet
                        //Ritar sedan ut boxen med vg_mättalen, längsta venster gränsen är visa börja där istället.
                        //Först Övre kanten.
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen,
                            StatusRectangle.X - 5, StatusRectangle.Y - 5, StatusRectangle.X + StatusRectangle.Width + 5,
                            StatusRectangle.Y - 5);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen,
                            StatusRectangle.X - 4, StatusRectangle.Y - 4, StatusRectangle.X + StatusRectangle.Width + 4,
                            StatusRectangle.Y - 4);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen,
                            StatusRectangle.X - 3, StatusRectangle.Y - 3, StatusRectangle.X + StatusRectangle.Width + 3,
                            StatusRectangle.Y - 3);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen,
                            StatusRectangle.X - 2, StatusRectangle.Y - 2, StatusRectangle.X + StatusRectangle.Width + 2,
                            StatusRectangle.Y - 2);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen,
                            StatusRectangle.X - 1, StatusRectangle.Y - 1, StatusRectangle.X + StatusRectangle.Width + 1,
                            StatusRectangle.Y - 1);

                        //Sedan undre kanten. 5 + och -
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen,
                            StatusRectangle.X - 5, StatusRectangle.Y + StatusRectangle.Height + 5,
                            StatusRectangle.X + StatusRectangle.Width + 5, StatusRectangle.Y + StatusRectangle.Height + 5);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen,
                            StatusRectangle.X - 4, StatusRectangle.Y + StatusRectangle.Height + 4,
                            StatusRectangle.X + StatusRectangle.Width + 4, StatusRectangle.Y + StatusRectangle.Height + 4);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen,
                            StatusRectangle.X - 3, StatusRectangle.Y + StatusRectangle.Height + 3,
                            StatusRectangle.X + StatusRectangle.Width + 3, StatusRectangle.Y + StatusRectangle.Height + 3);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen,
                            StatusRectangle.X - 2, StatusRectangle.Y + StatusRectangle.Height + 2,
                            StatusRectangle.X + StatusRectangle.Width + 2, StatusRectangle.Y + StatusRectangle.Height + 2);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen,
                            StatusRectangle.X - 1, StatusRectangle.Y + StatusRectangle.Height + 1,
                            StatusRectangle.X + StatusRectangle.Width + 1, StatusRectangle.Y + StatusRectangle.Height + 1);

                        //Sedan högerkanten + 5,
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 5, StatusRectangle.Y - 5,
                            StatusRectangle.X + StatusRectangle.Width + 5,
                            StatusRectangle.Y + StatusRectangle.Height + 5);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 4, StatusRectangle.Y - 4,
                            StatusRectangle.X + StatusRectangle.Width + 4,
                            StatusRectangle.Y + StatusRectangle.Height + 4);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 3, StatusRectangle.Y - 3,
                            StatusRectangle.X + StatusRectangle.Width + 3,
                            StatusRectangle.Y + StatusRectangle.Height + 3);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 2, StatusRectangle.Y - 2,
                            StatusRectangle.X + StatusRectangle.Width + 2,
                            StatusRectangle.Y + StatusRectangle.Height + 2);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen,
                            StatusRectangle.X + StatusRectangle.Width + 1, StatusRectangle.Y - 1,
                            StatusRectangle.X + StatusRectangle.Width + 1, StatusRectangle.Y + StatusRectangle.Height + 1);

                        //Sedan vänsterkanten + 5,
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen,
                            StatusRectangle.X - 5, StatusRectangle.Y - 5, StatusRectangle.X - 5,
                            StatusRectangle.Y + StatusRectangle.Height + 5);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen,
                            StatusRectangle.X - 4, StatusRectangle.Y - 4, StatusRectangle.X - 4,
                            StatusRectangle.Y + StatusRectangle.Height + 4);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen,
                            StatusRectangle.X - 3, StatusRectangle.Y - 3, StatusRectangle.X - 3,
                            StatusRectangle.Y + StatusRectangle.Height + 3);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen,
                            StatusRectangle.X - 2, StatusRectangle.Y - 2, StatusRectangle.X - 2,
                            StatusRectangle.Y + StatusRectangle.Height + 2);
                        DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen,
                            StatusRectangle.X - 1, StatusRectangle.Y - 1, StatusRectangle.X - 1,
                            StatusRectangle.Y + StatusRectangle.Height + 1);

                        //Draw GPS Status
                        mainMenuForm.gmc.graphBitmapMet.DrawGPSStatus(mainMenuForm, DrawImageGraphics);

                        // The overlays and the waypoint logic of the scene views are not drawn in
                        // either status view.
                        break;
                    }

                        #endregion
                    // The turn view draws only the turn prompt, passing true where every other
                    // caller in this method passes false.
                    case TypeOfViewEnumZalriViaGPSEnum.turn:
                        DrawTurnZaltetro(true);
                        break;
                }


                // This is the store-point banner. After bShowPointStored is set, it shows for six
                // calls. Starting from iShowPointStored 0, calls raise the counter to 1 through 6;
                // on the sixth, the flag and counter are reset, yet that call still draws the
                // banner.
                if (bShowPointStored) {
                    iShowPointStored++;
                    if (iShowPointStored > 5) {
                        bShowPointStored = false;
                        iShowPointStored = 0;
                    }

                    // The banner uses StorePointRectangle, with a fill one pixel larger in both
                    // directions and the same symmetric five-ring frame as the status panels.
                    DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.PictureBackGround, StorePointRectangle.X,
                        StorePointRectangle.Y, StorePointRectangle.Width + 1, StorePointRectangle.Height + 1);

                    //Ritar ut en ram som visar avståndet
                    //Ritar sedan ut boxen med vg_mättalen, längsta venster gränsen är visa börja där istället.
                    //Först Övre kanten.
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen,
                        StorePointRectangle.X - 5, StorePointRectangle.Y - 5, StorePointRectangle.X + StorePointRectangle.Width + 5,
                        StorePointRectangle.Y - 5);
                    // Example with X=10, Y=10, Width=300, Height=60: the LevelOne top ring runs
                    // from (5,5) to (315,5), and LevelTwo from (6,6) to (314,6).
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen,
                        StorePointRectangle.X - 4, StorePointRectangle.Y - 4, StorePointRectangle.X + StorePointRectangle.Width + 4,
                        StorePointRectangle.Y - 4);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen,
                        StorePointRectangle.X - 3, StorePointRectangle.Y - 3, StorePointRectangle.X + StorePointRectangle.Width + 3,
                        StorePointRectangle.Y - 3);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen,
                        StorePointRectangle.X - 2, StorePointRectangle.Y - 2, StorePointRectangle.X + StorePointRectangle.Width + 2,
                        StorePointRectangle.Y - 2);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen,
                        StorePointRectangle.X - 1, StorePointRectangle.Y - 1, StorePointRectangle.X + StorePointRectangle.Width + 1,
                        StorePointRectangle.Y - 1);

                    //Sedan undre kanten. 5 + och -
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen,
                        StorePointRectangle.X - 5, StorePointRectangle.Y + StorePointRectangle.Height + 5,
                        StorePointRectangle.X + StorePointRectangle.Width + 5, StorePointRectangle.Y + StorePointRectangle.Height + 5);
                    // The bottom rings mirror the top, from Height+5 down to Height+1 below Y.
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen,
                        StorePointRectangle.X - 4, StorePointRectangle.Y + StorePointRectangle.Height + 4,
                        StorePointRectangle.X + StorePointRectangle.Width + 4, StorePointRectangle.Y + StorePointRectangle.Height + 4);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen,
                        StorePointRectangle.X - 3, StorePointRectangle.Y + StorePointRectangle.Height + 3,
                        StorePointRectangle.X + StorePointRectangle.Width + 3, StorePointRectangle.Y + StorePointRectangle.Height + 3);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen,
                        StorePointRectangle.X - 2, StorePointRectangle.Y + StorePointRectangle.Height + 2,
                        StorePointRectangle.X + StorePointRectangle.Width + 2, StorePointRectangle.Y + StorePointRectangle.Height + 2);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen,
                        StorePointRectangle.X - 1, StorePointRectangle.Y + StorePointRectangle.Height + 1,
                        StorePointRectangle.X + StorePointRectangle.Width + 1, StorePointRectangle.Y + StorePointRectangle.Height + 1);

                    //Sedan högerkanten + 5,
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen,
                        StorePointRectangle.X + StorePointRectangle.Width + 5, StorePointRectangle.Y - 5,
                        StorePointRectangle.X + StorePointRectangle.Width + 5,
                        StorePointRectangle.Y + StorePointRectangle.Height + 5);
                    // The right rings sit at Width+5 down to Width+1, matching the horizontal
                    // reach of the top and bottom rings.
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen,
                        StorePointRectangle.X + StorePointRectangle.Width + 4, StorePointRectangle.Y - 4,
                        StorePointRectangle.X + StorePointRectangle.Width + 4,
                        StorePointRectangle.Y + StorePointRectangle.Height + 4);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen,
                        StorePointRectangle.X + StorePointRectangle.Width + 3, StorePointRectangle.Y - 3,
                        StorePointRectangle.X + StorePointRectangle.Width + 3,
                        StorePointRectangle.Y + StorePointRectangle.Height + 3);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen,
                        StorePointRectangle.X + StorePointRectangle.Width + 2, StorePointRectangle.Y - 2,
                        StorePointRectangle.X + StorePointRectangle.Width + 2,
                        StorePointRectangle.Y + StorePointRectangle.Height + 2);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen,
                        StorePointRectangle.X + StorePointRectangle.Width + 1, StorePointRectangle.Y - 1,
                        StorePointRectangle.X + StorePointRectangle.Width + 1, StorePointRectangle.Y + StorePointRectangle.Height + 1);

                    //Sedan vänsterkanten + 5,
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen,
                        StorePointRectangle.X - 5, StorePointRectangle.Y - 5, StorePointRectangle.X - 5,
                        StorePointRectangle.Y + StorePointRectangle.Height + 5);
                    // The left rings sit at X-5 to X-1 and close the frame.
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen,
                        StorePointRectangle.X - 4, StorePointRectangle.Y - 4, StorePointRectangle.X - 4,
                        StorePointRectangle.Y + StorePointRectangle.Height + 4);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen,
                        StorePointRectangle.X - 3, StorePointRectangle.Y - 3, StorePointRectangle.X - 3,
                        StorePointRectangle.Y + StorePointRectangle.Height + 3);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen,
                        StorePointRectangle.X - 2, StorePointRectangle.Y - 2, StorePointRectangle.X - 2,
                        StorePointRectangle.Y + StorePointRectangle.Height + 2);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen,
                        StorePointRectangle.X - 1, StorePointRectangle.Y - 1, StorePointRectangle.X - 1,
                        StorePointRectangle.Y + StorePointRectangle.Height + 1);

                    //Sedan skriv ut

                    DrawImageGraphics.DrawString(
                        sCoordinateNumberToStore + " " + mainMenuForm.allTextStrings.Documentation_CoordinateStored,
                        font_s40_SA, solidBrushDrawImageClass.DiggingHeightBrush, StorePointRectangle.X + 10f, StorePointRectangle.Y + 5f);

                    // Returning here skips the GNSS warnings and the timesSinceStart increment on
                    // every call that shows the banner, so no warning tile is drawn over it during
                    // those six calls.
                    return;
                }

                // The GNSS warnings are drawn after the view, so they appear on top of whatever
                // the selected case drew.
                if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode)) {
                    // timesSinceStart counts calls and is held at 100. It never grows without
                    // bound, yet stays above the 50 needed for the no-data warning once start-up
                    // has passed.
                    timesSinceStart++;
                    if (timesSinceStart > 100) {
                        timesSinceStart = 100;
                    }

                    // The current CircleCentreFound value is saved before any warning is chosen,
                    // whichever branch follows.
                    bPreviusCircleCentreFound = mainMenuForm.gpsInformation.CircleCentreFound;

                    // Only one warning is shown per call, in this priority: no data from
                    // DataReceivedLastFiveSeconds, then bCouldNotParse, then InsufficientAccuracy.
                    var dataRecieved = mainMenuForm.gpsInformation.DataReceivedLastFiveSeconds();

                    if (!dataRecieved) //No Data Received
                    {
                        // The no-data warning is suppressed in demo and 2D modes, and until more
                        // than 50 calls have passed since timesSinceStart began counting.
                        if (!UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode) && timesSinceStart > 50) {
                            DrawRectangleAndTextPointStoredAndMore(UsefulStringMethods.GetNoNMEAString(mainMenuForm), true);

                            // noNMEALogged lets the time since start be stored through
                            // StoreNewNoNMEATimeSinceComputer only once. This method never resets
                            // the flag, so later outages are not stored again from here.
                            if (!noNMEALogged) {
                                noNMEALogged = true;
                                // The value comes from GetTimeSinceClassStarted on
                                // mainMenuForm.lastCheckedMove.
                                var milisecondsSinceStarted = mainMenuForm.lastCheckedMove.GetTimeSinceClassStarted();
                                mainMenuForm.ex.StoreNewNoNMEATimeSinceComputer(milisecondsSinceStarted);
                            }
                        }
                    }
                    else if (mainMenuForm.gpsInformation.bCouldNotParse) {
                        // A parse failure shows its localized text in the same rectangle-and-text
                        // style as the no-data warning.
                        DrawRectangleAndTextPointStoredAndMore(mainMenuForm.allTextStrings.GPS_CouldNotParse, true);
                    }
                    else if (mainMenuForm.gpsInformation.InsufficientAccuracy) {
                        //Draw the GPS_Warning Image to the screen, this is the lower quadrant on the left hand side. when there is not enough accuracy to use the system.
                        if (gpsWarnBitmap == null)
                        {
                            // The warning bitmap, its image attributes and gpsWarnRectangle are
                            // built on the first insufficient-accuracy call and reused afterwards.
                            // The rectangle is computed only here, so later calls keep that first
                            // result.
                            gpsWarnBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.GPS_128x128();

                            if (bitmapsGraphicsImageAttDrawImageClass.gpsWarnImageAtt == null)
                            {
                                // The attributes are created only if no earlier call already set
                                // gpsWarnImageAtt on bitmapsGraphicsImageAttDrawImageClass.
                                bitmapsGraphicsImageAttDrawImageClass.gpsWarnImageAtt = new ImageAttributes();

                                // The colour of pixel (0,0) is copied without its alpha and used
                                // as both the low and the high colour key. Every pixel of exactly
                                // that colour is therefore left out when the bitmap is drawn,
                                // letting the brush fill show through.
                                var coloy = Color.FromArgb(gpsWarnBitmap.GetPixel(0, 0).R,
                                    gpsWarnBitmap.GetPixel(0, 0).G, gpsWarnBitmap.GetPixel(0, 0).B);
                                bitmapsGraphicsImageAttDrawImageClass.gpsWarnImageAtt.SetColorKey(coloy, coloy);
                            }

                            // The base rectangle at (502,5) with size 128x128 is passed through
                            // AdjustToScreenSize with AdjustMentType.Location.
                            gpsWarnRectangle = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Rectangle(502, 5, 128, 128),
                                ZalriVia.SizeAndLocationClass.AdjustMentType.Location);
                        }

                        // The tile background depends on fix quality. Invalid, DGPS,
                        // RealTimeKineMatic and Float_RTK share BelowTargetExcavatorBrush,
                        // Standalone uses ExcavatorBrush, and any other value leaves the area
                        // unfilled before the image is drawn.
                        switch (mainMenuForm.gpsInformation.GetFixQuality)
                        {
                            case ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.Invalid:
                            case ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.DGPS:
                            case ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic:
                            case ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.Float_RTK:
                                DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.BelowTargetExcavatorBrush,
                                    gpsWarnRectangle);
                                break;
                            case ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.Standalone:
                                DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.ExcavatorBrush,
                                    gpsWarnRectangle);
                                break;
                        }

                        // The whole bitmap is drawn into gpsWarnRectangle with the colour-key
                        // attributes, over the fill chosen above.
                        DrawImageGraphics.DrawImage(
                            gpsWarnBitmap, gpsWarnRectangle, 0, 0,
                            gpsWarnBitmap.Width,
                            gpsWarnBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.gpsWarnImageAtt);

                        // DrawFrame outlines the same rectangle last, so the frame sits on top of
                        // both the fill and the bitmap.
                        DrawFrame(gpsWarnRectangle);
                    }
                }
            }
            else if (updateExcavator.errorCalculationPosition ==
                     ErrorCalculationPositon.StartingPosition) {
                // This branch is reached only when the gate failed and the position calculation is
                // at StartingPosition; in every other failed case nothing is drawn. Messages are
                // chosen in order: digging settings missing, then an absolute height above 100,
                // then reference height not set.
                if (!bDiggingSettingsSet) {
                    DrawWarningWindow(sDiggingSettingsNotSet);
                }
                else if (Math.Abs(fBucketHeightComparedToDiggingHeight) > 100) {
                    // Strictly above 100 only. A height of exactly 100 fails the gate's < 100 test
                    // and this > 100 test, so with settings set it shows the reference-height
                    // message.
                    DrawWarningWindow(mainMenuForm.allTextStrings.Digging_ValueOVer100_Unreasonable);
                }
                else {
                    // This message also covers the case where settings are set and the height is
                    // within range, but bReferencePointSet is false.
                    DrawWarningWindow(sReferenceHeightNotSet);
                }
            }
        }
    }
}
