/*
 * Paints the button's background: it fills the client area with one of two colours, then draws a
 * frame of nested lines one pixel apart, each drawn with its own pen. Whether the button is
 * pressed chooses the colour and the pen set: the pressed colour with the "Pushed" pens, or the
 * normal colour with the "TargetArrow" pens. Each colour is run once through
 * SetRightColourSettingsForDayAndNightClass with mainMenuForm.colorToSHow, and the result is
 * cached back into its field behind a flag. The brush sb and every pen are fields of this class,
 * so this method only assigns a colour and draws.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;


namespace TorlaLin.Controls
{
    public partial class PictureBoxButton : PictureBox
    {
        /// <summary>
        /// Windows Forms calls this before OnPaint, so anything PictureBox draws in OnPaint, such
        /// as its image, lands on top of this fill and frame. base.OnPaintBackground is not called,
        /// so the fill below is the only background painted.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

            // Receives PixelThicknessOfBorderLines once per branch, so the two parts of the range
            // test read one value instead of reading the property twice.
            enumPixelThicknessOfBorderLines tempEnumPixelThicknessOfBorderLines;


            // This flag selects the whole drawing path. The colour field, its guard flag and the
            // pen set all differ between the branches. Only the brush sb and the range test are
            // shared.
            if (bButtonPressed)
            {
                // The guard limits the day/night adjustment to the first pressed paint.
                // colButtonBackColorWhenPressed is both the input and the output of the call
                // below, so running it on every paint would feed the already adjusted colour back
                // into it each time.
                if (!bBackColorWhenPressedSet)
                {
                    // The flag is never cleared in this method. A later change to
                    // mainMenuForm.colorToSHow therefore reaches this colour only if other code
                    // resets both the flag and the field.
                    bBackColorWhenPressedSet = true;
                    // The adjusted colour replaces the stored one. From then on, every pressed
                    // paint uses this cached value without calling the settings class again.
                    colButtonBackColorWhenPressed = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, colButtonBackColorWhenPressed);

                }
                // One brush serves both states, so its Color must be set on each paint. Otherwise
                // it would keep whichever colour the previous paint left in it.
                sb.Color = colButtonBackColorWhenPressed;


                // The fill has to come first. Every border line below is drawn over it, and
                // filling afterwards would cover the frame.
                e.Graphics.FillRectangle(sb, ClientRectangle);
                // Read the property here, after the fill, so a thickness change shows on the next
                // paint without any other refresh step.
                tempEnumPixelThicknessOfBorderLines = PixelThicknessOfBorderLines;
                // No border is drawn for NoBorderlines or for any value ordered after Twelve_Pixels. This
                // test relies on the enum members being declared in increasing order of thickness.
                // Every width from one to seven pixels passes the same test, and the lines drawn
                // below are the same for each of them.
                if (tempEnumPixelThicknessOfBorderLines != enumPixelThicknessOfBorderLines.NoBorderlines &&
                    tempEnumPixelThicknessOfBorderLines <= enumPixelThicknessOfBorderLines.Twelve_Pixels)
                {
                    // Top edge, level one: a line along row Y from X to X+Width. With
                    // ClientRectangle at (0,0) and Width 100, it runs from (0,0) to (100,0).
                    e.Graphics.DrawLine(LevelOneTopPushedPen,
                                        ClientRectangle.X,
                                        ClientRectangle.Y,
                                        ClientRectangle.X + ClientRectangle.Width,
                                        ClientRectangle.Y);

                    // Each deeper level steps one pixel inward and loses one pixel at both ends.
                    // Level k, counting from zero, runs from X+k to X+Width-k on row Y+k. For
                    // Width 100 this one goes from (1,1) to (99,1).
                    e.Graphics.DrawLine(LevelTwoTopPushedPen,
                                        ClientRectangle.X + 1,
                                        ClientRectangle.Y + 1,
                                        ClientRectangle.X + ClientRectangle.Width - 1,
                                        ClientRectangle.Y + 1);
                    // Level three, from (2,2) to (98,2) in the same example. The one-pixel
                    // narrowing per level makes the top edge meet the side edges along a diagonal.
                    e.Graphics.DrawLine(LevelThreeTopPushedPen,
                                        ClientRectangle.X + 2,
                                        ClientRectangle.Y + 2,
                                        ClientRectangle.X + ClientRectangle.Width - 2,
                                        ClientRectangle.Y + 2);

                    // Offset 3: the top edge's fourth line, from (3,3) to (97,3) for Width 100.
                    e.Graphics.DrawLine(LevelFourTopPushedPen,
                                        ClientRectangle.X + 3,
                                        ClientRectangle.Y + 3,
                                        ClientRectangle.X + ClientRectangle.Width - 3,
                                        ClientRectangle.Y + 3);

                    e.Graphics.DrawLine(LevelFiveTopPushedPen,
                                       ClientRectangle.X + 4,
                                       ClientRectangle.Y + 4,
                                       ClientRectangle.X + ClientRectangle.Width - 4,
                                       ClientRectangle.Y + 4);

                    e.Graphics.DrawLine(LevelSixTopPushedPen,
                                       ClientRectangle.X + 5,
                                       ClientRectangle.Y + 5,
                                       ClientRectangle.X + ClientRectangle.Width - 5,
                                       ClientRectangle.Y + 5);

                    // Offset 6 is the deepest level that all four edges share. Beyond it, only the
                    // top and left edges have a line.
                    e.Graphics.DrawLine(LevelSevenTopPushedPen,
                                       ClientRectangle.X + 6,
                                       ClientRectangle.Y + 6,
                                       ClientRectangle.X + ClientRectangle.Width - 6,
                                       ClientRectangle.Y + 6);
                    // An eighth top line at offset 7. The bottom and right edges stop at seven
                    // levels (offsets 0 to 6), while the left edge again has eight, so the frame
                    // is one line thicker on its top and left sides.
                    e.Graphics.DrawLine(LevelEightTopPushedPen,
                                       ClientRectangle.X + 7,
                                       ClientRectangle.Y + 7,
                                       ClientRectangle.X + ClientRectangle.Width - 7,
                                       ClientRectangle.Y + 7);


                    // The bottom edge starts on row Y+Height and moves up one row per level. With
                    // Y 0 and Height 40, level one lies on row 40 from x 0 to 100.
                    e.Graphics.DrawLine(LevelOneBottomPushedPen,
                                        ClientRectangle.X,
                                        ClientRectangle.Y + ClientRectangle.Height,
                                        ClientRectangle.X + ClientRectangle.Width,
                                        ClientRectangle.Y + ClientRectangle.Height);

                    // Level two, on row 39 from x 1 to 99 for Height 40 and Width 100. The same
                    // k-pixel inset as the top edge keeps the two edges symmetric.
                    e.Graphics.DrawLine(LevelTwoBottomPushedPen,
                                        ClientRectangle.X + 1,
                                        ClientRectangle.Y + ClientRectangle.Height - 1,
                                        ClientRectangle.X + ClientRectangle.Width - 1,
                                        ClientRectangle.Y + ClientRectangle.Height - 1);
                    e.Graphics.DrawLine(LevelThreeBottomPushedPen,
                                        ClientRectangle.X + 2,
                                        ClientRectangle.Y + ClientRectangle.Height - 2,
                                        ClientRectangle.X + ClientRectangle.Width - 2,
                                        ClientRectangle.Y + ClientRectangle.Height - 2);

                    e.Graphics.DrawLine(LevelFourBottomPushedPen,
                                        ClientRectangle.X + 3,
                                        ClientRectangle.Y + ClientRectangle.Height - 3,
                                        ClientRectangle.X + ClientRectangle.Width - 3,
                                        ClientRectangle.Y + ClientRectangle.Height - 3);

                    // Offset 4, on row Height-4, and narrowed by four pixels at each end like the
                    // matching top line.
                    e.Graphics.DrawLine(LevelFiveBottomPushedPen,
                                        ClientRectangle.X + 4,
                                        ClientRectangle.Y + ClientRectangle.Height - 4,
                                        ClientRectangle.X + ClientRectangle.Width - 4,
                                        ClientRectangle.Y + ClientRectangle.Height - 4);

                    e.Graphics.DrawLine(LevelSixBottomPushedPen,
                                        ClientRectangle.X + 5,
                                        ClientRectangle.Y + ClientRectangle.Height - 5,
                                        ClientRectangle.X + ClientRectangle.Width - 5,
                                        ClientRectangle.Y + ClientRectangle.Height - 5);

                    // The last bottom line, at offset 6. There is no bottom line at offset 7 to
                    // pair with the eighth top line.
                    e.Graphics.DrawLine(LevelSevenBottomPushedPen,
                                        ClientRectangle.X + 6,
                                        ClientRectangle.Y + ClientRectangle.Height - 6,
                                        ClientRectangle.X + ClientRectangle.Width - 6,
                                        ClientRectangle.Y + ClientRectangle.Height - 6);


                    // The right edge uses vertical lines at column X+Width-k, each running from
                    // Y+k to Y+Height-k. Their ends meet the ends of top line k and bottom line k.
                    // These lines are drawn after the top and bottom lines, so the right-edge pen
                    // is the one on top where they meet.
                    e.Graphics.DrawLine(LevelOneRightPushedPen,
                                        ClientRectangle.X + ClientRectangle.Width,
                                        ClientRectangle.Y,
                                        ClientRectangle.X + ClientRectangle.Width,
                                        ClientRectangle.Y + ClientRectangle.Height);

                    // Level two, at column X+Width-1 from row Y+1 to Y+Height-1. For a 100 by 40
                    // client area, that is x 99 from y 1 to 39.
                    e.Graphics.DrawLine(LevelTwoRightPushedPen,
                                        ClientRectangle.X + ClientRectangle.Width - 1,
                                        ClientRectangle.Y + 1,
                                        ClientRectangle.X + ClientRectangle.Width - 1,
                                        ClientRectangle.Y + ClientRectangle.Height - 1);

                    e.Graphics.DrawLine(LevelThreeRightPushedPen,
                                        ClientRectangle.X + ClientRectangle.Width - 2,
                                        ClientRectangle.Y + 2,
                                        ClientRectangle.X + ClientRectangle.Width - 2,
                                        ClientRectangle.Y + ClientRectangle.Height - 2);

                    e.Graphics.DrawLine(LevelFourRightPushedPen,
                                        ClientRectangle.X + ClientRectangle.Width - 3,
                                        ClientRectangle.Y + 3,
                                        ClientRectangle.X + ClientRectangle.Width - 3,
                                        ClientRectangle.Y + ClientRectangle.Height - 3);

                    // Offset 4: column Width-4, rows 4 to Height-4, meeting the ends of the fifth
                    // top and bottom lines.
                    e.Graphics.DrawLine(LevelFiveRightPushedPen,
                                        ClientRectangle.X + ClientRectangle.Width - 4,
                                        ClientRectangle.Y + 4,
                                        ClientRectangle.X + ClientRectangle.Width - 4,
                                        ClientRectangle.Y + ClientRectangle.Height - 4);

                    e.Graphics.DrawLine(LevelSixRightPushedPen,
                                        ClientRectangle.X + ClientRectangle.Width - 5,
                                        ClientRectangle.Y + 5,
                                        ClientRectangle.X + ClientRectangle.Width - 5,
                                        ClientRectangle.Y + ClientRectangle.Height - 5);

                    // The last right-edge line, at offset 6. Like the bottom edge, the right edge
                    // has no level at offset 7.
                    e.Graphics.DrawLine(LevelSevenRightPushedPen,
                                        ClientRectangle.X + ClientRectangle.Width - 6,
                                        ClientRectangle.Y + 6,
                                        ClientRectangle.X + ClientRectangle.Width - 6,
                                        ClientRectangle.Y + ClientRectangle.Height - 6);








                    // The left edge is drawn last. Where left line k meets the start of top line k
                    // at (X+k, Y+k) and of bottom line k at (X+k, Y+Height-k), the left pen is on
                    // top. Reordering the four groups would change which colour shows at the
                    // corners.
                    e.Graphics.DrawLine(LevelOneLeftPushedPen,
                                        ClientRectangle.X,
                                        ClientRectangle.Y,
                                        ClientRectangle.X,
                                        ClientRectangle.Y + ClientRectangle.Height);

                    // Level two, at column X+1 from row Y+1 to Y+Height-1. For Height 40 that is
                    // rows 1 to 39.
                    e.Graphics.DrawLine(LevelTwoLeftPushedPen,
                                        ClientRectangle.X + 1,
                                        ClientRectangle.Y + 1,
                                        ClientRectangle.X + 1,
                                        ClientRectangle.Y + ClientRectangle.Height - 1);

                    e.Graphics.DrawLine(LevelThreeLeftPushedPen,
                                        ClientRectangle.X + 2,
                                        ClientRectangle.Y + 2,
                                        ClientRectangle.X + 2,
                                        ClientRectangle.Y + ClientRectangle.Height - 2);

                    e.Graphics.DrawLine(LevelFourLeftPushedPen,
                                        ClientRectangle.X + 3,
                                        ClientRectangle.Y + 3,
                                        ClientRectangle.X + 3,
                                        ClientRectangle.Y + ClientRectangle.Height - 3);

                    // Offset 4: column X+4, from row Y+4 to Y+Height-4.
                    e.Graphics.DrawLine(LevelFiveLeftPushedPen,
                                        ClientRectangle.X + 4,
                                        ClientRectangle.Y + 4,
                                        ClientRectangle.X + 4,
                                        ClientRectangle.Y + ClientRectangle.Height - 4);

                    e.Graphics.DrawLine(LevelSixLeftPushedPen,
                                        ClientRectangle.X + 5,
                                        ClientRectangle.Y + 5,
                                        ClientRectangle.X + 5,
                                        ClientRectangle.Y + ClientRectangle.Height - 5);

                    // Offset 6, the last left line with a matching bottom line at its lower end.
                    e.Graphics.DrawLine(LevelSevenLeftPushedPen,
                                        ClientRectangle.X + 6,
                                        ClientRectangle.Y + 6,
                                        ClientRectangle.X + 6,
                                        ClientRectangle.Y + ClientRectangle.Height - 6);

                    // The eighth left line, at column X+7 from row Y+7 to Y+Height-7 (rows 7 to 33
                    // for Height 40). It meets only the eighth top line, at (X+7, Y+7), because
                    // the bottom edge has no line at offset 7.
                    e.Graphics.DrawLine(LevelEightLeftPushedPen,
                                        ClientRectangle.X + 7,
                                        ClientRectangle.Y + 7,
                                        ClientRectangle.X + 7,
                                        ClientRectangle.Y + ClientRectangle.Height - 7);

                }
            }
            else
            {
                // The released branch follows the same caching pattern, with its own flag and
                // field. Because the two flags are separate, each colour is adjusted on the first
                // paint in its own state, and a button that is never pressed never adjusts the
                // pressed colour.
                if (!bBackColorSet)
                {
                    // Like the pressed flag, this one is not reset here, so the cached colour
                    // stays fixed after the first released paint.
                    bBackColorSet = true;
                    // The adjusted result replaces colButtonBackColor, which is also the input.
                    // Caching behind bBackColorSet keeps the adjustment from being applied twice.
                    colButtonBackColor = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, colButtonBackColor);

                }
                // The brush is reassigned here for the same reason as in the pressed branch: sb
                // still holds the pressed colour if the last paint was a pressed one.
                sb.Color = colButtonBackColor;

                // Again the fill comes before the lines, so the frame stays visible on top of the
                // background.
                e.Graphics.FillRectangle(sb, ClientRectangle);
                // The thickness is read the same way as in the pressed branch, so both states turn
                // their frames on and off together.
                tempEnumPixelThicknessOfBorderLines = PixelThicknessOfBorderLines;
                // The same range rule applies as in the pressed branch: nothing is drawn for
                // NoBorderlines or for values ordered after Twelve_Pixels.
                if (tempEnumPixelThicknessOfBorderLines != enumPixelThicknessOfBorderLines.NoBorderlines &&
                    tempEnumPixelThicknessOfBorderLines <= enumPixelThicknessOfBorderLines.Twelve_Pixels)
                {
                    #region TargetArrowLines

                    // The geometry matches the pressed frame line for line. Only the pens differ,
                    // so the difference between the pressed and released looks comes entirely from
                    // the TargetArrow pens versus the Pushed pens.
                    e.Graphics.DrawLine(LevelOneTopTargetArrowPen,
                                        ClientRectangle.X,
                                        ClientRectangle.Y,
                                        ClientRectangle.X + ClientRectangle.Width,
                                        ClientRectangle.Y);

                    // Level two, from (X+1, Y+1) to (X+Width-1, Y+1). This is the same k-pixel
                    // inset rule as the pressed top edge.
                    e.Graphics.DrawLine(LevelTwoTopTargetArrowPen,
                                        ClientRectangle.X + 1,
                                        ClientRectangle.Y + 1,
                                        ClientRectangle.X + ClientRectangle.Width - 1,
                                        ClientRectangle.Y + 1);
                    e.Graphics.DrawLine(LevelThreeTopTargetArrowPen,
                                        ClientRectangle.X + 2,
                                        ClientRectangle.Y + 2,
                                        ClientRectangle.X + ClientRectangle.Width - 2,
                                        ClientRectangle.Y + 2);

                    e.Graphics.DrawLine(LevelFourTopTargetArrowPen,
                                        ClientRectangle.X + 3,
                                        ClientRectangle.Y + 3,
                                        ClientRectangle.X + ClientRectangle.Width - 3,
                                        ClientRectangle.Y + 3);

                    // Offset 4: row Y+4, from X+4 to X+Width-4.
                    e.Graphics.DrawLine(LevelFiveTopTargetArrowPen,
                                       ClientRectangle.X + 4,
                                       ClientRectangle.Y + 4,
                                       ClientRectangle.X + ClientRectangle.Width - 4,
                                       ClientRectangle.Y + 4);

                    e.Graphics.DrawLine(LevelSixTopTargetArrowPen,
                                       ClientRectangle.X + 5,
                                       ClientRectangle.Y + 5,
                                       ClientRectangle.X + ClientRectangle.Width - 5,
                                       ClientRectangle.Y + 5);

                    e.Graphics.DrawLine(LevelSevenTopTargetArrowPen,
                                       ClientRectangle.X + 6,
                                       ClientRectangle.Y + 6,
                                       ClientRectangle.X + ClientRectangle.Width - 6,
                                       ClientRectangle.Y + 6);
                    // The eighth top line, at offset 7. As in the pressed frame, only the top and
                    // left edges reach this depth.
                    e.Graphics.DrawLine(LevelEightTopTargetArrowPen,
                                       ClientRectangle.X + 7,
                                       ClientRectangle.Y + 7,
                                       ClientRectangle.X + ClientRectangle.Width - 7,
                                       ClientRectangle.Y + 7);


                    // The bottom edge starts on row Y+Height and rises one row per level, with
                    // seven levels as in the pressed frame.
                    e.Graphics.DrawLine(LevelOneBottomTargetArrowPen,
                                        ClientRectangle.X,
                                        ClientRectangle.Y + ClientRectangle.Height,
                                        ClientRectangle.X + ClientRectangle.Width,
                                        ClientRectangle.Y + ClientRectangle.Height);

                    // Level two, on row Height-1 and inset one pixel at each end. For a 100 by 40
                    // area, that is from (1,39) to (99,39).
                    e.Graphics.DrawLine(LevelTwoBottomTargetArrowPen,
                                        ClientRectangle.X + 1,
                                        ClientRectangle.Y + ClientRectangle.Height - 1,
                                        ClientRectangle.X + ClientRectangle.Width - 1,
                                        ClientRectangle.Y + ClientRectangle.Height - 1);
                    e.Graphics.DrawLine(LevelThreeBottomTargetArrowPen,
                                        ClientRectangle.X + 2,
                                        ClientRectangle.Y + ClientRectangle.Height - 2,
                                        ClientRectangle.X + ClientRectangle.Width - 2,
                                        ClientRectangle.Y + ClientRectangle.Height - 2);

                    e.Graphics.DrawLine(LevelFourBottomTargetArrowPen,
                                        ClientRectangle.X + 3,
                                        ClientRectangle.Y + ClientRectangle.Height - 3,
                                        ClientRectangle.X + ClientRectangle.Width - 3,
                                        ClientRectangle.Y + ClientRectangle.Height - 3);

                    e.Graphics.DrawLine(LevelFiveBottomTargetArrowPen,
                                        ClientRectangle.X + 4,
                                        ClientRectangle.Y + ClientRectangle.Height - 4,
                                        ClientRectangle.X + ClientRectangle.Width - 4,
                                        ClientRectangle.Y + ClientRectangle.Height - 4);

                    e.Graphics.DrawLine(LevelSixBottomTargetArrowPen,
                                        ClientRectangle.X + 5,
                                        ClientRectangle.Y + ClientRectangle.Height - 5,
                                        ClientRectangle.X + ClientRectangle.Width - 5,
                                        ClientRectangle.Y + ClientRectangle.Height - 5);

                    // The last bottom line, at offset 6.
                    e.Graphics.DrawLine(LevelSevenBottomTargetArrowPen,
                                        ClientRectangle.X + 6,
                                        ClientRectangle.Y + ClientRectangle.Height - 6,
                                        ClientRectangle.X + ClientRectangle.Width - 6,
                                        ClientRectangle.Y + ClientRectangle.Height - 6);


                    // The right edge is drawn after the top and bottom edges, so where they meet,
                    // its TargetArrow pens are on top.
                    e.Graphics.DrawLine(LevelOneRightTargetArrowPen,
                                        ClientRectangle.X + ClientRectangle.Width,
                                        ClientRectangle.Y,
                                        ClientRectangle.X + ClientRectangle.Width,
                                        ClientRectangle.Y + ClientRectangle.Height);

                    // Level two, at column Width-1 from row 1 to Height-1.
                    e.Graphics.DrawLine(LevelTwoRightTargetArrowPen,
                                        ClientRectangle.X + ClientRectangle.Width - 1,
                                        ClientRectangle.Y + 1,
                                        ClientRectangle.X + ClientRectangle.Width - 1,
                                        ClientRectangle.Y + ClientRectangle.Height - 1);

                    e.Graphics.DrawLine(LevelThreeRightTargetArrowPen,
                                        ClientRectangle.X + ClientRectangle.Width - 2,
                                        ClientRectangle.Y + 2,
                                        ClientRectangle.X + ClientRectangle.Width - 2,
                                        ClientRectangle.Y + ClientRectangle.Height - 2);

                    e.Graphics.DrawLine(LevelFourRightTargetArrowPen,
                                        ClientRectangle.X + ClientRectangle.Width - 3,
                                        ClientRectangle.Y + 3,
                                        ClientRectangle.X + ClientRectangle.Width - 3,
                                        ClientRectangle.Y + ClientRectangle.Height - 3);

                    e.Graphics.DrawLine(LevelFiveRightTargetArrowPen,
                                        ClientRectangle.X + ClientRectangle.Width - 4,
                                        ClientRectangle.Y + 4,
                                        ClientRectangle.X + ClientRectangle.Width - 4,
                                        ClientRectangle.Y + ClientRectangle.Height - 4);

                    e.Graphics.DrawLine(LevelSixRightTargetArrowPen,
                                        ClientRectangle.X + ClientRectangle.Width - 5,
                                        ClientRectangle.Y + 5,
                                        ClientRectangle.X + ClientRectangle.Width - 5,
                                        ClientRectangle.Y + ClientRectangle.Height - 5);

                    // The last right-edge line, at offset 6, which matches the pressed frame's
                    // seven right levels.
                    e.Graphics.DrawLine(LevelSevenRightTargetArrowPen,
                                        ClientRectangle.X + ClientRectangle.Width - 6,
                                        ClientRectangle.Y + 6,
                                        ClientRectangle.X + ClientRectangle.Width - 6,
                                        ClientRectangle.Y + ClientRectangle.Height - 6);








                    // The left edge is drawn last here as well, so its pens are on top at both
                    // left corners of each level.
                    e.Graphics.DrawLine(LevelOneLeftTargetArrowPen,
                                        ClientRectangle.X,
                                        ClientRectangle.Y,
                                        ClientRectangle.X,
                                        ClientRectangle.Y + ClientRectangle.Height);

                    // Level two, at column X+1 from row Y+1 to Y+Height-1.
                    e.Graphics.DrawLine(LevelTwoLeftTargetArrowPen,
                                        ClientRectangle.X + 1,
                                        ClientRectangle.Y + 1,
                                        ClientRectangle.X + 1,
                                        ClientRectangle.Y + ClientRectangle.Height - 1);

                    e.Graphics.DrawLine(LevelThreeLeftTargetArrowPen,
                                        ClientRectangle.X + 2,
                                        ClientRectangle.Y + 2,
                                        ClientRectangle.X + 2,
                                        ClientRectangle.Y + ClientRectangle.Height - 2);

                    e.Graphics.DrawLine(LevelFourLeftTargetArrowPen,
                                        ClientRectangle.X + 3,
                                        ClientRectangle.Y + 3,
                                        ClientRectangle.X + 3,
                                        ClientRectangle.Y + ClientRectangle.Height - 3);

                    e.Graphics.DrawLine(LevelFiveLeftTargetArrowPen,
                                        ClientRectangle.X + 4,
                                        ClientRectangle.Y + 4,
                                        ClientRectangle.X + 4,
                                        ClientRectangle.Y + ClientRectangle.Height - 4);

                    // Offset 5: column X+5, from row Y+5 to Y+Height-5.
                    e.Graphics.DrawLine(LevelSixLeftTargetArrowPen,
                                        ClientRectangle.X + 5,
                                        ClientRectangle.Y + 5,
                                        ClientRectangle.X + 5,
                                        ClientRectangle.Y + ClientRectangle.Height - 5);

                    e.Graphics.DrawLine(LevelSevenLeftTargetArrowPen,
                                        ClientRectangle.X + 6,
                                        ClientRectangle.Y + 6,
                                        ClientRectangle.X + 6,
                                        ClientRectangle.Y + ClientRectangle.Height - 6);

                    // The eighth left line, at column X+7 and rows Y+7 to Y+Height-7, which closes
                    // the one-pixel-deeper top-left side of the frame.
                    e.Graphics.DrawLine(LevelEightLeftTargetArrowPen,
                                        ClientRectangle.X + 7,
                                        ClientRectangle.Y + 7,
                                        ClientRectangle.X + 7,
                                        ClientRectangle.Y + ClientRectangle.Height - 7);

                    #endregion
                }

            }





        }//OnPaintBackground
    }
}
