/*
 * Draws two overlays for the bucket view: a graded frame around a rectangle, and a ground-gain
 * label that shows the gain as a percentage with a slope marker. DrawFrameBucketView strokes five
 * nested one-pixel lines on each side of the rectangle, each with its own pen, onto
 * DrawImageGraphics. DrawPercentGroundBucketView checks the mode and, in GPS mode, the project
 * calculation result, then hands the gain to FinishDrawGroundGain. FinishDrawGroundGain negates
 * and formats the value, lays out drawGroundRectangle for the big or small view and the tilt
 * state, fills it, adds a marker and writes the text on BucketViewGraphics. The sGroundGain,
 * drawGroundRectangle and PosRectangle fields are overwritten on every call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZalriVia.DrawingClasses.GPS_Classes;
using TorlaLin;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using Point = System.Drawing.Point;
using Image = System.Drawing.Image;
using ZalriVia.Business.Kinematics;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {

















        #region BucketView

        /// <summary>
        /// Draws twenty lines, five per side, from offset 5 (LevelOne pens) in to offset 1
        /// (LevelFive pens), so each side steps through five pens. For X=10, Y=20, Width=100, the
        /// LevelOne top line runs from (5,15) to (115,15) and the LevelFive top line from (9,19) to
        /// (111,19).
        /// </summary>
        private void DrawFrameBucketView(Rectangle recIncoming)
        {
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopGradeTopViewPen,
                recIncoming.X - 5,
                recIncoming.Y - 5,
                recIncoming.X + recIncoming.Width + 5,
                recIncoming.Y - 5
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopGradeTopViewPen,
                recIncoming.X - 4,
                recIncoming.Y - 4,
                recIncoming.X + recIncoming.Width + 4,
                recIncoming.Y - 4
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopGradeTopViewPen,
                recIncoming.X - 3,
                recIncoming.Y - 3,
                recIncoming.X + recIncoming.Width + 3,
                recIncoming.Y - 3
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopGradeTopViewPen,
                recIncoming.X - 2,
                recIncoming.Y - 2,
                recIncoming.X + recIncoming.Width + 2,
                recIncoming.Y - 2
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopGradeTopViewPen,
                recIncoming.X - 1,
                recIncoming.Y - 1,
                recIncoming.X + recIncoming.Width + 1,
                recIncoming.Y - 1
                );

            // The bottom lines sit at Y+Height+3 down to Y+Height-1, not at +5 to +1. With Y=20
            // and Height=50 they fall on rows 73, 72, 71, 70 and 69, so the innermost one lies one
            // row inside the rectangle's bottom edge.
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomGradeTopViewPen,
                recIncoming.X - 5,
                recIncoming.Y + recIncoming.Height + 3,
                recIncoming.X + recIncoming.Width + 5,
                recIncoming.Y + recIncoming.Height + 3
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomGradeTopViewPen,
                recIncoming.X - 4,
                recIncoming.Y + recIncoming.Height + 2,
                recIncoming.X + recIncoming.Width + 4,
                recIncoming.Y + recIncoming.Height + 2
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomGradeTopViewPen,
                recIncoming.X - 3,
                recIncoming.Y + recIncoming.Height + 1,
                recIncoming.X + recIncoming.Width + 3,
                recIncoming.Y + recIncoming.Height + 1
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomGradeTopViewPen,
                recIncoming.X - 2,
                recIncoming.Y + recIncoming.Height,
                recIncoming.X + recIncoming.Width + 2,
                recIncoming.Y + recIncoming.Height
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomGradeTopViewPen,
                recIncoming.X - 1,
                recIncoming.Y + recIncoming.Height - 1,
                recIncoming.X + recIncoming.Width + 1,
                recIncoming.Y + recIncoming.Height - 1
                );

            // The right lines run from column X+Width+4 (LevelOne) to X+Width (LevelFive). Each
            // one reaches one pixel less below the rectangle than it reaches above it: LevelOne
            // spans Y-5 to Y+Height+4.
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightGradeTopViewPen,
                recIncoming.X + recIncoming.Width + 4,
                recIncoming.Y - 5,
                recIncoming.X + recIncoming.Width + 4,
                recIncoming.Y + recIncoming.Height + 4
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightGradeTopViewPen,
                recIncoming.X + recIncoming.Width + 3,
                recIncoming.Y - 4,
                recIncoming.X + recIncoming.Width + 3,
                recIncoming.Y + recIncoming.Height + 3
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightGradeTopViewPen,
                recIncoming.X + recIncoming.Width + 2,
                recIncoming.Y - 3,
                recIncoming.X + recIncoming.Width + 2,
                recIncoming.Y + recIncoming.Height + 2
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightGradeTopViewPen,
                recIncoming.X + recIncoming.Width + 1,
                recIncoming.Y - 2,
                recIncoming.X + recIncoming.Width + 1,
                recIncoming.Y + recIncoming.Height + 1
                );

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightGradeTopViewPen,
                recIncoming.X + recIncoming.Width,
                recIncoming.Y - 1,
                recIncoming.X + recIncoming.Width,
                recIncoming.Y + recIncoming.Height
                );

            // The left lines use columns X-5 to X-1 and the same vertical spans as the matching
            // right lines, so left and right columns are not offset symmetrically about the
            // rectangle.
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftGradeTopViewPen,
                recIncoming.X - 5,
                recIncoming.Y - 5,
                recIncoming.X - 5,
                recIncoming.Y + recIncoming.Height + 4
                );
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftGradeTopViewPen,
                recIncoming.X - 4,
                recIncoming.Y - 4,
                recIncoming.X - 4,
                recIncoming.Y + recIncoming.Height + 3
                );
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftGradeTopViewPen,
                recIncoming.X - 3,
                recIncoming.Y - 3,
                recIncoming.X - 3,
                recIncoming.Y + recIncoming.Height + 2
                );
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftGradeTopViewPen,
                recIncoming.X - 2,
                recIncoming.Y - 2,
                recIncoming.X - 2,
                recIncoming.Y + recIncoming.Height + 1
                );
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftGradeTopViewPen,
                recIncoming.X - 1,
                recIncoming.Y - 1,
                recIncoming.X - 1,
                recIncoming.Y + recIncoming.Height
                );
        }

        /// <summary>
        /// Decides whether the ground gain is drawn at all. Outside GPS mode it always goes on to
        /// FinishDrawGroundGain. In GPS mode it is skipped when the project result says P5_BT, or
        /// both P4_BP and P5_BT, lie outside the map.
        /// </summary>
        private void DrawPercentGroundBucketView(float fGroundGain)
        {
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                if ((gpsGetInfo.ProjectCalculationResult != ProjectCalculationResultEnum.P5_BT_OutsideMap) &&
                    (gpsGetInfo.ProjectCalculationResult != ProjectCalculationResultEnum.Both_P4_BP_and_P5_BT_OutsideMap))
                {
                    fGroundGain = FinishDrawGroundGain(fGroundGain);
                }
            }
            else
            {
                fGroundGain = FinishDrawGroundGain(fGroundGain);
            }
        }
        
        /// <summary>
        /// Returns the gain unchanged, and draws nothing, when bDrawGroundGain is false; otherwise
        /// it returns the negated gain after drawing it. Layout, marker choice and text all use the
        /// negated value.
        /// </summary>
        private float FinishDrawGroundGain(float fGroundGain)
        {
            if (bDrawGroundGain)
            {
                // The sign flips before formatting and before the marker threshold tests, so an
                // input of -0.02 is shown as 2% and takes the positive-marker branch.
                fGroundGain = -fGroundGain;
                // Worked example: an input of -0.0234 becomes 0.0234, times 100 gives 2.34,
                // rounded to one decimal gives 2.3; that string goes through the decimals helper
                // with 1 as the count, and "%" is appended. Math.Round here rounds midpoints to
                // even, and Convert.ToString follows the current culture's decimal separator.
                sGroundGain = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(Math.Round((fGroundGain * 100), 1)), 1) + "%";
                // The big view sets the label's Y to a fixed scaled 450 and takes its X from
                // TargetArrowRectangle. The text is measured with SideviewGraphics there, and with
                // DrawImageGraphics in the small view.
                if (bBigBucketView)
                {
                    if (updateExcavator.bTiltActive)
                    {
                        switch (updateExcavator.tiltAngleComparedToSurfaceAngle)
                        {
                            // The label is placed 5 pixels right of the target arrow's right edge.
                            // Its width is a scaled 20 of padding plus the measured text width.
                            case UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.Smaller:
                                drawGroundRectangle.X = TargetArrowRectangle.X + TargetArrowRectangle.Width + 5;
                                drawGroundRectangle.Y = SizeAndLocationClass.AdjustToScreenSize(450, false);
                                drawGroundRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(20) + (int)Math.Round(SideviewGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0);
                                drawGroundRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30, false);
                                break;
                            case UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.InMiddle:
                                // Centres the text horizontally: half the bitmap width minus half
                                // the measured text width.
                                drawGroundRectangle.X = MathLibrary.DivideInt(BucketViewBitmap.Width, 2) - MathLibrary.DivideInt((int)Math.Round(SideviewGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0), 2);
                                drawGroundRectangle.Y = SizeAndLocationClass.AdjustToScreenSize(450, false);
                                drawGroundRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(20) + (int)Math.Round(SideviewGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0);
                                drawGroundRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30, false);
                                break;
                            case UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.Bigger:
                                // Starts from the bitmap's centre, shifts right by the arrow
                                // rectangle's right edge plus 5, then subtracts half the text
                                // width.
                                drawGroundRectangle.X = MathLibrary.DivideInt(BucketViewBitmap.Width, 2) + TargetArrowRectangle.X + TargetArrowRectangle.Width + 5 - MathLibrary.DivideInt((int)Math.Round(SideviewGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0), 2);
                                drawGroundRectangle.Y = SizeAndLocationClass.AdjustToScreenSize(450, false);
                                drawGroundRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(20) + (int)Math.Round(SideviewGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0);
                                drawGroundRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30, false);
                                break;
                            // For any other enum value drawGroundRectangle keeps the values from
                            // the previous call, and the fill below uses that stale box.
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // With tilt inactive, the big view uses the same layout as the Smaller
                        // case.
                        drawGroundRectangle.X = TargetArrowRectangle.X + TargetArrowRectangle.Width + 5;
                        drawGroundRectangle.Y = SizeAndLocationClass.AdjustToScreenSize(450, false);
                        drawGroundRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(20) + (int)Math.Round(SideviewGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0);
                        drawGroundRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30, false);
                    }
                }
                else
                {
                    // The small view anchors the box a scaled 30 above the bitmap's bottom edge
                    // and pads the width by a scaled 25 rather than 20.
                    if (updateExcavator.bTiltActive)
                    {
                        switch (updateExcavator.tiltAngleComparedToSurfaceAngle)
                        {
                            case UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.Smaller:
                                // Smaller pins the box to the bitmap's left edge.
                                drawGroundRectangle.X = 0;
                                drawGroundRectangle.Y = BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(30, false);
                                drawGroundRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(25) + (int)Math.Round(DrawImageGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0);
                                drawGroundRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30);
                                break;
                            case UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.InMiddle:
                                drawGroundRectangle.X = MathLibrary.DivideInt(BucketViewBitmap.Width, 2) - MathLibrary.DivideInt((int)Math.Round(DrawImageGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0), 2);
                                drawGroundRectangle.Y = BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(30, false);
                                drawGroundRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(25) + (int)Math.Round(DrawImageGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0);
                                drawGroundRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30);
                                break;
                            case UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.Bigger:
                                // Bigger aligns the box to the right: its X is the bitmap width
                                // minus the text width minus a scaled 22. This offset is smaller
                                // than the scaled 25 added to the width, so the box can extend
                                // past the right edge.
                                drawGroundRectangle.X = BucketViewBitmap.Width - (int)Math.Round(DrawImageGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0) - SizeAndLocationClass.AdjustToScreenSize(22);
                                drawGroundRectangle.Y = BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(30, false);
                                drawGroundRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(25) + (int)Math.Round(DrawImageGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0);
                                drawGroundRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        drawGroundRectangle.X = 0;
                        drawGroundRectangle.Y = BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(30, false);
                        drawGroundRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(25) + (int)Math.Round(DrawImageGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0);
                        drawGroundRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30);
                    }
                }
                // The background is filled first so that the marker and the text drawn after it
                // stay visible on top of it.
                BucketViewGraphics.FillRectangle(solidBrushDrawImageClass.GroundBrush, drawGroundRectangle);
                // The thresholds are fractions, so ±0.005 matches ±0.5% on the label. A gain of
                // 0.004 is written as "0.4%" but gets the flat line instead of a triangle.
                if (fGroundGain > 0.005)
                {
                    if (bBigBucketView)
                    {
                        // In the big view the marker's Y comes from the screen resolution height,
                        // not from drawGroundRectangle.Y. The vertical side is at X+20, so the
                        // triangle rises to the right.
                        PosRectangle[0] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3), mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                        PosRectangle[1] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20), mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                        PosRectangle[2] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20), mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(23));
                    }
                    else
                    {
                        PosRectangle[0] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3), BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                        PosRectangle[1] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20), BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                        PosRectangle[2] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20), BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(23));
                    }
                    // PosRectangle is a shared point array that must hold at least three points.
                    // Every call overwrites its three points before it is used here.
                    BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.DiggingHeightBrush, PosRectangle);
                }
                else if (fGroundGain < -0.005)
                {
                    if (bBigBucketView)
                    {
                        // The vertical side sits at X+3 instead of X+20, so this triangle rises to
                        // the left, mirroring the positive marker.
                        PosRectangle[0] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3), mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                        PosRectangle[1] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20), mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                        PosRectangle[2] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3), mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(23));
                    }
                    else
                    {
                        PosRectangle[0] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3), BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                        PosRectangle[1] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20), BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                        PosRectangle[2] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3), BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(23));
                    }
                    BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.DiggingHeightBrush, PosRectangle);
                }
                else
                {
                    if (bBigBucketView)
                    {
                        // For a near-zero gain a horizontal line is drawn instead of a triangle.
                        // The big view passes raw pixel offsets 3, 20 and 10, while the small view
                        // scales them through AdjustToScreenSize.
                        BucketViewGraphics.DrawLine(pensDrawImageClass.DiggingHeightBrushColorThicknessOne, drawGroundRectangle.X + 3,  mainMenuForm.ComputerScreenResolution.Height - 10, drawGroundRectangle.X + 20, mainMenuForm.ComputerScreenResolution.Height - 10);
                    }
                    else
                    {
                        BucketViewGraphics.DrawLine(pensDrawImageClass.DiggingHeightBrushColorThicknessOne, drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3),  BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(10), drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20), BucketViewBitmap.Height - SizeAndLocationClass.AdjustToScreenSize(10));
                    }
                }
                if (bBigBucketView)
                {
                    // The text starts a scaled 22 right of the box's left edge, just past the
                    // marker drawn from X+3 to X+20, and a scaled 2 below its top.
                    BucketViewGraphics.DrawString(sGroundGain, font_s16_SA, solidBrushDrawImageClass.DiggingHeightBrush, drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(22f), drawGroundRectangle.Y + (float)SizeAndLocationClass.AdjustToScreenSize(2));
                }
                else
                {
                    BucketViewGraphics.DrawString(sGroundGain, font_s16_SA, solidBrushDrawImageClass.DiggingHeightBrush, drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(22f), drawGroundRectangle.Y + SizeAndLocationClass.AdjustToScreenSize(2f));
                }
            }
            // Returns the negated gain when drawing was enabled; the value formatted into
            // sGroundGain matches this result.
            return fGroundGain;
        }

        #endregion
    }
}
