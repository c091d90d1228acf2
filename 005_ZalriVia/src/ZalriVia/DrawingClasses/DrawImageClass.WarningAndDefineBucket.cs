/*
 * Draws the excavator screen's string-line markers, warning window and bucket-defined measuring
 * panel, aims the camera, and saves the bucket-defined digging setup. String-line points are
 * stored relative to the bucket tip and become screen positions only when they are drawn. The
 * warning window draws the machine with SideviewGraphics, then copies SideWiewBitmap onto
 * DrawImageGraphics before drawing the icon and text. The measure-mode height and length fields
 * are shared by the panel text and the stored settings. Storing clamps the length field in place,
 * so the panel drawn afterwards uses the clamped value.
 */
using TorlaLin.Enums;
using ZalriVia.GnssPositioning;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Mathematics;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Text;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Marks each side string line flagged as inside the screen with a vertical line from its
        /// point to the bucket tip's height, and writes its name beside that line. Nothing is drawn
        /// unless both the mode check and the string-line check pass. An element that lands off
        /// screen after the shift is skipped without notice.
        /// </summary>
        private void DrawLinesWithInfo()
        {
            // Only the 3D excavator mode and its demo counterpart show these lines; every other
            // GNSS mode draws nothing here.
            if (
                mainMenuForm.SelectedMode == GNSSMode.DemoExcavator3D ||
                mainMenuForm.SelectedMode == GNSSMode.Excavator3D
                )
            {
                // Both conditions must hold: the digging mode must be Land XML string lines and
                // the bShowLIneInfo2D flag must be set.
                if (
                    gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines &&
                    gpsScreenStruct.bShowLIneInfo2D
                    )
                {
                    for (int i = 0; i < getToDrawLineSide.Length; i++)
                    {
                        // bInsideScreen is the first filter; elements without it are neither
                        // shifted nor drawn.
                        if (getToDrawLineSide[i].bInsideScreen)
                        {
                            // The stored point is relative to the bucket tip, and adding
                            // pBucketTipPoint turns it into a screen position. The sum is written
                            // back into the array element, so pPoint holds the shifted value after
                            // this call. For example, a relative point of (-40, 25) with the tip
                            // at (300, 200) becomes (260, 225).
                            getToDrawLineSide[i].pPoint = MathLibrary.Add(getToDrawLineSide[i].pPoint, pBucketTipPoint);

                            // The second test uses the full screen resolution starting at (0, 0),
                            // so a point can pass bInsideScreen and still be dropped here once it
                            // has been shifted.
                            if (UsefulBoolMethods.XOnScreen(getToDrawLineSide[i].pPoint, new Rectangle(0, 0,
                                mainMenuForm.ComputerScreenResolution.Width,
                                mainMenuForm.ComputerScreenResolution.Height)))
                            {
                                // The line marked current gets the BelowTargetBucket pen and every
                                // other line gets the Two43241143 pen. Both lines are vertical,
                                // keeping the point's X and ending at the bucket tip's Y.
                                if (getToDrawLineSide[i].bCurrentLine)
                                {
                                    DrawImageGraphics.DrawLine(
                                        pensDrawImageClass.BelowTargetBucketBrushColorThicknessOne,

                                        getToDrawLineSide[i].pPoint.X,
                                        getToDrawLineSide[i].pPoint.Y,

                                        getToDrawLineSide[i].pPoint.X,
                                        pBucketTipPoint.Y);
                                }
                                else
                                {
                                    DrawImageGraphics.DrawLine(
                                        pensDrawImageClass.Two43241143ThicknessOne,

                                        getToDrawLineSide[i].pPoint.X,
                                        getToDrawLineSide[i].pPoint.Y,

                                        getToDrawLineSide[i].pPoint.X,
                                        pBucketTipPoint.Y);
                                }

                                // The name goes 3 pixels right of the vertical line and 3 pixels
                                // below the bucket tip's height, whichever pen was used. In the
                                // example above it starts at (263, 203).
                                DrawImageGraphics.DrawString(getToDrawLineSide[i].sName, font_s12_SA,
                                    solidBrushDrawImageClass.Two43241143Brush, getToDrawLineSide[i].pPoint.X + 3,
                                    pBucketTipPoint.Y + 3);
                            }
                        }
                    }
                }
            }
        }


        #region GENERALTOVIEWS
        /// <summary>
        /// Recomputes the machine geometry, aims the camera for the current view type and, unless
        /// told to skip it, asks for the ground to be redrawn. Passing true lets a caller that
        /// redraws the ground itself avoid doing it twice.
        /// </summary>
        public void ResetCameraVectors(bool skipRedrawingGround)
        {
            // This runs before the switch, so both camera setters, which read
            // VBucketPositionGPSForSettingCamera from updateExcavator, are called only after the
            // part positions have been recalculated.
            updateExcavator.CalculateVectorPositionsForAllParts();

            switch (typeOfViewEnumZalriViaGPSEnum)
            {
                case TypeOfViewEnumZalriViaGPSEnum.ThreeD:
                    SetCameraVectorsThreeD();
                    break;
                // TopView and MapView fall through to the same top-view camera. A view type not
                // listed sets no camera but still gets the recalculation above and the ground
                // redraw below.
                case TypeOfViewEnumZalriViaGPSEnum.TopView:
                case TypeOfViewEnumZalriViaGPSEnum.MapView:
                    SetCameraVectorsTopView();
                    break;
            }
            // The redraw comes after the camera call, so it runs with the camera already set for
            // this view.
            if (!skipRedrawingGround)
            {
                gpsGetInfo.ReDrawGround();
            }
        }

        /// <summary>
        /// Points the 3D camera at the bucket position held by updateExcavator. Unlike
        /// ResetCameraVectors, it starts no part recalculation and no ground redraw itself.
        /// </summary>
        public void SetCameraVectorsThreeD()
        {
            gpsGetInfo.SetCameraVectors(updateExcavator.VBucketPositionGPSForSettingCamera);
        }

        /// <summary>
        /// Top-view counterpart of SetCameraVectorsThreeD, fed the same bucket position. It also
        /// starts no recalculation or ground redraw of its own.
        /// </summary>
        public void SetCameraVectorsTopView()
        {
            gpsGetInfo.SetCameraVectorsTopView(updateExcavator.VBucketPositionGPSForSettingCamera);
        }
        #endregion GENERALTOVIEWS


        #region WARNINGWINDOW
        /// <summary>
        /// Replaces the normal screen with a side view of the machine, a warning icon and the
        /// warning text. The machine is drawn first and copied onto DrawImageGraphics, and only
        /// then are the icon and text drawn, so they sit on top of the side view.
        /// </summary>
        public void DrawWarningWindow(string sWarningIncoming)
        {
            // Clearing to the bucket-view background removes what the previous frame left, since
            // the parts below only paint their own shapes.
            SideviewGraphics.Clear(colBucketViewBackGroundColor);

            var colorToPutOnTopOfExcavator = mainMenuForm.colorToSHow;

            switch (currentExcavatorTypeEnum)
            {
                // Every machine type draws the ground first, so the whole linkage stays visible
                // where it reaches below the ground line.
                case CurrentExcavatorType.NormalExcavator:
                    DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                    // After the ground, parts are painted in a fixed order, and each later part
                    // covers the earlier ones where they overlap: arm, boom, bucket, slew wheel,
                    // body, and belt last.
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedArmArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedBoomArrays());
                    // The bucket is the only part drawn with the bucket brush and pens. The
                    // linkage and body parts share the excavator set, and the tracks use the belt
                    // set.
                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen,
                        pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen,
                        updateExcavator.ReturnUpdatedBucketArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());

                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedBodyArrays());
                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen,
                        pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen,
                        updateExcavator.ReturnUpdatedBeltArrays());
                    break;
                // Same sequence as the normal machine, with the articulated boom inserted between
                // the arm and the boom.
                case CurrentExcavatorType.ExcavatorWithArticBoom:
                    DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedArmArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedArticBoomArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedBoomArrays());
                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen,
                        pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen,
                        updateExcavator.ReturnUpdatedBucketArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedBodyArrays());
                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen,
                        pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen,
                        updateExcavator.ReturnUpdatedBeltArrays());
                    break;
                // Here the articulated arm is drawn first, before the arm, and there is no
                // articulated boom.
                case CurrentExcavatorType.ExcavatorWithArticArm:
                    DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedArticArmArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedArmArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedBoomArrays());
                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen,
                        pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen,
                        updateExcavator.ReturnUpdatedBucketArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedBodyArrays());
                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen,
                        pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen,
                        updateExcavator.ReturnUpdatedBeltArrays());

                    break;
                // Both articulated parts are drawn, each just before its base part: articulated
                // arm before arm, articulated boom before boom.
                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedArticArmArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedArmArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedArticBoomArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedBoomArrays());
                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen,
                        pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen,
                        updateExcavator.ReturnUpdatedBucketArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen,
                        updateExcavator.ReturnUpdatedBodyArrays());
                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen,
                        pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen,
                        updateExcavator.ReturnUpdatedBeltArrays());
                    break;
                // An unlisted machine type draws no ground and no parts, but the bitmap copy, icon
                // and text below still run, so the warning shows over an empty side view.
                default:
                    break;
            }

            // Copies the area of SideWiewBitmap given by SideViewBitmapRectangle to the same X and
            // Y on the target, in pixels and without scaling.
            DrawImageGraphics.DrawImage(SideWiewBitmap, SideViewBitmapRectangle.X, SideViewBitmapRectangle.Y,
                SideViewBitmapRectangle,
                GraphicsUnit.Pixel);

            // The icon box of 60, 100, 40, 40 is passed through AdjustToScreenSize with
            // NotLocation. The whole WarningBitmap, from (0, 0) to its full width and height, is
            // then scaled into the result with WarningBitmapAttributes applied.
            DrawImageGraphics.DrawImage(WarningBitmap,
                SizeAndLocationClass.AdjustToScreenSize(
                    new Rectangle(60, 100, 40, 40),
                    SizeAndLocationClass.AdjustMentType.NotLocation)

                , 0, 0, WarningBitmap.Width,
                WarningBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.WarningBitmapAttributes);

            // The text is laid out inside DiggingsettingsRectangle, so a long warning wraps within
            // that box instead of running on in one line.
            DrawImageGraphics.DrawString(sWarningIncoming, font_s30_SA,
                solidBrushDrawImageClass.DiggingWarningsBrush, DiggingsettingsRectangle);
        }
        #endregion WARNINGWINDOW


        #region BUCKETVIEW
        /// <summary>
        /// Saves the bucket-defined digging setup: the mode, the slope ratio from the measured
        /// height and length, the reference mode, the current compass heading, a zero value and
        /// three flags. It also switches topLevelDiggingModeEnum to bucket-defined. Each write
        /// first asks ReturnPath_SharedDiggingSettings or ReturnPath_BucketDefinedDigging for the
        /// path of one numbered entry.
        /// </summary>
        public void StoreBucketDefinedValues()
        {

            // C# evaluates arguments left to right, so the path call assigns
            // mainMenuForm.ex.bLengthMeasurement through its out parameter before the next
            // argument reads it. The flag passed is therefore the one returned for this entry, and
            // the same holds for each string write below.
            mainMenuForm.ex.DigSet_StoreStringValue(
                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0,
                    out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeBucketDefinedDigging);

            // Guards the division below: any length closer to zero than 0.001 becomes exactly
            // 0.001, small negative values included. Because the field itself is changed,
            // DrawTextDefineBucket also sees the clamped length afterwards.
            if (Math.Abs(fMeasureModeLengthDiff) < 0.001f)
            {
                fMeasureModeLengthDiff = 0.001f;
            }

            // Entry 7 gets 100 × height ÷ length, rounded to five decimals. With a height of 0.25
            // and a length of 5 that is 5; with the length clamped to 0.001 it is 25000.
            mainMenuForm.ex.DigSet_StoreStringValue(
                mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7,
                    out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement,
                ZalriVia_ConvertClass.ToString((float)Math.Round(100 * fMeasureModeHeightDiff / fMeasureModeLengthDiff, 5)));

            mainMenuForm.ex.DigSet_StoreStringValue(
                mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2,
                    out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeBucket);

            // The heading is read once here, so the value stored is the one at the moment of
            // saving. It is converted with ToString, not ZalriVia_ConvertClass like the values
            // around it, so its text format can differ.
            var compassAngle = mainMenuForm.serialPortSupervisor.fCompassAngle_UpdatedFromGetCompassAngle;
            mainMenuForm.ex.DigSet_StoreStringValue(
                mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8,
                    out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement, compassAngle.ToString());

            // Entry 0 of the bucket-defined settings is written as 0 every time the setup is
            // stored, whatever it held before.
            mainMenuForm.ex.DigSet_StoreStringValue(
                mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0,
                    out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement,
                ZalriVia_ConvertClass.ToString(0f));

            // None of the three flag writes passes bLengthMeasurement. Their two bool arguments
            // are fixed per entry: true and true for entry 6, false and false for entry 5.
            mainMenuForm.ex.DigSet_StoreBoolValue(
               mainMenuForm.ex.ReturnPath_BucketDefinedDigging(6,
                   out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                 true, true);

            mainMenuForm.ex.DigSet_StoreBoolValue(
               mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5,
                   out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                 false, false);

            // The in-memory mode changes here, before the last flag write, and does not depend on
            // it.
            topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.Bucketdefined;

            mainMenuForm.ex.DigSet_StoreBoolValue(
              mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13,
                  out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                true, false);
        }
        #endregion BUCKETVIEW


        #region TESTEXCAVATORCLASS
        /// <summary>
        /// Draws the define-with-bucket panel on the side view: a filled box with five stacked
        /// frame lines on each side, then the measured values as labelled text and the step
        /// instruction inside the box. A NaN or infinite angle, an angle above 70, or a zero length
        /// turns the percent into a dash instead of a number.
        /// </summary>
        private void DrawTextDefineBucket()
        {
            // The fill comes first, so the frame lines and text are drawn over it.
            SideviewGraphics.FillRectangle(solidBrushDrawImageClass.TestExcavatorBrush, TestExcavatorRectangle);

            // The top edge gets five lines, 5, 4, 3, 2 and 1 pixels above the box, drawn with the
            // Level One to Level Five top pens in that order. Each line reaches as far past the
            // left and right edges as it sits above the box. Each float is cast to int separately,
            // so with X 10.7 and Width 100.6 the right end of the first line is 10 + 100 + 5 =
            // 115.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 5,
                (int)TestExcavatorRectangleF.Y - 5,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 5,
                (int)TestExcavatorRectangleF.Y - 5);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen,
               (int)TestExcavatorRectangleF.X - 4,
               (int)TestExcavatorRectangleF.Y - 4,
               (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4,
               (int)TestExcavatorRectangleF.Y - 4);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 3,
                (int)TestExcavatorRectangleF.Y - 3,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3,
                (int)TestExcavatorRectangleF.Y - 3);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 2,
                (int)TestExcavatorRectangleF.Y - 2,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2,
                (int)TestExcavatorRectangleF.Y - 2);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 1,
                (int)TestExcavatorRectangleF.Y - 1,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1,
                (int)TestExcavatorRectangleF.Y - 1);

            // The bottom lines sit one pixel closer than the top ones, from 3 pixels below the box
            // edge for Level One to 1 pixel inside it for Level Five. Their horizontal reach still
            // runs from 5 down to 1 pixels.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 5,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 5,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 4,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen,
               (int)TestExcavatorRectangleF.X - 3,
               (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1,
               (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3,
               (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen,
               (int)TestExcavatorRectangleF.X - 2,
               (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height,
               (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2,
               (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);


            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen,
               (int)TestExcavatorRectangleF.X - 1,
               (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height - 1,
               (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1,
               (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height - 1);

            // The right side uses vertical lines from 4 pixels outside the right edge in to the
            // edge itself. Each starts at the height of the matching top line and ends one pixel
            // below the matching bottom line.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4,
                (int)TestExcavatorRectangleF.Y - 5,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 4);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3,
                (int)TestExcavatorRectangleF.Y - 4,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2,
                (int)TestExcavatorRectangleF.Y - 3,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1,
                (int)TestExcavatorRectangleF.Y - 2,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width,
                (int)TestExcavatorRectangleF.Y - 1,
                (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);

            // The left lines sit 5 to 1 pixels outside the left edge, the same offsets as the top
            // lines, and span the same heights as the right lines.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 5,
                (int)TestExcavatorRectangleF.Y - 5,
                (int)TestExcavatorRectangleF.X - 5,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 4);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 4,
                (int)TestExcavatorRectangleF.Y - 4,
                (int)TestExcavatorRectangleF.X - 4,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 3,
                (int)TestExcavatorRectangleF.Y - 3,
                (int)TestExcavatorRectangleF.X - 3,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 2,
                (int)TestExcavatorRectangleF.Y - 2,
                (int)TestExcavatorRectangleF.X - 2,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen,
                (int)TestExcavatorRectangleF.X - 1,
                (int)TestExcavatorRectangleF.Y - 1,
                (int)TestExcavatorRectangleF.X - 1,
                (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);


            // Each value is turned into text with its default ToString and then cut to two
            // decimals by ReturnStringWithTwoDecimals; labels and units are added further down.
            sMeasureModeHeightDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasureModeHeightDiff.ToString());
            sMeasureModeLengthDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasureModeLengthDiff.ToString());
            sMeasureModeDistDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasureModeDistDiff.ToString());

            // A NaN or infinite angle shows a dash for both the angle and the percent, and the
            // percent is then not recalculated.
            if (float.IsInfinity(fMeasuredAngle) || float.IsNaN(fMeasuredAngle))
            {
                sMeasuredAngle = "-";
                sMeasuredPercent = "-";
            }
            else
            {
                sMeasuredAngle = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredAngle.ToString());

                // Above 70 the percent is shown as a dash, while the angle itself is still
                // printed.
                if (fMeasuredAngle > 70)
                {
                    sMeasuredPercent = "-";
                }
                else
                {
                    // The percent is 100 × height ÷ length, rounded to two decimals, so a height
                    // of 0.5 over a length of 2 gives 25. It is kept in fMeasuredPercent, which
                    // keeps its last value whenever a branch above skips this line.
                    fMeasuredPercent = (float)Math.Round(100 * fMeasureModeHeightDiff / fMeasureModeLengthDiff, 2);

                    // A zero length gives infinity, or NaN when the height is zero too; both show
                    // as a dash.
                    if (float.IsInfinity(fMeasuredPercent) || float.IsNaN(fMeasuredPercent))
                    {
                        sMeasuredPercent = "-";
                    }
                    else
                    {
                        sMeasuredPercent = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredPercent.ToString());
                    }
                }
            }

            // Labels come from the translated strings in allTextStrings and units from
            // sShortForMeter and sShortForAngle; only the percent sign comes from the untranslated
            // strings.
            sMeasureModeHeightDiff =
                mainMenuForm.allTextStrings.Digging_Height + ": " + sMeasureModeHeightDiff + sShortForMeter;

            sMeasureModeLengthDiff = mainMenuForm.allTextStrings.Digging_Length + ": " + sMeasureModeLengthDiff +
                                     sShortForMeter;

            sMeasureModeDistDiff = mainMenuForm.allTextStrings.Digging_Distance + ": " + sMeasureModeDistDiff +
                                   sShortForMeter;

            sMeasuredPercent = mainMenuForm.allTextStrings.Digging_PercentWord + ": " + sMeasuredPercent +
                               AllTextStrings_NotNeedingTranslation.Digging_Percent;

            sMeasuredAngle = mainMenuForm.allTextStrings.Digging_AngleWord + ": " + sMeasuredAngle + sShortForAngle;

            // Height uses the below-target brush, length and the instruction the on-target brush,
            // and percent and angle the tolerance brush. Each string has its own fixed rectangle.
            SideviewGraphics.DrawString(sMeasureModeHeightDiff, font_s22_SA,
                solidBrushDrawImageClass.BelowTargetExcavatorBrush, RectangleHeightPosTestExcavatorMode);

            SideviewGraphics.DrawString(sMeasureModeLengthDiff, font_s22_SA,
                solidBrushDrawImageClass.OnTargetExcavatorBrush, RectangleLengthPosTestExcavatorMode);

            SideviewGraphics.DrawString(sMeasuredPercent, font_s22_SA, solidBrushDrawImageClass.TargetToleranceBrush,
                RectanglePercentPosTestExcavatorMode);

            SideviewGraphics.DrawString(sMeasuredAngle, font_s22_SA, solidBrushDrawImageClass.TargetToleranceBrush,
                RectangleAnglePosTestExcavatorMode);

            // The instruction is laid out in TestExcavatorRectangleF, the same box filled at the
            // start, so it wraps inside the framed area.
            SideviewGraphics.DrawString(sDefineWithBucketStringSecondStep, font_s22_SA,
                solidBrushDrawImageClass.OnTargetExcavatorBrush, TestExcavatorRectangleF);
        }
        #endregion TESTEXCAVATORCLASS
    }
}
