/*
 * Renders one frame of the machine display and returns the screen bitmap the caller shows. Each
 * call first refreshes the GPS-based values if the tracked position has moved far enough. It then
 * takes one drawing path: the laser reference window, the Belrobex status screens, normal digging,
 * or one of the measuring, calibration and map views chosen by modeEnum. Most paths paint on the
 * side-view graphics and then copy the side-view bitmap through DrawImageGraphics. Error, battery,
 * drill and height-alarm overlays are added last on every path. Much state is shared through
 * fields of the partial class, such as the measure points, the measured differences and angle, and
 * the last GPS refresh position.
 */
namespace ZalriVia.DrawingClasses {
  using ZalriVia.Business.Kinematics;
  using ZalriVia.Common.ConfigurationManagement;
  using ZalriVia.Common.Logging;
  using ZalriVia.Common.Utilities;
  using ZalriVia.Enums;
  using ZalriVia.Forms;
  using TorlaLin.Enums;
  using TorlaLin.Mathematics;
  using Microsoft.DirectX;
  using System;
  using System.Drawing;
  using System.Drawing.Imaging;
  using static TorlaLin.Belrobex.BelrobexClass;

  public partial class DrawImageClass {
    #region Methods
    /// <summary>
    /// Builds the current frame in a fixed order: the GPS refresh, SetRectangles, one drawing
    /// branch, then the overlays. The branch is chosen by an if/else chain tested from the top.
    /// Belrobex normal digging is tested before the general GPS normal-digging check. The switch on
    /// modeEnum runs only when no earlier test matched. The ScreenBitmap field itself is returned,
    /// not a fresh bitmap.
    /// </summary>
    public Bitmap ReturnScreenBitmap() {
      // The GPS refresh runs before the laser test, so GPS values are kept up to date even when
      // laser reference mode draws the screen. Outside GPS modes nothing in this block runs, and
      // vPreviousGPSUpdateVector keeps its value.
      if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode)) {
        // Demo and 2D modes track the boom bolt position offset by the GPS position vector. Every
        // other GPS mode tracks vCentreOfSphere instead. Both kinds are compared against the same
        // stored vPreviousGPSUpdateVector.
        if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode)) {
          // A refresh happens only when the straight-line distance from the last refresh point is
          // strictly greater than fDistanceBeforeReadingInValues. Smaller steps do not move the
          // stored point, so they add up. With a threshold of 0.5, two moves of 0.3 in the same
          // direction give a distance of 0.3 (no refresh) and then 0.6 (refresh).
          if ((dVector3.Subtract(dVector3.Add(updateExcavator.vPosBoomBolt, mainMenuForm.gpsInformation.GPS_Position_Vector3), vPreviousGPSUpdateVector)).Length() > fDistanceBeforeReadingInValues) {
            // The new refresh point is stored before the update call, so the next frame measures
            // its distance from this position whatever UpdateValuesWhenMovedGPS does.
            vPreviousGPSUpdateVector = dVector3.Add(updateExcavator.vPosBoomBolt, mainMenuForm.gpsInformation.GPS_Position_Vector3);
            // The double-precision sum is converted with MathLibrary.ConvertFromdVector3ToVector3.
            // It is then passed on together with the current layer, the distance value held by
            // gpsGetInfo, and gpsGetInfo itself.
            mainMenuForm.UpdateValuesWhenMovedGPS(MathLibrary.ConvertFromdVector3ToVector3(dVector3.Add(updateExcavator.vPosBoomBolt, mainMenuForm.gpsInformation.GPS_Position_Vector3)), gpsGetInfo.CurrentLayer, gpsGetInfo.fDistanceAroundExcavatorGettingCalcValues, gpsGetInfo);
          }
        } else if ((dVector3.Subtract(mainMenuForm.gpsInformation.vCentreOfSphere, vPreviousGPSUpdateVector)).Length() > fDistanceBeforeReadingInValues) {
          // Same rule as the demo and 2D branch. The stored point moves only when vCentreOfSphere
          // is more than fDistanceBeforeReadingInValues away from it, and it is updated before the
          // refresh call.
          vPreviousGPSUpdateVector = mainMenuForm.gpsInformation.vCentreOfSphere;
          // Here the sphere centre itself, not a boom-bolt sum, is converted and passed to
          // UpdateValuesWhenMovedGPS with the same layer, distance and gpsGetInfo arguments.
          mainMenuForm.UpdateValuesWhenMovedGPS(MathLibrary.ConvertFromdVector3ToVector3(mainMenuForm.gpsInformation.vCentreOfSphere), gpsGetInfo.CurrentLayer, gpsGetInfo.fDistanceAroundExcavatorGettingCalcValues, gpsGetInfo);
        }
      }
 
      // SetRectangles runs on every call, before any drawing branch and before any overlay. Every
      // later use of the rectangles in this method therefore sees what it leaves behind.
      SetRectangles();
      // Laser reference mode is tested first, so it overrides every other mode, Belrobex and GPS
      // digging included.
      if (bLaserReferenceMode) {
        SideviewGraphics.Clear(colBucketViewBackGroundColor);
        var colorToShow = mainMenuForm.colorToSHow;
        // EquateExcavator receives fBucketHeightComparedToDiggingHeight and heightOfBucketEnum by
        // ref, so both fields can change during the call. It runs after the clear and before
        // DrawLaserReferenceWindow, so anything the window reads from those fields reflects this
        // call.
        updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
        DrawLaserReferenceWindow();
        // The other branches copy to the origin. This one copies the SideViewBitmapRectangle area
        // of the side-view bitmap to that rectangle's own X and Y, so the copied area keeps its
        // position on the screen.
        DrawImageGraphics.DrawImage(SideWiewBitmap, SideViewBitmapRectangle.X, SideViewBitmapRectangle.Y, SideViewBitmapRectangle, GraphicsUnit.Pixel);
      } else if ((mainMenuForm.SelectedMode == GNSSMode.Belrobex) && (modeEnum == Mode.NormalDigging)) {
        // Status handling: on no contact or error the machine is drawn in the side view and the
        // Belrobex error is drawn over it. Centre found gives the normal digging screen, and turn
        // draws the turn view. Any other status draws nothing here, so only the overlays at the
        // end of the method are added.
        switch (updateExcavator.belrobexClass.belrobexStatusEnum) {
          // In this case EquateExcavator runs before the side view is cleared, the reverse of the
          // measuring views. Clearing only repaints pixels, so the part arrays fetched afterwards
          // still come from this recalculation.
          case TorlaLin.Belrobex.BelrobexClass.BelrobexStatus.noContact:
          case TorlaLin.Belrobex.BelrobexClass.BelrobexStatus.error:
          updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
          SideviewGraphics.Clear(colBucketViewBackGroundColor);
          var color = mainMenuForm.colorToSHow;
          // The painting order decides the overlap, because each later part covers earlier ones.
          // The ground goes first, then the arm and boom segments, then the bucket, slew wheel and
          // body, and the belt last. The bucket has its own brush and pens and the belt has belt
          // brush and pens. All other parts share the excavator brush and pens.
          switch (currentExcavatorTypeEnum) {
            case CurrentExcavatorType.NormalExcavator: {
              DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
              DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
              DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
            }
            break;
            // Articulated boom: drawn between the arm and the boom, so the boom covers it where
            // they overlap.
            case CurrentExcavatorType.ExcavatorWithArticBoom: {
              DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
              DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
              DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
            }
            break;
            // Articulated arm: drawn ahead of the arm, so the arm is painted over it.
            case CurrentExcavatorType.ExcavatorWithArticArm: {
              DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
              DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
              DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
            }
            break;
            // Both articulated parts are drawn in the order articulated arm, arm, articulated
            // boom, boom. With the ground this makes nine draw calls, the most of the four types.
            case CurrentExcavatorType.ExcavatorWithArticBoomAndArm: {
              DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
              DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
              DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
              DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
            }
            break;
          }
          // If currentExcavatorTypeEnum matches none of the four cases, no machine is drawn. Only
          // the Belrobex error then appears on the cleared side view.
          DrawBelrobexError();
          break;
          case TorlaLin.Belrobex.BelrobexClass.BelrobexStatus.centerfound:
          ToDoWhenNormalDigging();
          break;
          case TorlaLin.Belrobex.BelrobexClass.BelrobexStatus.turn:
          // Turn recalculates the machine before DrawTurnZaltetro. Unlike the error case, it does
          // not clear the side view in this method.
          updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
          DrawTurnZaltetro(true);
          break;
          default:
          break;
        }
      } else if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) && (modeEnum == Mode.NormalDigging)) {
        // Every GPS mode other than Belrobex reaches normal digging through here. Non-GPS modes
        // reach the same call from the switch below.
        ToDoWhenNormalDigging();
      } else {
        // Reached only when laser mode is off and neither normal-digging test above matched. This
        // covers every mode outside GPS, and GPS or Belrobex modes that are not in normal digging.
        // A mode value with no case here draws nothing, so only the overlays at the end are added.
        switch (modeEnum) {
          case Mode.NormalDigging: {
            // This case is reached only outside GPS and Belrobex modes, because both of those were
            // caught earlier when in normal digging.
            ToDoWhenNormalDigging();

            break;
          }
          case Mode.Measure: {
            // Measure view: the side view is cleared, the machine is recalculated and redrawn, and
            // then the measuring triangle, its values and text are added over it.
            SideviewGraphics.Clear(colBucketViewBackGroundColor);
            // In the green contrast colour scheme the side view also goes through
            // ClearGraphicsGreenColor with the HighContrast setting. This happens after the plain
            // clear with colBucketViewBackGroundColor.
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green) {
              mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(SideviewGraphics, mainMenuForm.HighContrast);
            }

            // EquateExcavator runs after clearing and before any part array or bucket tip is read.
            // The shapes and the second measuring point below therefore come after this call's
            // recalculation.
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            switch (currentExcavatorTypeEnum) {
              // Same painting order as in the Belrobex error view; keep the four excavator types in
              // step with it.
              case CurrentExcavatorType.NormalExcavator: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticBoom: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticArm: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticBoomAndArm: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
            }

            // The focus setting chooses how the triangle is placed. If it matches neither case, no
            // lines, values or text are drawn, but the side view is still copied out below.
            switch (focusSettingEnum) {
              case FocusSetting.FocusBucketTip: {
                // The live bucket tip is the second measuring point, both in world coordinates and
                // in pixels. vFirstMeasurePoint must already be set, because every difference
                // below is taken against it.
                vSecondMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
                pSecondMeasurePoint = updateExcavator.GetBucketTipPoint();
                // With focus on the bucket tip, the first point is placed from the tip pixel plus the
                // metre differences, scaled by fMeterEqualsPixels and rounded to whole pixels.
                // With 50 pixels per metre, a Z difference of 1.2 and a Y difference of -0.4 give
                // offsets of +60 and -20 pixels.
                pMeasurePointArray[0] = new Point(pSecondMeasurePoint.X + (int)Math.Round(fMeterEqualsPixels * (vSecondMeasurePoint.Z - vFirstMeasurePoint.Z)), pSecondMeasurePoint.Y + (int)Math.Round(fMeterEqualsPixels * (vSecondMeasurePoint.Y - vFirstMeasurePoint.Y)));
                // Triangle corners: 0 is the first point, 1 is the bucket tip, and 2 shares X with
                // point 0 and Y with the tip. Point 3 is a copy of point 0. Lines from 2 to 3 and
                // from 1 to 2 are therefore the vertical and horizontal legs, and 0 to 1 is the
                // slanted side.
                pMeasurePointArray[1] = pSecondMeasurePoint;
                pMeasurePointArray[2] = new Point(pMeasurePointArray[0].X, pSecondMeasurePoint.Y);
                // Point 3 is filled field by field from point 0. Point is a value type, so this is
                // a copy, and later changes to either point do not affect the other.
                pMeasurePointArray[3].X = pMeasurePointArray[0].X;
                pMeasurePointArray[3].Y = pMeasurePointArray[0].Y;
                // In the measure view, the vertical leg uses HeightMeasurePen, the horizontal leg
                // DistMeasurePen, and the slanted line from the first point to the tip
                // LengthMeasurePen.
                SideviewGraphics.DrawLine(pensDrawImageClass.HeightMeasurePen, pMeasurePointArray[2].X, pMeasurePointArray[2].Y, pMeasurePointArray[3].X, pMeasurePointArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.DistMeasurePen, pMeasurePointArray[1].X, pMeasurePointArray[1].Y, pMeasurePointArray[2].X, pMeasurePointArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LengthMeasurePen, pMeasurePointArray[0].X, pMeasurePointArray[0].Y, pMeasurePointArray[1].X, pMeasurePointArray[1].Y);
                // All three values are rounded to two decimals. Height is the Y difference, length
                // is the Z difference, and distance is the full 3D length of the difference. An X
                // offset therefore adds to the distance but not to the triangle drawn.
                fMeasureModeHeightDiff = (float)Math.Round(vSecondMeasurePoint.Y - vFirstMeasurePoint.Y, 2);
                fMeasureModeLengthDiff = (float)Math.Round(vSecondMeasurePoint.Z - vFirstMeasurePoint.Z, 2);
                fMeasureModeDistDiff = (float)Math.Round((Vector3.Subtract(vSecondMeasurePoint, vFirstMeasurePoint)).Length(), 2);
                // The angle is worked out only when the rounded height is larger than 0.01 in
                // size, so a height that rounds to 0.01 gives 0. The height-to-length ratio is
                // rounded to five decimals, its arctangent to two decimals in radians, and the
                // result is scaled to degrees. For height 0.50 and length 2.00: ratio 0.25,
                // arctangent 0.24498, rounded 0.24, times 57.29578 gives about 13.75 degrees.
                // Rounding in radians puts the angle in steps of about 0.57 degrees.
                if (Math.Abs(fMeasureModeHeightDiff)> 0.01f) {
                  // A length of zero with a nonzero height gives an infinite float ratio. Rounding
                  // leaves infinity unchanged and its arctangent is pi/2, rounded to 1.57, so the
                  // angle comes out at about 89.95 degrees, or -89.95 for a negative height,
                  // rather than throwing.
                  fMeasuredAngle = 57.29578f * (float)Math.Round(Math.Atan(Math.Round(fMeasureModeHeightDiff / fMeasureModeLengthDiff,5)),2);
                } else {
                  fMeasuredAngle = 0;
                }
                // The text is drawn after the height, length, distance and angle are set, so it
                // can use this frame's values.
                DrawTextMeasure();
              }
              break;
              // Rotation-point focus: pMeasurePointArray[0] is not recalculated in this case. The
              // first point's pixel stays where it was last placed while the tip end of the
              // triangle moves.
              case FocusSetting.FocusExcavatorRotationPoint: {
                vSecondMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
                pSecondMeasurePoint = updateExcavator.GetBucketTipPoint();
                pMeasurePointArray[1] = pSecondMeasurePoint;
                // The corner takes its X from pFirstMeasurePoint, while the leg drawn from it ends
                // at pMeasurePointArray[0]. That leg is vertical only when pMeasurePointArray[0].X
                // equals pFirstMeasurePoint.X.
                pMeasurePointArray[2] = new Point(pFirstMeasurePoint.X, pSecondMeasurePoint.Y);
                pMeasurePointArray[3].X = pMeasurePointArray[0].X;
                pMeasurePointArray[3].Y = pMeasurePointArray[0].Y;
                SideviewGraphics.DrawLine(pensDrawImageClass.HeightMeasurePen, pMeasurePointArray[2].X, pMeasurePointArray[2].Y, pMeasurePointArray[3].X, pMeasurePointArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.DistMeasurePen, pMeasurePointArray[1].X, pMeasurePointArray[1].Y, pMeasurePointArray[2].X, pMeasurePointArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LengthMeasurePen, pMeasurePointArray[0].X, pMeasurePointArray[0].Y, pMeasurePointArray[1].X, pMeasurePointArray[1].Y);
                fMeasureModeHeightDiff = (float)Math.Round(vSecondMeasurePoint.Y - vFirstMeasurePoint.Y, 2);
                fMeasureModeLengthDiff = (float)Math.Round(vSecondMeasurePoint.Z - vFirstMeasurePoint.Z, 2);
                // As in the bucket-tip case, the distance is the full 3D length and is the last
                // value set before DrawTextMeasure.
                fMeasureModeDistDiff = (float)Math.Round((Vector3.Subtract(vSecondMeasurePoint, vFirstMeasurePoint)).Length(), 2);
                if (Math.Abs(fMeasureModeHeightDiff) > 0.01f) {
                  // Same rounding and zero-height rule as the bucket-tip focus case above.
                  fMeasuredAngle = 57.29578f * (float)Math.Round(Math.Atan(Math.Round(fMeasureModeHeightDiff / fMeasureModeLengthDiff, 5)), 2);
                } else {
                  fMeasuredAngle = 0;
                }

                DrawTextMeasure();
              }
              break;
            }
            // The copy to the origin of DrawImageGraphics comes after both the machine and the
            // measuring drawing, so both appear in the copied frame.
            DrawImageGraphics.DrawImage(SideWiewBitmap, 0, 0, SideViewBitmapRectangle, GraphicsUnit.Pixel);
            break;
          }
          // Accuracy-test view: drawn like the measure view, but the text comes from
          // DrawTextTestExcavator. fMeasureModeDistDiff is not recalculated in this view, so it
          // keeps its earlier value.
          case Mode.TestExcavatorAccuracy: {
            SideviewGraphics.Clear(colBucketViewBackGroundColor);
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green) {
              mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(SideviewGraphics, mainMenuForm.HighContrast);
            }

            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            // Same machine painting order as the measure view, repeated for each of the four
            // excavator types.
            switch (currentExcavatorTypeEnum) {
              case CurrentExcavatorType.NormalExcavator: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticBoom: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticArm: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticBoomAndArm: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
            }

            switch (focusSettingEnum) {
              case FocusSetting.FocusBucketTip: {
                vSecondMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
                pSecondMeasurePoint = updateExcavator.GetBucketTipPoint();
                // Placed as in the measure view. With 40 pixels per metre, a Z difference of -0.25
                // and a Y difference of 0.8 put point 0 at 10 pixels to the left of the tip pixel
                // and 32 pixels further down.
                pMeasurePointArray[0] = new Point(pSecondMeasurePoint.X + (int)Math.Round(fMeterEqualsPixels * (vSecondMeasurePoint.Z - vFirstMeasurePoint.Z)), pSecondMeasurePoint.Y + (int)Math.Round(fMeterEqualsPixels * (vSecondMeasurePoint.Y - vFirstMeasurePoint.Y)));
                pMeasurePointArray[1] = pSecondMeasurePoint;
                pMeasurePointArray[2] = new Point(pMeasurePointArray[0].X, pSecondMeasurePoint.Y);
                pMeasurePointArray[3].X = pMeasurePointArray[0].X;
                pMeasurePointArray[3].Y = pMeasurePointArray[0].Y;
                // In this view and the two calibration views after it, the pens differ from the
                // measure view. The vertical leg uses LengthMeasurePen, the horizontal leg
                // HeightMeasurePen, and the slanted line DistMeasurePen.
                SideviewGraphics.DrawLine(pensDrawImageClass.LengthMeasurePen, pMeasurePointArray[2].X, pMeasurePointArray[2].Y, pMeasurePointArray[3].X, pMeasurePointArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.HeightMeasurePen, pMeasurePointArray[1].X, pMeasurePointArray[1].Y, pMeasurePointArray[2].X, pMeasurePointArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.DistMeasurePen, pMeasurePointArray[0].X, pMeasurePointArray[0].Y, pMeasurePointArray[1].X, pMeasurePointArray[1].Y);
                fMeasureModeHeightDiff = (float)Math.Round(vSecondMeasurePoint.Y - vFirstMeasurePoint.Y, 2);
                fMeasureModeLengthDiff = (float)Math.Round(vSecondMeasurePoint.Z - vFirstMeasurePoint.Z, 2);
                // Same angle rule as the measure view: a rounded height of 0.01 or less in size
                // gives 0 degrees, and a zero length gives about plus or minus 89.95.
                if (Math.Abs(fMeasureModeHeightDiff) > 0.01f) {
                  fMeasuredAngle = 57.29578f * (float)Math.Round(Math.Atan(Math.Round(fMeasureModeHeightDiff / fMeasureModeLengthDiff, 5)), 2);
                } else {
                  fMeasuredAngle = 0;
                }
                DrawTextTestExcavator();
              }
              break;
              case FocusSetting.FocusExcavatorRotationPoint: {
                vSecondMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
                pSecondMeasurePoint = updateExcavator.GetBucketTipPoint();
                pMeasurePointArray[1] = pSecondMeasurePoint;
                // The corner X comes from pFirstMeasurePoint, while points 0 and 3 keep the first
                // point's stored pixel, as in the measure view.
                pMeasurePointArray[2] = new Point(pFirstMeasurePoint.X, pSecondMeasurePoint.Y);
                pMeasurePointArray[3].X = pMeasurePointArray[0].X;
                pMeasurePointArray[3].Y = pMeasurePointArray[0].Y;
                SideviewGraphics.DrawLine(pensDrawImageClass.LengthMeasurePen, pMeasurePointArray[2].X, pMeasurePointArray[2].Y, pMeasurePointArray[3].X, pMeasurePointArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.HeightMeasurePen, pMeasurePointArray[1].X, pMeasurePointArray[1].Y, pMeasurePointArray[2].X, pMeasurePointArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.DistMeasurePen, pMeasurePointArray[0].X, pMeasurePointArray[0].Y, pMeasurePointArray[1].X, pMeasurePointArray[1].Y);
                fMeasureModeHeightDiff = (float)Math.Round(vSecondMeasurePoint.Y - vFirstMeasurePoint.Y, 2);
                fMeasureModeLengthDiff = (float)Math.Round(vSecondMeasurePoint.Z - vFirstMeasurePoint.Z, 2);
                if (Math.Abs(fMeasureModeHeightDiff) > 0.01f) {
                  fMeasuredAngle = 57.29578f * (float)Math.Round(Math.Atan(Math.Round(fMeasureModeHeightDiff / fMeasureModeLengthDiff, 5)), 2);
                } else {
                  fMeasuredAngle = 0;
                }

                DrawTextTestExcavator();
              }
              break;
            }
            // The finished side view is copied to the origin of the screen graphics, so the
            // triangle and text drawn above are included.
            DrawImageGraphics.DrawImage(SideWiewBitmap, 0, 0, SideViewBitmapRectangle, GraphicsUnit.Pixel);
            break;
          }
          // Define-with-bucket view: the machine and the triangle are drawn as in the accuracy
          // test, with the text produced by DrawTextDefineBucket.
          case Mode.DefineWithBucket: {
            SideviewGraphics.Clear(colBucketViewBackGroundColor);
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green) {
              mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(SideviewGraphics, mainMenuForm.HighContrast);
            }

            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            switch (currentExcavatorTypeEnum) {
              case CurrentExcavatorType.NormalExcavator: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticBoom: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticArm: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticBoomAndArm: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
            }
            switch (focusSettingEnum) {
              case FocusSetting.FocusBucketTip: {
                vSecondMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
                pSecondMeasurePoint = updateExcavator.GetBucketTipPoint();
                pMeasurePointArray[0] = new Point(pSecondMeasurePoint.X + (int)Math.Round(fMeterEqualsPixels * (vSecondMeasurePoint.Z - vFirstMeasurePoint.Z)), pSecondMeasurePoint.Y + (int)Math.Round(fMeterEqualsPixels * (vSecondMeasurePoint.Y - vFirstMeasurePoint.Y)));
                pMeasurePointArray[1] = pSecondMeasurePoint;
                pMeasurePointArray[2] = new Point(pMeasurePointArray[0].X, pSecondMeasurePoint.Y);
                pMeasurePointArray[3].X = pMeasurePointArray[0].X;
                pMeasurePointArray[3].Y = pMeasurePointArray[0].Y;
                // The height, length and angle fields are only updated further down. Anything
                // DrawTextDefineBucket reads from them is still the value left by the previous
                // call.
                DrawTextDefineBucket();
                SideviewGraphics.DrawLine(pensDrawImageClass.LengthMeasurePen, pMeasurePointArray[2].X, pMeasurePointArray[2].Y, pMeasurePointArray[3].X, pMeasurePointArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.HeightMeasurePen, pMeasurePointArray[1].X, pMeasurePointArray[1].Y, pMeasurePointArray[2].X, pMeasurePointArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.DistMeasurePen, pMeasurePointArray[0].X, pMeasurePointArray[0].Y, pMeasurePointArray[1].X, pMeasurePointArray[1].Y);
                // No distance is calculated in this view, so fMeasureModeDistDiff keeps its
                // earlier value.
                fMeasureModeHeightDiff = (float)Math.Round(vSecondMeasurePoint.Y - vFirstMeasurePoint.Y, 2);
                fMeasureModeLengthDiff = (float)Math.Round(vSecondMeasurePoint.Z - vFirstMeasurePoint.Z, 2);
                if (Math.Abs(fMeasureModeHeightDiff) > 0.01f) {
                  fMeasuredAngle = 57.29578f * (float)Math.Round(Math.Atan(Math.Round(fMeasureModeHeightDiff / fMeasureModeLengthDiff, 5)), 2);
                } else {
                  fMeasuredAngle = 0;
                }
              }
              break;
              case FocusSetting.FocusExcavatorRotationPoint: {
                vSecondMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
                pSecondMeasurePoint = updateExcavator.GetBucketTipPoint();
                pMeasurePointArray[1] = pSecondMeasurePoint;
                pMeasurePointArray[2] = new Point(pFirstMeasurePoint.X, pSecondMeasurePoint.Y);
                pMeasurePointArray[3].X = pMeasurePointArray[0].X;
                pMeasurePointArray[3].Y = pMeasurePointArray[0].Y;
                // Same order as the bucket-tip focus case: text first, lines over it, values afterwards.
                DrawTextDefineBucket();
                SideviewGraphics.DrawLine(pensDrawImageClass.LengthMeasurePen, pMeasurePointArray[2].X, pMeasurePointArray[2].Y, pMeasurePointArray[3].X, pMeasurePointArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.HeightMeasurePen, pMeasurePointArray[1].X, pMeasurePointArray[1].Y, pMeasurePointArray[2].X, pMeasurePointArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.DistMeasurePen, pMeasurePointArray[0].X, pMeasurePointArray[0].Y, pMeasurePointArray[1].X, pMeasurePointArray[1].Y);
                fMeasureModeHeightDiff = (float)Math.Round(vSecondMeasurePoint.Y - vFirstMeasurePoint.Y, 2);
                fMeasureModeLengthDiff = (float)Math.Round(vSecondMeasurePoint.Z - vFirstMeasurePoint.Z, 2);
                if (Math.Abs(fMeasureModeHeightDiff) > 0.01f) {
                  fMeasuredAngle = 57.29578f * (float)Math.Round(Math.Atan(Math.Round(fMeasureModeHeightDiff / fMeasureModeLengthDiff, 5)), 2);
                } else {
                  fMeasuredAngle = 0;
                }
              }
              break;
            }
            // Copies the side view with the machine, text and triangle to the origin of the screen
            // graphics.
            DrawImageGraphics.DrawImage(SideWiewBitmap, 0, 0, SideViewBitmapRectangle, GraphicsUnit.Pixel);
            break;
          }
          case Mode.VariationCalibration:
            // Variation calibration: the accuracy-test drawing, with text from
            // DrawTextVariationCalibration and the calibration scale added after the focus switch.
            SideviewGraphics.Clear(colBucketViewBackGroundColor);
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green) {
              mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(SideviewGraphics, mainMenuForm.HighContrast);
            }

            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            switch (currentExcavatorTypeEnum) {
              case CurrentExcavatorType.NormalExcavator: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticBoom: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticArm: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
              case CurrentExcavatorType.ExcavatorWithArticBoomAndArm: {
                DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
              }
              break;
            }

            switch (focusSettingEnum) {
              case FocusSetting.FocusBucketTip: {
                vSecondMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
                pSecondMeasurePoint = updateExcavator.GetBucketTipPoint();
                pMeasurePointArray[0] = new Point(pSecondMeasurePoint.X + (int)Math.Round(fMeterEqualsPixels * (vSecondMeasurePoint.Z - vFirstMeasurePoint.Z)), pSecondMeasurePoint.Y + (int)Math.Round(fMeterEqualsPixels * (vSecondMeasurePoint.Y - vFirstMeasurePoint.Y)));
                pMeasurePointArray[1] = pSecondMeasurePoint;
                pMeasurePointArray[2] = new Point(pMeasurePointArray[0].X, pSecondMeasurePoint.Y);
                pMeasurePointArray[3].X = pMeasurePointArray[0].X;
                pMeasurePointArray[3].Y = pMeasurePointArray[0].Y;
                SideviewGraphics.DrawLine(pensDrawImageClass.LengthMeasurePen, pMeasurePointArray[2].X, pMeasurePointArray[2].Y, pMeasurePointArray[3].X, pMeasurePointArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.HeightMeasurePen, pMeasurePointArray[1].X, pMeasurePointArray[1].Y, pMeasurePointArray[2].X, pMeasurePointArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.DistMeasurePen, pMeasurePointArray[0].X, pMeasurePointArray[0].Y, pMeasurePointArray[1].X, pMeasurePointArray[1].Y);
                fMeasureModeHeightDiff = (float)Math.Round(vSecondMeasurePoint.Y - vFirstMeasurePoint.Y, 2);
                fMeasureModeLengthDiff = (float)Math.Round(vSecondMeasurePoint.Z - vFirstMeasurePoint.Z, 2);
                if (Math.Abs(fMeasureModeHeightDiff) > 0.01f) {
                  fMeasuredAngle = 57.29578f * (float)Math.Round(Math.Atan(Math.Round(fMeasureModeHeightDiff / fMeasureModeLengthDiff, 5)), 2);
                } else {
                  fMeasuredAngle = 0;
                }
                // The text follows the value updates, so it can use this frame's height, length
                // and angle.
                DrawTextVariationCalibration();
              }
              break;
              case FocusSetting.FocusExcavatorRotationPoint: {
                vSecondMeasurePoint = updateExcavator.vPartOfBucketTipInUse;
                pSecondMeasurePoint = updateExcavator.GetBucketTipPoint();
                pMeasurePointArray[1] = pSecondMeasurePoint;
                pMeasurePointArray[2] = new Point(pFirstMeasurePoint.X, pSecondMeasurePoint.Y);
                pMeasurePointArray[3].X = pMeasurePointArray[0].X;
                pMeasurePointArray[3].Y = pMeasurePointArray[0].Y;
                SideviewGraphics.DrawLine(pensDrawImageClass.LengthMeasurePen, pMeasurePointArray[2].X, pMeasurePointArray[2].Y, pMeasurePointArray[3].X, pMeasurePointArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.HeightMeasurePen, pMeasurePointArray[1].X, pMeasurePointArray[1].Y, pMeasurePointArray[2].X, pMeasurePointArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.DistMeasurePen, pMeasurePointArray[0].X, pMeasurePointArray[0].Y, pMeasurePointArray[1].X, pMeasurePointArray[1].Y);
                fMeasureModeHeightDiff = (float)Math.Round(vSecondMeasurePoint.Y - vFirstMeasurePoint.Y, 2);
                fMeasureModeLengthDiff = (float)Math.Round(vSecondMeasurePoint.Z - vFirstMeasurePoint.Z, 2);
                if (Math.Abs(fMeasureModeHeightDiff) > 0.01f) {
                  fMeasuredAngle = 57.29578f * (float)Math.Round(Math.Atan(Math.Round(fMeasureModeHeightDiff / fMeasureModeLengthDiff, 5)), 2);
                } else {
                  fMeasuredAngle = 0;
                }

                DrawTextVariationCalibration();
              }
              break;
            }
            // The scale is drawn after the triangle and text and before the copy, so it lies over
            // them and is included in the copied side view.
            DrawVariationCalibrationScale();
            DrawImageGraphics.DrawImage(SideWiewBitmap, 0, 0, SideViewBitmapRectangle, GraphicsUnit.Pixel);
            break;
          case Mode.MapScaleFactor:
            // Map scale factor view: the 3D GPS view is drawn on the side view in place of the 2D
            // machine. In this case the green contrast clear is given DrawImageGraphics, not
            // SideviewGraphics.
            SideviewGraphics.Clear(colBucketViewBackGroundColor);
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green) {
              mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
            }
            
            // The view type field is set to three-dimensional and stays that way after this call,
            // since nothing in this method sets it back.
            typeOfViewEnumZalriViaGPSEnum = TypeOfViewEnumZalriViaGPSEnum.ThreeD;
            // EquateExcavator comes first because heightOfBucketEnum, which it receives by ref, is
            // handed to DrawIn3D a few steps later along with bucket coordinates from
            // updateExcavator.
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            // The camera vectors are reset and the ground is redrawn, in that order, before
            // DrawIn3D renders into SideviewGraphics.
            ResetCameraVectors(true);
            gpsGetInfo.ReDrawGround();
            // The 3D scene is drawn into the side-view graphics. It then goes through the same
            // scale drawing and copy to the screen as the calibration view.
            gpsGetInfo.DrawIn3D(SideviewGraphics, heightOfBucketEnum, updateExcavator.DifferenceBucketBoomBolt, updateExcavator.LeftBucketCoordinateGPS, updateExcavator.RightBucketCoordinateGPS, hideExcavatorIn3D);
            DrawVariationCalibrationScale();
            DrawImageGraphics.DrawImage(SideWiewBitmap, 0, 0, SideViewBitmapRectangle, GraphicsUnit.Pixel);
            break;
          case Mode.VariationCalibrationCompass:

            // Compass calibration view: a top view of the machine is built in TopViewBitmap and
            // scaled into part of the side view. The text and scale are then drawn on the side
            // view.
            SideviewGraphics.Clear(colBucketViewBackGroundColor);
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green) {
              mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(SideviewGraphics, mainMenuForm.HighContrast);
            }
            
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            // The top-view rotation points are refreshed after EquateExcavator and before any
            // top-view array is read. The top-view shapes therefore follow this call's
            // recalculated machine.
            updateExcavator.UpDateRotationPointsTopView();
            // The top-view bitmap is cleared separately from the side view, because it is drawn on
            // its own graphics before being placed into the side view.
            TopViewGraphics.Clear(colBucketViewBackGroundColor);
            var colorToShow = mainMenuForm.colorToSHow;
            // The boom and arm arrays are kept in fields because the arm's corners are patched
            // from the boom before either is drawn.
            pRotatedTopViewBoomPoints = updateExcavator.ReturnTopViewBoomArrays();
            pRotatedTopViewArmPoints = updateExcavator.ReturnTopViewArmArrays();

            // Arm corners 2 and 3 are set to boom corners 1 and 0. The arm outline therefore ends
            // on that boom edge and the two shapes share it.
            pRotatedTopViewArmPoints[2] = pRotatedTopViewBoomPoints[1];
            pRotatedTopViewArmPoints[3] = pRotatedTopViewBoomPoints[0];
            // Top-view painting order: slew wheel, both belts, bucket, arm, body, and boom last,
            // so the boom covers every earlier part. The slew wheel and bucket use the belt brush
            // with excavator pens. Arm, body and boom use the excavator brush.
            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen, pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen, updateExcavator.ReturnTopViewSlewWheelArrays());
            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen, updateExcavator.ReturnFirstTopViewBeltArrays());
            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen, updateExcavator.ReturnSecondTopViewBeltArrays());
            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen, pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen, updateExcavator.ReturnTopViewBucketArrays());
            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen, pRotatedTopViewArmPoints);
            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen, updateExcavator.ReturnTopViewBodyArrays());
            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen, pRotatedTopViewBoomPoints);

            // The VariationCalibrationTopViewBitmapSizeRectangle area of TopViewBitmap is scaled
            // into VariationCalibrationCompassRectangle on the side view. If the two rectangles
            // differ in size, the top view is stretched or shrunk to fit.
            SideviewGraphics.DrawImage(TopViewBitmap, VariationCalibrationCompassRectangle, VariationCalibrationTopViewBitmapSizeRectangle, GraphicsUnit.Pixel);
            // Text and scale are drawn after the top view is placed, so they lie over it before
            // the side view is copied out.
            DrawTextVariationCalibrationCompass();
            DrawVariationCalibrationScale();
            DrawImageGraphics.DrawImage(SideWiewBitmap, 0, 0, SideViewBitmapRectangle, GraphicsUnit.Pixel);
            break;
        }
      }
      // The calls below run on every path, including when no branch drew anything. They are the
      // error check, the battery check, drill information for a drill bucket, and the height
      // alarm.
      CheckIfError_ThenDraw();
      CheckBatteryLevel();

      // Drill information is added only when the current bucket type is the drill type. Any other
      // bucket type skips it.
      if (updateExcavator.typeOfBucket == TypeOfBucketEnum.drill) {
        DrawDrillInfo();
      }
      if (updateExcavator.bSoundHeightAlarm) {
        // The height alarm bitmap is drawn last through DrawImageGraphics, so it sits on top of
        // everything drawn earlier in this call.
        mainMenuForm.gmc.graphBitmapMet.DrawBitmapFullScreenWithoutDistorting(DrawImageGraphics, HeightAlarmBitmap);
      }
      // The field itself is returned, so the caller and this class refer to the same Bitmap
      // object.
      return ScreenBitmap;
    }
    #endregion
  }
}
