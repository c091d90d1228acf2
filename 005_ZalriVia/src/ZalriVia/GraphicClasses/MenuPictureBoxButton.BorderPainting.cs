/*
 * Paints the background of a PictureBox-based menu button as a solid fill with nested border lines
 * drawn over it, using one color and pen set when bButtonPressed is true and another when it is
 * false. Each state's background color is passed once through
 * SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings with
 * mainMenuForm.colorToSHow, written back into its own field, and guarded by a per-state flag. The
 * border is built from single lines per level and side, each level inset one pixel further, using
 * the class's per-level, per-side pen fields. Border lines are drawn only for the thickness values
 * listed in the switch.
 */
namespace ZalriVia.GraphicClasses
{
    #region Using Directives
    using System.Windows.Forms;
    using System.Drawing;
    using System.Xml.Serialization;
    
    
    
    using ChartsPlusMaps;

    #endregion

    internal partial class MenuPictureBoxButton : PictureBox
    {
        #region Methods

        /// <summary>
        /// base.OnPaintBackground is not called, so the fill below replaces the control's own
        /// background painting. Whatever the PictureBox draws afterwards, such as its image,
        /// appears over this fill and these lines.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {//This is the method that paints the actually bitmap button.... Level refers to the lines drawn on the button...
            // The pressed state picks the pressed background color and the pen fields ending in
            // PushedPen. Otherwise the else branch uses the normal color and the pen fields ending
            // in TargetArrowPen.
            if (bButtonPressed)
            {
                // The settings call feeds the field's current value back in and overwrites it.
                // Without this flag, every repaint would apply the day and night adjustment again
                // on top of the already adjusted color. In this method the flag is only ever set,
                // never cleared.
                if (!bBackColorWhenPressedSet)
                {
                    bBackColorWhenPressedSet = true;
                    // The result replaces the stored pressed color, so later paints reuse it
                    // without calling the settings class again.
                    colButtonBackColorWhenPressed = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, colButtonBackColorWhenPressed);
                }
                // sb is a brush shared by both branches. Its Color is reassigned on every paint,
                // so a color left over from the other state never carries over into this fill.
                sb.Color = colButtonBackColorWhenPressed;
                // The fill comes first so that the border lines drawn next stay on top of it.
                e.Graphics.FillRectangle(sb, ClientRectangle);

                // Every thickness value listed below falls through to the same drawing code. Any
                // enum value not listed skips the switch body, so the button shows only the fill
                // with no border.
                switch (PixelThicknessOfBorderLines)
                {
                    case enumPixelThicknessOfBorderLines.One_Pixel:
                    case enumPixelThicknessOfBorderLines.Two_Pixels:
                    case enumPixelThicknessOfBorderLines.Three_Pixels:
                    case enumPixelThicknessOfBorderLines.Four_Pixels:
                    case enumPixelThicknessOfBorderLines.Five_Pixels:
                    case enumPixelThicknessOfBorderLines.Six_Pixels:
                    case enumPixelThicknessOfBorderLines.Twelve_Pixels:

                        //Draws top line
                        e.Graphics.DrawLine(LevelOneTopPushedPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y);
                        // Each top level starts one pixel lower and one pixel further in on both
                        // ends. With ClientRectangle X=0, Y=0, Width=100, Height=40, level one
                        // runs from (0,0) to (100,0), level two from (1,1) to (99,1), and level
                        // eight from (7,7) to (93,7).
                        e.Graphics.DrawLine(LevelTwoTopPushedPen, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + 1);
                        e.Graphics.DrawLine(LevelThreeTopPushedPen, ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + 2);
                        e.Graphics.DrawLine(LevelFourTopPushedPen, ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + 3);
                        e.Graphics.DrawLine(LevelFiveTopPushedPen, ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + 4);
                        e.Graphics.DrawLine(LevelSixTopPushedPen, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + 5);
                        e.Graphics.DrawLine(LevelSevenTopPushedPen, ClientRectangle.X + 6, ClientRectangle.Y + 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + 6);
                        // The top side has eight levels, insets 0 through 7.
                        e.Graphics.DrawLine(LevelEightTopPushedPen, ClientRectangle.X + 7, ClientRectangle.Y + 7, ClientRectangle.X + ClientRectangle.Width - 7, ClientRectangle.Y + 7);

                        //Draws bottom line
                        e.Graphics.DrawLine(LevelOneBottomPushedPen, ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height);
                        // The bottom levels move up from Y+Height by the same steps. With
                        // Height=40 and Width=100, level one lies at y=40 from x=0 to 100, and
                        // level two at y=39 from x=1 to 99.
                        e.Graphics.DrawLine(LevelTwoBottomPushedPen, ClientRectangle.X + 1, ClientRectangle.Y + ClientRectangle.Height - 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + ClientRectangle.Height - 1);
                        e.Graphics.DrawLine(LevelThreeBottomPushedPen, ClientRectangle.X + 2, ClientRectangle.Y + ClientRectangle.Height - 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + ClientRectangle.Height - 2);
                        e.Graphics.DrawLine(LevelFourBottomPushedPen, ClientRectangle.X + 3, ClientRectangle.Y + ClientRectangle.Height - 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + ClientRectangle.Height - 3);
                        e.Graphics.DrawLine(LevelFiveBottomPushedPen, ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height - 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 4);
                        e.Graphics.DrawLine(LevelSixBottomPushedPen, ClientRectangle.X + 5, ClientRectangle.Y + ClientRectangle.Height - 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + ClientRectangle.Height - 5);
                        // The bottom side stops at level seven, inset 6, so it has one level fewer
                        // than the top.
                        e.Graphics.DrawLine(LevelSevenBottomPushedPen, ClientRectangle.X + 6, ClientRectangle.Y + ClientRectangle.Height - 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        //Draws right line
                        e.Graphics.DrawLine(LevelOneRightPushedPen, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height);
                        // The right levels step left from X+Width and shorten one pixel at each
                        // end. With Width=100, Height=40, level two runs from (99,1) to (99,39).
                        e.Graphics.DrawLine(LevelTwoRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + ClientRectangle.Height - 1);
                        e.Graphics.DrawLine(LevelThreeRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + ClientRectangle.Height - 2);
                        e.Graphics.DrawLine(LevelFourRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + ClientRectangle.Height - 3);
                        e.Graphics.DrawLine(LevelFiveRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 4);
                        e.Graphics.DrawLine(LevelSixRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + ClientRectangle.Height - 5);
                        // Like the bottom side, the right side has seven levels, insets 0 through
                        // 6.
                        e.Graphics.DrawLine(LevelSevenRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        //Draws left line
                        e.Graphics.DrawLine(LevelOneLeftPushedPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height);
                        // The left side is drawn last, so where its lines cross earlier ones its
                        // pens set the final pixel color. For example, (0,0) is drawn by both top
                        // and left level one, and (1,1) by both top and left level two; the left
                        // pen wins in each case.
                        e.Graphics.DrawLine(LevelTwoLeftPushedPen, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.X + 1, ClientRectangle.Y + ClientRectangle.Height - 1);
                        e.Graphics.DrawLine(LevelThreeLeftPushedPen, ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.X + 2, ClientRectangle.Y + ClientRectangle.Height - 2);
                        e.Graphics.DrawLine(LevelFourLeftPushedPen, ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.X + 3, ClientRectangle.Y + ClientRectangle.Height - 3);
                        e.Graphics.DrawLine(LevelFiveLeftPushedPen, ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height - 4);
                        e.Graphics.DrawLine(LevelSixLeftPushedPen, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.X + 5, ClientRectangle.Y + ClientRectangle.Height - 5);
                        e.Graphics.DrawLine(LevelSevenLeftPushedPen, ClientRectangle.X + 6, ClientRectangle.Y + 6, ClientRectangle.X + 6, ClientRectangle.Y + ClientRectangle.Height - 6);
                        // The left side has eight levels, matching the top, and its innermost line
                        // at inset 7 runs from (7,7) to (7,33) when Height is 40.
                        e.Graphics.DrawLine(LevelEightLeftPushedPen, ClientRectangle.X + 7, ClientRectangle.Y + 7, ClientRectangle.X + 7, ClientRectangle.Y + ClientRectangle.Height - 7);

                        // This ends the pressed border. Control then leaves the method without
                        // reaching the unpressed drawing in the else branch.
                        break;
                }
            }
            else
            {
                // This is the unpressed counterpart of the flag above. It is tracked separately,
                // so each state's color is adjusted once, at the first paint that actually uses
                // it.
                if (!bBackColorSet)
                {
                    bBackColorSet = true;
                    // The adjusted normal color overwrites colButtonBackColor, and the next line
                    // loads it into the shared brush.
                    colButtonBackColor = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, colButtonBackColor);
                }
                sb.Color = colButtonBackColor;
                // As in the pressed branch, the fill comes before the lines, so none of the border
                // is covered.
                e.Graphics.FillRectangle(sb, ClientRectangle);

                // The same seven thickness values are accepted here as in the pressed branch, and
                // any other value again draws no border.
                switch (PixelThicknessOfBorderLines)
                {
                    case enumPixelThicknessOfBorderLines.One_Pixel:
                    case enumPixelThicknessOfBorderLines.Two_Pixels:
                    case enumPixelThicknessOfBorderLines.Three_Pixels:
                    case enumPixelThicknessOfBorderLines.Four_Pixels:
                    case enumPixelThicknessOfBorderLines.Five_Pixels:
                    case enumPixelThicknessOfBorderLines.Six_Pixels:
                    case enumPixelThicknessOfBorderLines.Twelve_Pixels:

                        //Draws top line
                        e.Graphics.DrawLine(LevelOneTopTargetArrowPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y);
                        // The geometry matches the pressed top side exactly: one pixel lower and
                        // one pixel in from each end per level. Only the pen fields differ, so a
                        // button keeps the same outline shape when pressed or released.
                        e.Graphics.DrawLine(LevelTwoTopTargetArrowPen, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + 1);
                        e.Graphics.DrawLine(LevelThreeTopTargetArrowPen, ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + 2);
                        e.Graphics.DrawLine(LevelFourTopTargetArrowPen, ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + 3);
                        e.Graphics.DrawLine(LevelFiveTopTargetArrowPen, ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + 4);
                        e.Graphics.DrawLine(LevelSixTopTargetArrowPen, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + 5);
                        e.Graphics.DrawLine(LevelSevenTopTargetArrowPen, ClientRectangle.X + 6, ClientRectangle.Y + 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + 6);
                        // Level eight at inset 7 is the deepest top line, for example (7,7) to
                        // (93,7) on a 100 by 40 client area.
                        e.Graphics.DrawLine(LevelEightTopTargetArrowPen, ClientRectangle.X + 7, ClientRectangle.Y + 7, ClientRectangle.X + ClientRectangle.Width - 7, ClientRectangle.Y + 7);

                        //Draws bottom line
                        e.Graphics.DrawLine(LevelOneBottomTargetArrowPen, ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height);
                        // The bottom levels rise one pixel per level from Y+Height. Level two lies
                        // at y=39 on a 40-high client area.
                        e.Graphics.DrawLine(LevelTwoBottomTargetArrowPen, ClientRectangle.X + 1, ClientRectangle.Y + ClientRectangle.Height - 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + ClientRectangle.Height - 1);
                        e.Graphics.DrawLine(LevelThreeBottomTargetArrowPen, ClientRectangle.X + 2, ClientRectangle.Y + ClientRectangle.Height - 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + ClientRectangle.Height - 2);
                        e.Graphics.DrawLine(LevelFourBottomTargetArrowPen, ClientRectangle.X + 3, ClientRectangle.Y + ClientRectangle.Height - 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + ClientRectangle.Height - 3);
                        e.Graphics.DrawLine(LevelFiveBottomTargetArrowPen, ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height - 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 4);
                        e.Graphics.DrawLine(LevelSixBottomTargetArrowPen, ClientRectangle.X + 5, ClientRectangle.Y + ClientRectangle.Height - 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + ClientRectangle.Height - 5);
                        // The bottom side ends at inset 6, seven levels, the same count as in the
                        // pressed branch.
                        e.Graphics.DrawLine(LevelSevenBottomTargetArrowPen, ClientRectangle.X + 6, ClientRectangle.Y + ClientRectangle.Height - 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        //Draws right line
                        e.Graphics.DrawLine(LevelOneRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height);
                        // The right levels step left from X+Width. On a 100-wide area, level three
                        // is at x=98 from y=2 to y=Height-2.
                        e.Graphics.DrawLine(LevelTwoRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + ClientRectangle.Height - 1);
                        e.Graphics.DrawLine(LevelThreeRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + ClientRectangle.Height - 2);
                        e.Graphics.DrawLine(LevelFourRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + ClientRectangle.Height - 3);
                        e.Graphics.DrawLine(LevelFiveRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 4);
                        e.Graphics.DrawLine(LevelSixRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + ClientRectangle.Height - 5);
                        // The right side also ends at inset 6.
                        e.Graphics.DrawLine(LevelSevenRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        //Draws left line
                        e.Graphics.DrawLine(LevelOneLeftTargetArrowPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height);
                        // The left side is drawn last, so at each corner its pens overwrite the
                        // top and bottom lines already drawn on the same pixels.
                        e.Graphics.DrawLine(LevelTwoLeftTargetArrowPen, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.X + 1, ClientRectangle.Y + ClientRectangle.Height - 1);
                        e.Graphics.DrawLine(LevelThreeLeftTargetArrowPen, ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.X + 2, ClientRectangle.Y + ClientRectangle.Height - 2);
                        e.Graphics.DrawLine(LevelFourLeftTargetArrowPen, ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.X + 3, ClientRectangle.Y + ClientRectangle.Height - 3);
                        e.Graphics.DrawLine(LevelFiveLeftTargetArrowPen, ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height - 4);
                        e.Graphics.DrawLine(LevelSixLeftTargetArrowPen, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.X + 5, ClientRectangle.Y + ClientRectangle.Height - 5);
                        e.Graphics.DrawLine(LevelSevenLeftTargetArrowPen, ClientRectangle.X + 6, ClientRectangle.Y + 6, ClientRectangle.X + 6, ClientRectangle.Y + ClientRectangle.Height - 6);
                        // Level eight at x=X+7 is the innermost left line, matching the depth of
                        // top level eight.
                        e.Graphics.DrawLine(LevelEightLeftTargetArrowPen, ClientRectangle.X + 7, ClientRectangle.Y + 7, ClientRectangle.X + 7, ClientRectangle.Y + ClientRectangle.Height - 7);

                        // This ends the unpressed border; nothing else is painted by this method
                        // for that state.
                        break;
                }
            }
        }

        #endregion
    }
}
