/*
 * Draws the target panel, which shows how far a value sits from a tolerance band, and places the
 * target bitmap inside that panel. It also fills the ground polygon in the side view, sizes the
 * side view rectangle for each mode, and renders the bucket view on request. DrawTargetArrow first
 * paints a frame with layered borders, a centre line, the two tolerance lines with their labels
 * and a marker ellipse. It then turns fBucketHeightComparedToDiggingHeight into a vertical pixel
 * position, stores it in TargetBitmapRectangle, and calls DrawTarget only when the GPS outside-map
 * check does not stop it. ReturnBucketView refreshes the excavator values before it draws.
 */
using ZalriVia.DrawingClasses.GPS_Classes;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {






        /// <summary>
        /// SetRectangles reads this value, but only in Default mode, where Normal and SideView each
        /// give a different side view rectangle.
        /// </summary>
        private TypeOfScreen typeOfScreenEnum;




        /// <summary>
        /// Pixels per unit of height inside the tolerance band; it multiplies half the tolerance
        /// and the height difference to give pixel offsets from iTargetArrowHeightMiddle.
        /// </summary>
        private float fTargetArrowMEqualsPixels;





        private float fDiggingTolerance;
        /// <summary>
        /// The side-area formulas use this as the edge of the band, while the tolerance lines and
        /// the linear branch use fDiggingTolerance / 2.
        /// </summary>
        private float fHalfOfDiggingTolerance;

        /// <summary>
        /// Selects the branch in SetRectangles.
        /// </summary>
        private Mode modeEnum;








        /// <summary>
        /// Draw order matters: the background, frame and guide lines go down first, and the target
        /// bitmap is laid over them last by DrawTarget.
        /// </summary>
        private void DrawTargetArrow()
        {
            // The extra pixel on width and height lets the fill reach column X+Width and row
            // Y+Height, so it meets the innermost border line drawn at offset 1.
            DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.TargetArrowBackGroundBrush, TargetArrowRectangle.X, TargetArrowRectangle.Y, TargetArrowRectangle.Width + 1, TargetArrowRectangle.Height + 1);

            // Five nested rings sit 5 px down to 1 px outside the rectangle, and each level has
            // its own pen. Left lines are drawn last, so their pens win at shared corner pixels.
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, TargetArrowRectangle.X - 5, TargetArrowRectangle.Y - 5, TargetArrowRectangle.X + TargetArrowRectangle.Width + 5, TargetArrowRectangle.Y - 5);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, TargetArrowRectangle.X - 4, TargetArrowRectangle.Y - 4, TargetArrowRectangle.X + TargetArrowRectangle.Width + 4, TargetArrowRectangle.Y - 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, TargetArrowRectangle.X - 3, TargetArrowRectangle.Y - 3, TargetArrowRectangle.X + TargetArrowRectangle.Width + 3, TargetArrowRectangle.Y - 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, TargetArrowRectangle.X - 2, TargetArrowRectangle.Y - 2, TargetArrowRectangle.X + TargetArrowRectangle.Width + 2, TargetArrowRectangle.Y - 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, TargetArrowRectangle.X - 1, TargetArrowRectangle.Y - 1, TargetArrowRectangle.X + TargetArrowRectangle.Width + 1, TargetArrowRectangle.Y - 1);

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, TargetArrowRectangle.X - 5, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 5, TargetArrowRectangle.X + TargetArrowRectangle.Width + 5, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 5);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, TargetArrowRectangle.X - 4, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 4, TargetArrowRectangle.X + TargetArrowRectangle.Width + 4, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, TargetArrowRectangle.X - 3, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 3, TargetArrowRectangle.X + TargetArrowRectangle.Width + 3, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, TargetArrowRectangle.X - 2, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 2, TargetArrowRectangle.X + TargetArrowRectangle.Width + 2, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, TargetArrowRectangle.X - 1, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 1, TargetArrowRectangle.X + TargetArrowRectangle.Width + 1, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 1);

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, TargetArrowRectangle.X + TargetArrowRectangle.Width + 5, TargetArrowRectangle.Y - 5, TargetArrowRectangle.X + TargetArrowRectangle.Width + 5, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 5);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, TargetArrowRectangle.X + TargetArrowRectangle.Width + 4, TargetArrowRectangle.Y - 4, TargetArrowRectangle.X + TargetArrowRectangle.Width + 4, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, TargetArrowRectangle.X + TargetArrowRectangle.Width + 3, TargetArrowRectangle.Y - 3, TargetArrowRectangle.X + TargetArrowRectangle.Width + 3, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, TargetArrowRectangle.X + TargetArrowRectangle.Width + 2, TargetArrowRectangle.Y - 2, TargetArrowRectangle.X + TargetArrowRectangle.Width + 2, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, TargetArrowRectangle.X + TargetArrowRectangle.Width + 1, TargetArrowRectangle.Y - 1, TargetArrowRectangle.X + TargetArrowRectangle.Width + 1, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 1);

            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, TargetArrowRectangle.X - 5, TargetArrowRectangle.Y - 5, TargetArrowRectangle.X - 5, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 5);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, TargetArrowRectangle.X - 4, TargetArrowRectangle.Y - 4, TargetArrowRectangle.X - 4, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, TargetArrowRectangle.X - 3, TargetArrowRectangle.Y - 3, TargetArrowRectangle.X - 3, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, TargetArrowRectangle.X - 2, TargetArrowRectangle.Y - 2, TargetArrowRectangle.X - 2, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, TargetArrowRectangle.X - 1, TargetArrowRectangle.Y - 1, TargetArrowRectangle.X - 1, TargetArrowRectangle.Y + TargetArrowRectangle.Height + 1);

            DrawImageGraphics.DrawLine(pensDrawImageClass.TargetPen, TargetArrowRectangle.X + (int)Math.Round((double)TargetArrowRectangle.Width / 2), TargetArrowRectangle.Y + 5, TargetArrowRectangle.X + (int)Math.Round((double)TargetArrowRectangle.Width / 2), iTargetArrowHeightMiddle - (int)Math.Round((double)TargetBitmap.Height / 2));
            DrawImageGraphics.DrawLine(pensDrawImageClass.TargetPen, TargetArrowRectangle.X + (int)Math.Round((double)TargetArrowRectangle.Width / 2), TargetArrowRectangle.Y + TargetArrowRectangle.Height - 5, TargetArrowRectangle.X + (int)Math.Round((double)TargetArrowRectangle.Width / 2), iTargetArrowHeightMiddle + (int)Math.Round((double)TargetBitmap.Height / 2));

            // Tolerance lines sit at the middle ∓ round(tol / 2 × scale), inset by
            // iTargetGoalDistanceFromSide on both sides; for example, tol 0.1 and scale 1000 put
            // them 50 px above and below the middle.
            DrawImageGraphics.DrawLine(pensDrawImageClass.TargetPen, TargetArrowRectangle.X + iTargetGoalDistanceFromSide, iTargetArrowHeightMiddle - (int)Math.Round(fDiggingTolerance / 2 * fTargetArrowMEqualsPixels), TargetArrowRectangle.X + TargetArrowRectangle.Width - iTargetGoalDistanceFromSide, iTargetArrowHeightMiddle - (int)Math.Round(fDiggingTolerance / 2 * fTargetArrowMEqualsPixels));
            DrawImageGraphics.DrawLine(pensDrawImageClass.TargetPen, TargetArrowRectangle.X + iTargetGoalDistanceFromSide, iTargetArrowHeightMiddle + (int)Math.Round(fDiggingTolerance / 2 * fTargetArrowMEqualsPixels), TargetArrowRectangle.X + TargetArrowRectangle.Width - iTargetGoalDistanceFromSide, iTargetArrowHeightMiddle + (int)Math.Round(fDiggingTolerance / 2 * fTargetArrowMEqualsPixels));

            // The label's top-left corner is placed at the line's y, so each "+" or "-" label
            // hangs just below its line.
            DrawImageGraphics.DrawString("+" + sHalfOfDiggingTolerance, font_s16_SA, solidBrushDrawImageClass.TargetToleranceBrush, (TargetArrowRectangle.X + iTargetTextDistanceFromSide), (iTargetArrowHeightMiddle - (int)Math.Round(fDiggingTolerance / 2 * fTargetArrowMEqualsPixels)));
            DrawImageGraphics.DrawString("-" + sHalfOfDiggingTolerance, font_s16_SA, solidBrushDrawImageClass.TargetToleranceBrush, (TargetArrowRectangle.X + iTargetTextDistanceFromSide), (iTargetArrowHeightMiddle + (int)Math.Round(fDiggingTolerance / 2 * fTargetArrowMEqualsPixels)));

            // The ellipse uses the same x (iTargetWidth) and size as the bitmap, so it marks where
            // the bitmap rests when the difference is zero.
            DrawImageGraphics.DrawEllipse(pensDrawImageClass.TargetPen, iTargetWidth, iTargetArrowHeightMiddle - (int)Math.Round((double)TargetBitmap.Height / 2), TargetBitmap.Width, TargetBitmap.Height);
            if (Math.Abs(fBucketHeightComparedToDiggingHeight) <= fDiggingTolerance)
            {
                if (Math.Abs(fBucketHeightComparedToDiggingHeight) >= 1.5f * fDiggingTolerance)
                {
                    // A positive difference pins the bitmap to the top inset (Y+5) and any other
                    // value pins it to the bottom inset; screen y grows downward, so higher values
                    // appear higher.
                    if (fBucketHeightComparedToDiggingHeight > 0f)
                    {
                        iTargetHeight = TargetArrowRectangle.Y + 5;
                    }
                    else
                    {
                        iTargetHeight = TargetArrowRectangle.Y + TargetArrowRectangle.Height - TargetBitmap.Height - 5;
                    }
                }
                else
                {
                    // Middle 200, difference 0.02, scale 1000 and bitmap height 30 give 200 − 20 −
                    // 15 = 165, the bitmap's top edge.
                    iTargetHeight = iTargetArrowHeightMiddle - (int)Math.Round(fBucketHeightComparedToDiggingHeight * fTargetArrowMEqualsPixels) - (int)Math.Round((double)TargetBitmap.Height / 2);

                    // Both clamps hold the bitmap in [Y+5, Y+Height−bitmapHeight−5], the same 5 px
                    // inset used by the pinned cases.
                    if (iTargetHeight < TargetArrowRectangle.Y + 5)
                    {
                        iTargetHeight = TargetArrowRectangle.Y + 5;
                    }
                    if (iTargetHeight > TargetArrowRectangle.Y + TargetArrowRectangle.Height - TargetBitmap.Height - 5)
                    {
                        iTargetHeight = TargetArrowRectangle.Y + TargetArrowRectangle.Height - TargetBitmap.Height - 5;
                    }
                }
            }
            else
            {
                // Above the band; the else branch covers values below −fDiggingTolerance.
                if (fBucketHeightComparedToDiggingHeight > fDiggingTolerance)
                {
                    // Past fLengthTopAreaTargetArrow beyond the band edge, the bitmap stops moving
                    // and is pinned.
                    if (Math.Abs(fBucketHeightComparedToDiggingHeight) >= fLengthTopAreaTargetArrow + fHalfOfDiggingTolerance)
                    {
                        if (fBucketHeightComparedToDiggingHeight > 0f)
                        {
                            iTargetHeight = TargetArrowRectangle.Y + 5;
                        }
                        else
                        {
                            iTargetHeight = TargetArrowRectangle.Y + TargetArrowRectangle.Height - TargetBitmap.Height - 5;
                        }
                    }
                    else
                    {
                        // The remaining distance L − (d − half) is scaled by 1/(1 + d − half), so
                        // the movement shrinks as d grows. Example: L 1, half 0.05, d 0.55 and
                        // side scale 300 give 0.5 × 0.667 × 300 ≈ 100, so with Y 0 and height 30
                        // the result is 0 + 5 − 15 + 100 = 90. Math.Round rounds halves to even,
                        // so an odd height of 31 gives 16.
                        iTargetHeight = TargetArrowRectangle.Y + 5 - (int)Math.Round((double)TargetBitmap.Height / 2, 0) + (int)Math.Round((fLengthTopAreaTargetArrow - (fBucketHeightComparedToDiggingHeight - fHalfOfDiggingTolerance)) * (1 / (1 + fBucketHeightComparedToDiggingHeight - fHalfOfDiggingTolerance)) * fMeterEqualsPixelsTargetArrowSides, 0);
                        // As d approaches L + half the offset falls to 0, which gives Y+5−h/2;
                        // this clamp lifts that back to Y+5.
                        if (iTargetHeight < TargetArrowRectangle.Y + 5)
                        {
                            iTargetHeight = TargetArrowRectangle.Y + 5;
                        }
                        if (iTargetHeight > TargetArrowRectangle.Y + TargetArrowRectangle.Height - TargetBitmap.Height - 5)
                        {
                            iTargetHeight = TargetArrowRectangle.Y + TargetArrowRectangle.Height - TargetBitmap.Height - 5;
                        }
                    }
                }
                else
                {
                    if (Math.Abs(fBucketHeightComparedToDiggingHeight) >= fLengthTopAreaTargetArrow + fHalfOfDiggingTolerance)
                    {
                        if (fBucketHeightComparedToDiggingHeight > 0f)
                        {
                            iTargetHeight = TargetArrowRectangle.Y + 5;
                        }
                        else
                        {
                            iTargetHeight = TargetArrowRectangle.Y + TargetArrowRectangle.Height - TargetBitmap.Height - 5;
                        }
                    }
                    else
                    {
                        iTargetHeight = TargetArrowRectangle.Y + TargetArrowRectangle.Height - 5 - (int)Math.Round((double)TargetBitmap.Height / 2, 0) + (int)Math.Round((-fLengthTopAreaTargetArrow - (fBucketHeightComparedToDiggingHeight + fHalfOfDiggingTolerance)) * (1 / (1 - fBucketHeightComparedToDiggingHeight - fHalfOfDiggingTolerance)) * fMeterEqualsPixelsTargetArrowSides, 0);
                        if (iTargetHeight < TargetArrowRectangle.Y + 5)
                        {
                            iTargetHeight = TargetArrowRectangle.Y + 5;
                        }
                        // Near the outer limit the formula gives about Y+Height−5−h/2, which lies
                        // below the bottom inset, so this clamp applies there.
                        if (iTargetHeight > TargetArrowRectangle.Y + TargetArrowRectangle.Height - TargetBitmap.Height - 5)
                        {
                            iTargetHeight = TargetArrowRectangle.Y + TargetArrowRectangle.Height - TargetBitmap.Height - 5;
                        }
                    }
                }
            }
            // The rectangle is updated before the GPS check, so it holds the current position even
            // when the bitmap is not drawn.
            TargetBitmapRectangle.X = iTargetWidth;
            TargetBitmapRectangle.Y = iTargetHeight;
            TargetBitmapRectangle.Width = TargetBitmap.Width;
            TargetBitmapRectangle.Height = TargetBitmap.Height;

            // In GPS mode, the two outside-map results skip only the bitmap; the frame and lines
            // above are already drawn.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) &&
                (gpsGetInfo.ProjectCalculationResult == ProjectCalculationResultEnum.P5_BT_OutsideMap ||
                gpsGetInfo.ProjectCalculationResult == ProjectCalculationResultEnum.Both_P4_BP_and_P5_BT_OutsideMap))
            {
                return;
            }
            DrawTarget();
        }
        private void DrawTarget()
        {
            // Draws the whole bitmap into TargetBitmapRectangle, so it relies on DrawTargetArrow
            // having set that rectangle first.
            DrawImageGraphics.DrawImage(TargetBitmap, TargetBitmapRectangle, 0, 0, TargetBitmap.Width, TargetBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesTargetBall);
        }
        /// <summary>
        /// Fills on SideviewGraphics, not DrawImageGraphics; an empty point array draws nothing.
        /// </summary>
        private void DrawGroundUnderMachine(Point[] DrawPoints)
        {
            if (DrawPoints.Length > 0)
            {
                SideviewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, DrawPoints);
            }
        }
        /// <summary>
        /// This sets the side view area for the current mode. The side view screen in Default mode
        /// gets the full screen width but a fixed height of 240 px.
        /// </summary>
        public void SetRectangles()
        {
            switch (modeEnum)
            {
                case Mode.Default:
                    // Screen types other than Normal and SideView reach the return after this
                    // switch and leave SideViewBitmapRectangle unchanged.
                    switch (typeOfScreenEnum)
                    {
                        case TypeOfScreen.Normal:
                            SetTooFullScreen();
                            return;
                        case TypeOfScreen.SideView:
                            SideViewBitmapRectangle.X = 0;
                            SideViewBitmapRectangle.Y = 0;
                            SideViewBitmapRectangle.Width = mainMenuForm.ComputerScreenResolution.Width;
                            SideViewBitmapRectangle.Height = 240;
                            return;
                    }
                    return;
                case Mode.ExcavateLinear:
                case Mode.ExcavateFlat:
                case Mode.ExcavateISOXYZ:
                case Mode.ExcavateISOYXZ:
                case Mode.ExcavateConstantDip:
                case Mode.ExcavateConstantSlope:
                    SetTooFullScreen();
                    return;
                default:
                    // The digging, measuring and calibration modes show the side view bitmap as
                    // SetGraphicsObjects made it for the screen type (split screen: a 240 px strip).
                    SideViewBitmapRectangle = new Rectangle(0, 0, SideWiewBitmap.Width, SideWiewBitmap.Height);
                    return;
            }
        }
        /// <summary>
        /// Places the side view at the origin and sizes it to
        /// mainMenuForm.ComputerScreenResolution, read each time this is called.
        /// </summary>
        private void SetTooFullScreen()
        {
            SideViewBitmapRectangle.X = 0;
            SideViewBitmapRectangle.Y = 0;
            SideViewBitmapRectangle.Width = mainMenuForm.ComputerScreenResolution.Width;
            SideViewBitmapRectangle.Height = mainMenuForm.ComputerScreenResolution.Height;
        }
        /// <summary>
        /// EquateExcavator fills fBucketHeightComparedToDiggingHeight and heightOfBucketEnum
        /// through ref before DrawBucketView runs, so the drawing uses fresh values. The caller
        /// receives the ScreenBitmap instance itself, not a copy.
        /// </summary>
        public Bitmap ReturnBucketView()
        {
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            DrawBucketView();
            return ScreenBitmap;
        }
    }
}
