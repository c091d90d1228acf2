/*
 * Draws calibration and measurement overlays onto SideviewGraphics, using float and string fields
 * shared across the partial class. Both calibration methods first set the test rectangle's height
 * to 250, fill it, and frame it with five nested lines per side. One of them then writes height
 * and length figures; the other writes a compass angle. DrawTextMeasure draws no frame. It turns
 * the measure-mode floats into labelled height, length, distance, percent and angle strings and
 * draws them at fixed points. The first and last methods overwrite the same string fields, so
 * those fields hold the labelled text once a call returns, and each call rebuilds them from the
 * floats.
 */
using ZalriVia.Common;
using ZalriVia.Common.Utilities;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using System;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Draws the framed calibration box, then the height and length from the measure-mode
        /// fields, then sVariationCalibrationText on top. X, Y and Width of the test rectangle are
        /// not set here, so they must already be valid when this is called.
        /// </summary>
        private void DrawTextVariationCalibration()
        {


            // Both rectangle fields get the same height. The fill uses the integer rectangle,
            // while the frame lines and the text box use the float one. If only one of them
            // changed, the frame and the fill would no longer line up.
            TestExcavatorRectangleF.Height = 250;
            TestExcavatorRectangle.Height = 250;
            SideviewGraphics.FillRectangle(solidBrushDrawImageClass.TestExcavatorBrush, TestExcavatorRectangle);
            // Top edge: level one is outermost at Y-5 and reaches 5 pixels past each side, and
            // level five is at Y-1 and reaches 1 pixel past. For example, with X=100, Y=50 and
            // Width=200, level one runs from (95,45) to (305,45). Each part is cast to int on its
            // own, so the right end is (int)X + (int)Width rather than the truncated sum.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y - 5, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 5, (int)TestExcavatorRectangleF.Y - 5);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y - 4, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y - 4);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y - 3, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y - 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y - 2, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y - 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y - 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y - 1);

            // Bottom edge: level one is at Y+Height+3 and level five at Y+Height-1, so the bottom
            // set sits one pixel closer in than a mirror of the top. With Y=50 and Height=250, the
            // lines fall at rows 303 down to 299, and the last one lies on the filled area.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 5, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height - 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height - 1);

            // Right edge: x runs from X+Width+4 for level one down to X+Width for level five. Each
            // line spans from Y-n down to Y+Height+n-1 for its offset n. With X=100 and Width=200,
            // that gives columns 304 to 300.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y - 5, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 4);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y - 4, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y - 3, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y - 2, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width, (int)TestExcavatorRectangleF.Y - 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);


            // Left edge: x runs from X-5 to X-1, so each left line is one pixel farther out than
            // the matching right line. The vertical span matches the right edge: Y-n to
            // Y+Height+n-1.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y - 5, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 4);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y - 4, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y - 3, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y - 2, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y - 1, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);

            // Each float goes through ToString and then the shared two-decimal helper, so the
            // exact text depends on that helper and on the current culture's number format.
            sMeasureModeHeightDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasureModeHeightDiff.ToString());
            sMeasureModeLengthDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasureModeLengthDiff.ToString());
            sMeasureModeDistDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasureModeDistDiff.ToString());
            // An infinite or NaN angle shows a dash for both the angle and the percent.
            // fMeasuredPercent is not recalculated on this path, so it keeps whatever value it had
            // from an earlier call.
            if (float.IsInfinity(fMeasuredAngle) || float.IsNaN(fMeasuredAngle))
            {
                sMeasuredAngle = "-";
                sMeasuredPercent = "-";
            }
            else
            {
                sMeasuredAngle = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredAngle.ToString());
                // NaN and infinity were ruled out above, so only finite angles reach this test.
                // Angles above 70 show a dash for the percent and skip the division. Negative
                // angles, and an angle of exactly 70, go on to the calculation.
                if (fMeasuredAngle > 70)
                {
                    sMeasuredPercent = "-";
                }
                else
                {
                    // The percent is 100 times height over length, rounded to two decimals. For
                    // example, a height of 0.5 and a length of 2.0 give 25.00. The float
                    // expression is widened to double for Math.Round and cast back to float. A
                    // zero length gives infinity, or NaN when the height is also zero.
                    fMeasuredPercent = (float)Math.Round(((100 * fMeasureModeHeightDiff) / fMeasureModeLengthDiff), 2);

                    // This catches the zero-length division above, so the text shows a dash
                    // instead of "Infinity" or "NaN".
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

            // The numeric strings are replaced in place by their labelled forms, so the bare
            // two-decimal value is gone after this point. The next call rebuilds it from the
            // floats at the top of the method.
            sMeasureModeHeightDiff = mainMenuForm.allTextStrings.Digging_Height + ": " + sMeasureModeHeightDiff + sShortForMeter;
            sMeasureModeLengthDiff = mainMenuForm.allTextStrings.Digging_Length + ": " + sMeasureModeLengthDiff + sShortForMeter;

            // Height is drawn with BelowTargetExcavatorBrush and length with
            // OnTargetExcavatorBrush. Both go into layout rectangles, so GDI+ wraps and clips the
            // text to those bounds.
            SideviewGraphics.DrawString(sMeasureModeHeightDiff, font_s22_SA, solidBrushDrawImageClass.BelowTargetExcavatorBrush, RectangleHeightPosTestExcavatorMode);
            SideviewGraphics.DrawString(sMeasureModeLengthDiff, font_s22_SA, solidBrushDrawImageClass.OnTargetExcavatorBrush, RectangleLengthPosTestExcavatorMode);

            // The calibration text is drawn after the fill and the frame so that it sits on top of
            // them. It wraps within the float rectangle, which is 250 high at this point.
            SideviewGraphics.DrawString(sVariationCalibrationText, font_s22_SA, solidBrushDrawImageClass.OnTargetExcavatorBrush, TestExcavatorRectangleF);




        }
        /// <summary>
        /// Uses the same fill and five-level frame as DrawTextVariationCalibration, but shows the
        /// compass heading instead of the measurement figures. It does not touch the measure-mode
        /// string fields.
        /// </summary>
        private void DrawTextVariationCalibrationCompass()
        {


            // The same paired height update as in the other calibration method. The integer
            // rectangle drives the fill, and the float rectangle drives the frame and the text.
            TestExcavatorRectangleF.Height = 250;
            TestExcavatorRectangle.Height = 250;
            SideviewGraphics.FillRectangle(solidBrushDrawImageClass.TestExcavatorBrush, TestExcavatorRectangle);
            // The frame code below repeats the top, bottom, right and left offsets used in the
            // other calibration method. Any change to the offsets has to be made in both places to
            // keep the two boxes identical.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y - 5, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 5, (int)TestExcavatorRectangleF.Y - 5);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y - 4, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y - 4);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y - 3, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y - 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y - 2, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y - 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y - 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y - 1);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 5, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height - 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height - 1);

            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y - 5, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 4);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y - 4, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y - 3, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y - 2, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width, (int)TestExcavatorRectangleF.Y - 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);


            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y - 5, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 4);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y - 4, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y - 3, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y - 2, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y - 1, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);

            // fCompassAngle is converted from radians to degrees by multiplying by 180 and
            // dividing by π, then rounded to a whole number through the double overload of
            // Math.Round. That overload uses round-half-to-even, so 90.5 shows as 90 and 91.5 as
            // 92. For example, 1.5708 radians shows as 90. Negative radians stay negative, because
            // nothing here wraps the value into 0 to 360.
            SideviewGraphics.DrawString(mainMenuForm.allTextStrings.Sensor_CompassAngle + ": " + Math.Round((updateExcavator.AS.fCompassAngle * 180.0f) / (float)Math.PI, 0).ToString() + " " + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, font_s22_SA, solidBrushDrawImageClass.OnTargetExcavatorBrush, RectangleHeightPosTestExcavatorMode);
            // Drawn last so the calibration text sits over the fill and the frame, wrapped inside
            // the float rectangle.
            SideviewGraphics.DrawString(sVariationCalibrationText, font_s22_SA, solidBrushDrawImageClass.OnTargetExcavatorBrush, TestExcavatorRectangleF);




        }
        /// <summary>
        /// Draws five labelled measurement values at fixed points, with no fill or frame, straight
        /// from the fMeasure fields and fMeasuredAngle.
        /// </summary>
        private void DrawTextMeasure()
        {
            // The formatting and guard steps that follow repeat those in
            // DrawTextVariationCalibration. Edit both together so that the two screens show the
            // same numbers for the same input.
            sMeasureModeHeightDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasureModeHeightDiff.ToString());
            sMeasureModeLengthDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasureModeLengthDiff.ToString());
            sMeasureModeDistDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasureModeDistDiff.ToString());
            // A non-finite angle blanks both the angle and the percent. The stale fMeasuredPercent
            // is left untouched.
            if (float.IsInfinity(fMeasuredAngle) || float.IsNaN(fMeasuredAngle))
            {
                sMeasuredAngle = "-";
                sMeasuredPercent = "-";
            }
            else
            {
                sMeasuredAngle = UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredAngle.ToString());
                // Above 70 the percent is shown as a dash and not computed. Finite values of 70 or
                // below, including negative values, fall through to the division.
                if (fMeasuredAngle > 70)
                {
                    sMeasuredPercent = "-";
                }
                else
                {
                    // As in the calibration method, the result is 100·height/length rounded to two
                    // decimals. A height of -0.3 and a length of 1.5 give -20.00. A zero length is
                    // handled by the check that follows.
                    fMeasuredPercent = (float)Math.Round(((100 * fMeasureModeHeightDiff) / fMeasureModeLengthDiff), 2);

                    // Converts a division by zero into a dash rather than printing "Infinity" or
                    // "NaN".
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

            // Each value gets its localized label in front and the meter suffix after. The fields
            // now hold display text, not bare numbers.
            sMeasureModeHeightDiff = mainMenuForm.allTextStrings.Digging_Height + ": " + sMeasureModeHeightDiff + sShortForMeter;
            sMeasureModeLengthDiff = mainMenuForm.allTextStrings.Digging_Length + ": " + sMeasureModeLengthDiff + sShortForMeter;
            sMeasureModeDistDiff = mainMenuForm.allTextStrings.Digging_Distance + ": " + sMeasureModeDistDiff + sShortForMeter;

            // The percent uses a suffix from the untranslated string set, while the angle uses the
            // sShortForAngle field. A dash from the guards above is labelled the same way, for
            // example "label: -%".
            sMeasuredPercent = mainMenuForm.allTextStrings.Digging_PercentWord + ": " + sMeasuredPercent + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_Percent;
            sMeasuredAngle = mainMenuForm.allTextStrings.Digging_AngleWord + ": " + sMeasuredAngle + sShortForAngle;

            // Drawn at single points, so the text is not wrapped or clipped. Height, length and
            // distance each get a different brush, and percent and angle share
            // TargetToleranceBrush.
            SideviewGraphics.DrawString(sMeasureModeHeightDiff, font_s22_SA, solidBrushDrawImageClass.OnTargetExcavatorBrush, pHeightPosMeasureMode.X, pHeightPosMeasureMode.Y);
            SideviewGraphics.DrawString(sMeasureModeLengthDiff, font_s22_SA, solidBrushDrawImageClass.ExcavatorBrush, pLengthPosMeasureMode.X, pLengthPosMeasureMode.Y);
            SideviewGraphics.DrawString(sMeasureModeDistDiff, font_s22_SA, solidBrushDrawImageClass.BelowTargetExcavatorBrush, pDistPosMeasureMode.X, pDistPosMeasureMode.Y);
            SideviewGraphics.DrawString(sMeasuredPercent, font_s22_SA, solidBrushDrawImageClass.TargetToleranceBrush, pPercentPosMeasureMode.X, pPercentPosMeasureMode.Y);
            SideviewGraphics.DrawString(sMeasuredAngle, font_s22_SA, solidBrushDrawImageClass.TargetToleranceBrush, pAnglePosMeasureMode.X, pAnglePosMeasureMode.Y);
        }
    }
}
