/*
 * Builds one frame of the drill screen on the class's shared drawing surface and returns the
 * bitmap. It first refreshes the excavator values, then clears the background. It then draws three
 * stacked panels, each made of a filled rectangle, a five-line frame and a label on the left with
 * a value on the right. The rectangle field and the two text fields are reused by every panel, so
 * each panel's text must be drawn after its own rectangle assignments and before the next panel
 * overwrites them. Error and battery drawing run last, after all three panels.
 */
using System;
using System.Drawing;
using TorlaLin;
using TorlaLin.Text;
using System.Windows.Forms;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;




namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Takes no input and reads everything from class state. Each call repaints the whole
        /// surface from scratch, so nothing from the previous frame survives the Clear below.
        /// </summary>
        public Bitmap ReturnDrillBitmap()
        {
            // The two fields are passed by reference, so this call can overwrite them, together
            // with the true flag. It runs before any value is read below, so the angles and
            // distance drawn come from whatever state it leaves in updateExcavator.
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);


            // Wipes the whole surface, so the panels drawn below always start on the bucket view
            // background colour.
            DrawImageGraphics.Clear(colBucketViewBackGroundColor);

            // Only in the BlackWhiteContrast_Green mode does a second clearing step run, over the
            // background just filled. It passes the HighContrast setting through unchanged.
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green)
            {
                mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
            }

            #region FirstLevelPanel

            // Panel one's rectangle. All four values are scaled through AdjustToScreenSize; the
            // width passes true while X, Y and height pass false. The Y values of 30, 140 and 250
            // with a height of 100 leave a 10-unit gap between panels before scaling.
            DrillTextRectanle.X = SizeAndLocationClass.AdjustToScreenSize(10, false);
            DrillTextRectanle.Y = SizeAndLocationClass.AdjustToScreenSize(30, false);
            DrillTextRectanle.Width = SizeAndLocationClass.AdjustToScreenSize(620, true);
            DrillTextRectanle.Height = SizeAndLocationClass.AdjustToScreenSize(100, false);
            // The fill comes before the frame lines, so the lines are painted on top of the
            // rectangle's edges and not hidden by it.
            DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.DiggingHeightBackGroundBrush, DrillTextRectanle);
            // Five top lines with five pens, one per level. Each lies one pixel lower and one
            // pixel shorter on each side than the last. With an adjusted rectangle of X=10, Y=30,
            // W=620, the outermost line runs from (5,25) to (635,25) and the innermost from (9,29)
            // to (631,29).
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, DrillTextRectanle.X - 5, DrillTextRectanle.Y - 5, DrillTextRectanle.X + DrillTextRectanle.Width + 5, DrillTextRectanle.Y - 5);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, DrillTextRectanle.X - 4, DrillTextRectanle.Y - 4, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y - 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, DrillTextRectanle.X - 3, DrillTextRectanle.Y - 3, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y - 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, DrillTextRectanle.X - 2, DrillTextRectanle.Y - 2, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y - 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, DrillTextRectanle.X - 1, DrillTextRectanle.Y - 1, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y - 1);
            // The bottom band uses offsets of +3 down to -1 from Y+Height, not +5 to +1. The fifth
            // bottom line therefore falls one pixel inside the filled rectangle. If these offsets
            // change, the band's width and its overlap with the fill change too.
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, DrillTextRectanle.X - 5, DrillTextRectanle.Y + DrillTextRectanle.Height + 3, DrillTextRectanle.X + DrillTextRectanle.Width + 5, DrillTextRectanle.Y + DrillTextRectanle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, DrillTextRectanle.X - 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 2, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, DrillTextRectanle.X - 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 1, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, DrillTextRectanle.X - 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 0, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 0);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, DrillTextRectanle.X - 1, DrillTextRectanle.Y + DrillTextRectanle.Height - 1, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y + DrillTextRectanle.Height - 1);
            // The right band runs from X+Width+4 inward to X+Width. Each line spans one pixel less
            // vertically at both ends than the line outside it, so the corners meet the top and
            // bottom bands level by level.
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y - 5, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y - 4, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y - 3, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y - 2, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y + DrillTextRectanle.Height + 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width, DrillTextRectanle.Y - 1, DrillTextRectanle.X + DrillTextRectanle.Width, DrillTextRectanle.Y + DrillTextRectanle.Height);
            // The left band mirrors the top band's offsets, from X-5 to X-1, so the five levels
            // form nested outlines around the rectangle.
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, DrillTextRectanle.X - 5, DrillTextRectanle.Y - 5, DrillTextRectanle.X - 5, DrillTextRectanle.Y + DrillTextRectanle.Height + 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, DrillTextRectanle.X - 4, DrillTextRectanle.Y - 4, DrillTextRectanle.X - 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, DrillTextRectanle.X - 3, DrillTextRectanle.Y - 3, DrillTextRectanle.X - 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, DrillTextRectanle.X - 2, DrillTextRectanle.Y - 2, DrillTextRectanle.X - 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, DrillTextRectanle.X - 1, DrillTextRectanle.Y - 1, DrillTextRectanle.X - 1, DrillTextRectanle.Y + DrillTextRectanle.Height);
            #endregion

            // Panel one's value is the bucket angle minus the front-to-tilt-axis offset,
            // multiplied by fRadToDeg and rounded to a whole number. Math.Round sends midpoints to
            // the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4. If the product were 28.6,
            // the panel would show 29.
            dToBeStringDiggingHeight = Math.Round((updateExcavator.AS.fBucketAngle - (updateExcavator.fOffsetBetweenBucketFrontAndTiltAxis)) * fRadToDeg, 0);
            // A whole-valued number formats with no decimal part, so 29 becomes "29". Negative
            // results keep their minus sign.
            sDiggingHeight = dToBeStringDiggingHeight.ToString();
            // The unit suffix comes from the untranslated string table, so it is the same in every
            // language. The label on the left comes from the translated allTextStrings.
            sDiggingHeight += AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres;
            // Right-aligns the value by measuring the rendered string in the same font and
            // subtracting its width from the rectangle's right edge. The text ends 5 pixels inside
            // the right edge and starts 5 pixels below the top. Measuring with a different font
            // than the one drawn would shift the alignment.
            DrawImageGraphics.DrawString(sDiggingHeight, font_s40_SA, solidBrushDrawImageClass.DiggingHeightBrush, DrillTextRectanle.X + DrillTextRectanle.Width - DrawImageGraphics.MeasureString(sDiggingHeight, font_s40_SA).Width - 5, DrillTextRectanle.Y + 5);
            // The label is drawn at the left inset of 5,5. A long translated label and a wide
            // value can overlap, because neither position takes the other into account.
            DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Sensor_PitchAngle, font_s40_SA, solidBrushDrawImageClass.DiggingHeightBrush, DrillTextRectanle.X + 5, DrillTextRectanle.Y + 5);


            #region SecondLevelPanel

            // Overwrites the shared rectangle for panel two. Panel one's text has already been
            // drawn, so nothing still needs the old values. Only Y differs from panel one.
            DrillTextRectanle.X = SizeAndLocationClass.AdjustToScreenSize(10, false);
            DrillTextRectanle.Y = SizeAndLocationClass.AdjustToScreenSize(140, false);
            DrillTextRectanle.Width = SizeAndLocationClass.AdjustToScreenSize(620, true);
            DrillTextRectanle.Height = SizeAndLocationClass.AdjustToScreenSize(100, false);
            // Same fill and five-level frame as panel one, drawn with the same pens and offsets
            // around the new rectangle.
            DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.DiggingHeightBackGroundBrush, DrillTextRectanle);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, DrillTextRectanle.X - 5, DrillTextRectanle.Y - 5, DrillTextRectanle.X + DrillTextRectanle.Width + 5, DrillTextRectanle.Y - 5);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, DrillTextRectanle.X - 4, DrillTextRectanle.Y - 4, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y - 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, DrillTextRectanle.X - 3, DrillTextRectanle.Y - 3, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y - 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, DrillTextRectanle.X - 2, DrillTextRectanle.Y - 2, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y - 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, DrillTextRectanle.X - 1, DrillTextRectanle.Y - 1, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y - 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, DrillTextRectanle.X - 5, DrillTextRectanle.Y + DrillTextRectanle.Height + 3, DrillTextRectanle.X + DrillTextRectanle.Width + 5, DrillTextRectanle.Y + DrillTextRectanle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, DrillTextRectanle.X - 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 2, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, DrillTextRectanle.X - 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 1, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, DrillTextRectanle.X - 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 0, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 0);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, DrillTextRectanle.X - 1, DrillTextRectanle.Y + DrillTextRectanle.Height - 1, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y + DrillTextRectanle.Height - 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y - 5, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y - 4, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y - 3, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y - 2, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y + DrillTextRectanle.Height + 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width, DrillTextRectanle.Y - 1, DrillTextRectanle.X + DrillTextRectanle.Width, DrillTextRectanle.Y + DrillTextRectanle.Height);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, DrillTextRectanle.X - 5, DrillTextRectanle.Y - 5, DrillTextRectanle.X - 5, DrillTextRectanle.Y + DrillTextRectanle.Height + 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, DrillTextRectanle.X - 4, DrillTextRectanle.Y - 4, DrillTextRectanle.X - 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, DrillTextRectanle.X - 3, DrillTextRectanle.Y - 3, DrillTextRectanle.X - 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, DrillTextRectanle.X - 2, DrillTextRectanle.Y - 2, DrillTextRectanle.X - 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, DrillTextRectanle.X - 1, DrillTextRectanle.Y - 1, DrillTextRectanle.X - 1, DrillTextRectanle.Y + DrillTextRectanle.Height);
            #endregion

            // Panel two shows the bucket tilt angle compared to ground. Unlike panel one, no
            // offset is subtracted before scaling by fRadToDeg and rounding to whole units.
            dToBeStringDiggingHeight = Math.Round((updateExcavator.AS.fBucketTiltAngleComparedToGround) * fRadToDeg, 0);
            sDiggingHeight = dToBeStringDiggingHeight.ToString();
            sDiggingHeight += AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres;
            // Reuses the same right-alignment rule, so values of different widths on all three
            // panels share a right margin 5 pixels inside the rectangle.
            DrawImageGraphics.DrawString(sDiggingHeight, font_s40_SA, solidBrushDrawImageClass.DiggingHeightBrush, DrillTextRectanle.X + DrillTextRectanle.Width - DrawImageGraphics.MeasureString(sDiggingHeight, font_s40_SA).Width - 5, DrillTextRectanle.Y + 5);
            // The label for this panel is Sensor_RollAngle, drawn at the same left inset as the
            // other panels.
            DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Sensor_RollAngle, font_s40_SA, solidBrushDrawImageClass.DiggingHeightBrush, DrillTextRectanle.X + 5, DrillTextRectanle.Y + 5);

            #region ThirdLevelPanel
            // Panel three's rectangle, again only Y changes. Its text below depends on these
            // values, so this block must stay before the distance drawing.
            DrillTextRectanle.X = SizeAndLocationClass.AdjustToScreenSize(10, false);
            DrillTextRectanle.Y = SizeAndLocationClass.AdjustToScreenSize(250, false);
            DrillTextRectanle.Width = SizeAndLocationClass.AdjustToScreenSize(620, true);
            DrillTextRectanle.Height = SizeAndLocationClass.AdjustToScreenSize(100, false);
            DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.DiggingHeightBackGroundBrush, DrillTextRectanle);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, DrillTextRectanle.X - 5, DrillTextRectanle.Y - 5, DrillTextRectanle.X + DrillTextRectanle.Width + 5, DrillTextRectanle.Y - 5);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, DrillTextRectanle.X - 4, DrillTextRectanle.Y - 4, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y - 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, DrillTextRectanle.X - 3, DrillTextRectanle.Y - 3, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y - 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, DrillTextRectanle.X - 2, DrillTextRectanle.Y - 2, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y - 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, DrillTextRectanle.X - 1, DrillTextRectanle.Y - 1, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y - 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, DrillTextRectanle.X - 5, DrillTextRectanle.Y + DrillTextRectanle.Height + 3, DrillTextRectanle.X + DrillTextRectanle.Width + 5, DrillTextRectanle.Y + DrillTextRectanle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, DrillTextRectanle.X - 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 2, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, DrillTextRectanle.X - 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 1, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, DrillTextRectanle.X - 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 0, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 0);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, DrillTextRectanle.X - 1, DrillTextRectanle.Y + DrillTextRectanle.Height - 1, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y + DrillTextRectanle.Height - 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y - 5, DrillTextRectanle.X + DrillTextRectanle.Width + 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y - 4, DrillTextRectanle.X + DrillTextRectanle.Width + 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y - 3, DrillTextRectanle.X + DrillTextRectanle.Width + 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y - 2, DrillTextRectanle.X + DrillTextRectanle.Width + 1, DrillTextRectanle.Y + DrillTextRectanle.Height + 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, DrillTextRectanle.X + DrillTextRectanle.Width, DrillTextRectanle.Y - 1, DrillTextRectanle.X + DrillTextRectanle.Width, DrillTextRectanle.Y + DrillTextRectanle.Height);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, DrillTextRectanle.X - 5, DrillTextRectanle.Y - 5, DrillTextRectanle.X - 5, DrillTextRectanle.Y + DrillTextRectanle.Height + 4);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, DrillTextRectanle.X - 4, DrillTextRectanle.Y - 4, DrillTextRectanle.X - 4, DrillTextRectanle.Y + DrillTextRectanle.Height + 3);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, DrillTextRectanle.X - 3, DrillTextRectanle.Y - 3, DrillTextRectanle.X - 3, DrillTextRectanle.Y + DrillTextRectanle.Height + 2);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, DrillTextRectanle.X - 2, DrillTextRectanle.Y - 2, DrillTextRectanle.X - 2, DrillTextRectanle.Y + DrillTextRectanle.Height + 1);
            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, DrillTextRectanle.X - 1, DrillTextRectanle.Y - 1, DrillTextRectanle.X - 1, DrillTextRectanle.Y + DrillTextRectanle.Height);
            #endregion

            // A NaN distance would otherwise be formatted as text and shown as a number. Checking
            // first gives an empty value instead.
            if (float.IsNaN(updateExcavator.fHorisontalDistanceRefPoint))
            {
                // With an empty string, only the unit appended below is drawn, so the panel shows
                // the unit with no number beside it.
                sDiggingHeight = "";
            }
            else
            {
                // The float is turned into text first, in the current culture's format. That text
                // is then passed with 2 to ReturnStringWithRightAmountOfDesimals, which means the
                // decimal handling works on the string rather than on the number.
                sDiggingHeight = updateExcavator.fHorisontalDistanceRefPoint.ToString().ReturnStringWithRightAmountOfDesimals(2);
            }

            // The unit is appended in both branches. For a NaN distance the right-hand text is the
            // unit alone, and it is still right-aligned by its own measured width.
            sDiggingHeight += mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit;
            // Same right-aligned placement as the two angle panels, measured after the unit has
            // been appended so the whole string fits inside the 5-pixel margin.
            DrawImageGraphics.DrawString(sDiggingHeight, font_s40_SA, solidBrushDrawImageClass.DiggingHeightBrush, DrillTextRectanle.X + DrillTextRectanle.Width - DrawImageGraphics.MeasureString(sDiggingHeight, font_s40_SA).Width - 5, DrillTextRectanle.Y + 5);
            DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Length, font_s40_SA, solidBrushDrawImageClass.DiggingHeightBrush, DrillTextRectanle.X + 5, DrillTextRectanle.Y + 5);

            // Runs only after all three panels are finished, so anything it paints on the shared
            // surface lies above them.
            CheckIfError_ThenDraw();

            // Also runs after the panels and after the error step, so its drawing is the last
            // thing painted before the bitmap is returned.
            CheckBatteryLevel();

            // Returns the ScreenBitmap field itself rather than a copy. This method neither
            // creates nor disposes a bitmap.
            return ScreenBitmap;
        }
    }
}
