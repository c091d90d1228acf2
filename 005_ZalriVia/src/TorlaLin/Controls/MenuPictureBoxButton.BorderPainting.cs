/*
 * Paints the button's background as a solid fill framed by nested border lines, each inset one
 * pixel further than the one before. bButtonPressed picks between two pen sets, the Pushed pens
 * and the TargetArrow pens, while the line layout is the same in both. Each state keeps its own
 * back colour. That colour is run once through ReturnColorAfterSettings with
 * mainMenuForm.colorToSHow, cached behind its own flag, and then loaded into the shared brush sb
 * before the fill. The border is drawn only for the thickness values listed in the switch, and
 * every listed value draws the same frame.
 */
using System.Drawing;
using TorlaLin.Forms;

namespace TorlaLin.Controls
{
    public partial class MenuPictureBoxButton : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Replaces the PictureBox background step rather than extending it: base.OnPaintBackground
        /// is never called, so the full-client fill below is the only background the control gets.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            // The two branches differ only in back colour, colour flag and pen set; the
            // coordinates are identical, so a change to one frame's layout has to be copied into
            // the other to keep pressed and released buttons the same shape.
            if (this.bButtonPressed == true)
            {
                // The pressed colour is adjusted lazily, on the first paint that finds the button
                // pressed, and reused after that.
                if (this.bBackColorWhenPressedSet == false)
                {
                    // The flag is raised before the adjustment runs, so if
                    // ReturnColorAfterSettings throws, later paints skip the adjustment and use
                    // the unadjusted stored colour.
                    this.bBackColorWhenPressedSet = true;

                    // The stored colour is both the input and the target of this call, so the flag
                    // is what stops later paints from adjusting an already adjusted colour. The
                    // result reflects colorToSHow as it was at that first pressed paint.
                    this.colButtonBackColorWhenPressed = DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, colButtonBackColorWhenPressed);
                }

                // sb is shared with the released branch, so its colour has to be reset on every
                // paint; otherwise it would keep whichever state's colour was painted last.
                this.sb.Color = this.colButtonBackColorWhenPressed;

                // The fill covers the whole client rectangle first, so the border lines below are
                // drawn on top of it.
                e.Graphics.FillRectangle(this.sb, this.ClientRectangle);

                // With no default case, a thickness value outside the listed cases leaves the fill
                // with no border at all.
                switch (this.PixelThicknessOfBorderLines)
                {
                    case enumPixelThicknessOfBorderLines.One_Pixel:
                    case enumPixelThicknessOfBorderLines.Two_Pixels:
                    case enumPixelThicknessOfBorderLines.Three_Pixels:
                    case enumPixelThicknessOfBorderLines.Four_Pixels:
                    case enumPixelThicknessOfBorderLines.Five_Pixels:
                    case enumPixelThicknessOfBorderLines.Six_Pixels:
                    case enumPixelThicknessOfBorderLines.Twelve_Pixels:

                        // Top edge: the line at offset i (0 to 7) runs along row Y+i from X+i to
                        // X+Width-i. For a 100x40 client at the origin, level one spans
                        // (0,0)-(100,0), level three spans (2,2)-(98,2) and level eight spans
                        // (7,7)-(93,7).
                        e.Graphics.DrawLine(LevelOneTopPushedPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y);

                        e.Graphics.DrawLine(LevelTwoTopPushedPen, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + 1);

                        e.Graphics.DrawLine(LevelThreeTopPushedPen, ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + 2);

                        e.Graphics.DrawLine(LevelFourTopPushedPen, ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + 3);

                        e.Graphics.DrawLine(LevelFiveTopPushedPen, ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + 4);
                        
                        e.Graphics.DrawLine(LevelSixTopPushedPen, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + 5);
                        
                        e.Graphics.DrawLine(LevelSevenTopPushedPen, ClientRectangle.X + 6, ClientRectangle.Y + 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + 6);
                        
                        e.Graphics.DrawLine(LevelEightTopPushedPen, ClientRectangle.X + 7, ClientRectangle.Y + 7, ClientRectangle.X + ClientRectangle.Width - 7, ClientRectangle.Y + 7);

                        // Bottom edge: the line at offset i runs along row Y+Height-i from X+i to
                        // X+Width-i. For 100x40, level one lies on y=40 and level three spans
                        // (2,38)-(98,38). Only seven levels are drawn here, against eight on the
                        // top.
                        e.Graphics.DrawLine(LevelOneBottomPushedPen, ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height);
                        
                        e.Graphics.DrawLine(LevelTwoBottomPushedPen, ClientRectangle.X + 1, ClientRectangle.Y + ClientRectangle.Height - 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + ClientRectangle.Height - 1);
                        
                        e.Graphics.DrawLine(LevelThreeBottomPushedPen, ClientRectangle.X + 2, ClientRectangle.Y + ClientRectangle.Height - 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + ClientRectangle.Height - 2);

                        e.Graphics.DrawLine(LevelFourBottomPushedPen, ClientRectangle.X + 3, ClientRectangle.Y + ClientRectangle.Height - 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + ClientRectangle.Height - 3);

                        e.Graphics.DrawLine(LevelFiveBottomPushedPen, ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height - 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 4);

                        e.Graphics.DrawLine(LevelSixBottomPushedPen, ClientRectangle.X + 5, ClientRectangle.Y + ClientRectangle.Height - 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + ClientRectangle.Height - 5);

                        e.Graphics.DrawLine(LevelSevenBottomPushedPen, ClientRectangle.X + 6, ClientRectangle.Y + ClientRectangle.Height - 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        // Right edge: the line at offset i runs down column X+Width-i from Y+i to
                        // Y+Height-i. It is drawn after the top and bottom lines, so it paints
                        // over their shared end pixels, e.g. (99,1) and (99,39) for level two at
                        // 100x40.
                        e.Graphics.DrawLine(LevelOneRightPushedPen, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height);

                        e.Graphics.DrawLine(LevelTwoRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + ClientRectangle.Height - 1);

                        e.Graphics.DrawLine(LevelThreeRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + ClientRectangle.Height - 2);

                        e.Graphics.DrawLine(LevelFourRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + ClientRectangle.Height - 3);

                        e.Graphics.DrawLine(LevelFiveRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 4);

                        e.Graphics.DrawLine(LevelSixRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + ClientRectangle.Height - 5);

                        e.Graphics.DrawLine(LevelSevenRightPushedPen, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        // Left edge: eight levels like the top, down column X+i from Y+i to
                        // Y+Height-i. Drawn last, each level overwrites the top line's starting
                        // pixel (i,i), so the left pens set the colour of the top-left corner
                        // diagonal.
                        e.Graphics.DrawLine(LevelOneLeftPushedPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height);

                        e.Graphics.DrawLine(LevelTwoLeftPushedPen, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.X + 1, ClientRectangle.Y + ClientRectangle.Height -1);

                        e.Graphics.DrawLine(LevelThreeLeftPushedPen, ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.X + 2, ClientRectangle.Y + ClientRectangle.Height - 2);

                        e.Graphics.DrawLine(LevelFourLeftPushedPen, ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.X + 3, ClientRectangle.Y + ClientRectangle.Height - 3);

                        e.Graphics.DrawLine(LevelFiveLeftPushedPen, ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height - 4);

                        e.Graphics.DrawLine(LevelSixLeftPushedPen, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.X + 5, ClientRectangle.Y + ClientRectangle.Height - 5);

                        e.Graphics.DrawLine(LevelSevenLeftPushedPen, ClientRectangle.X + 6, ClientRectangle.Y + 6, ClientRectangle.X + 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        // The level eight pen is used on the top and left only, giving those two
                        // sides one more inset line than the bottom and right.
                        e.Graphics.DrawLine(LevelEightLeftPushedPen, ClientRectangle.X + 7, ClientRectangle.Y + 7, ClientRectangle.X + 7, ClientRectangle.Y + ClientRectangle.Height - 7);

                        // All the listed thickness values end here after drawing the same frame;
                        // none of them changes the number or spacing of the lines.
                        break;
                }

            }
            else
            {
                // The released state follows the same lazy pattern with its own flag and colour,
                // so the pressed and released colours are each adjusted on the first paint in that
                // state, independently of each other.
                if (this.bBackColorSet == false)
                {
                    this.bBackColorSet = true;

                    // As in the pressed branch, the cached colour feeds its own adjustment, and
                    // the flag above keeps the adjustment from being applied again on later
                    // paints.
                    this.colButtonBackColor = DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, colButtonBackColor);
                }

                // This recolours the shared brush for the released state, undoing whatever colour
                // the pressed branch left in it.
                this.sb.Color = this.colButtonBackColor;

                // The fill again spans the whole client rectangle beneath the frame drawn next.
                e.Graphics.FillRectangle(this.sb, this.ClientRectangle);

                // As above, a thickness value not listed here gives a filled button with no
                // border.
                switch (this.PixelThicknessOfBorderLines)
                {
                    case enumPixelThicknessOfBorderLines.One_Pixel:
                    case enumPixelThicknessOfBorderLines.Two_Pixels:
                    case enumPixelThicknessOfBorderLines.Three_Pixels:
                    case enumPixelThicknessOfBorderLines.Four_Pixels:
                    case enumPixelThicknessOfBorderLines.Five_Pixels:
                    case enumPixelThicknessOfBorderLines.Six_Pixels:
                    case enumPixelThicknessOfBorderLines.Twelve_Pixels:

                        // Same top-edge geometry as the pressed frame (row Y+i, from X+i to
                        // X+Width-i), drawn with the TargetArrow pens. For a given size both
                        // states cover the same pixels and differ only in the pens used.
                        e.Graphics.DrawLine(LevelOneTopTargetArrowPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y);

                        e.Graphics.DrawLine(LevelTwoTopTargetArrowPen, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + 1);

                        e.Graphics.DrawLine(LevelThreeTopTargetArrowPen, ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + 2);

                        e.Graphics.DrawLine(LevelFourTopTargetArrowPen, ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + 3);

                        e.Graphics.DrawLine(LevelFiveTopTargetArrowPen, ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + 4);

                        e.Graphics.DrawLine(LevelSixTopTargetArrowPen, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + 5);

                        e.Graphics.DrawLine(LevelSevenTopTargetArrowPen, ClientRectangle.X + 6, ClientRectangle.Y + 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + 6);

                        e.Graphics.DrawLine(LevelEightTopTargetArrowPen, ClientRectangle.X + 7, ClientRectangle.Y + 7, ClientRectangle.X + ClientRectangle.Width - 7, ClientRectangle.Y + 7);

                        // Bottom edge: seven levels on rows Y+Height-i, matching the pressed
                        // layout line for line.
                        e.Graphics.DrawLine(LevelOneBottomTargetArrowPen, ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height);

                        e.Graphics.DrawLine(LevelTwoBottomTargetArrowPen, ClientRectangle.X + 1, ClientRectangle.Y + ClientRectangle.Height - 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + ClientRectangle.Height - 1);

                        e.Graphics.DrawLine(LevelThreeBottomTargetArrowPen, ClientRectangle.X + 2, ClientRectangle.Y + ClientRectangle.Height - 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + ClientRectangle.Height - 2);

                        e.Graphics.DrawLine(LevelFourBottomTargetArrowPen, ClientRectangle.X + 3, ClientRectangle.Y + ClientRectangle.Height - 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + ClientRectangle.Height - 3);

                        e.Graphics.DrawLine(LevelFiveBottomTargetArrowPen, ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height - 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 4);

                        e.Graphics.DrawLine(LevelSixBottomTargetArrowPen, ClientRectangle.X + 5, ClientRectangle.Y + ClientRectangle.Height - 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + ClientRectangle.Height - 5);

                        e.Graphics.DrawLine(LevelSevenBottomTargetArrowPen, ClientRectangle.X + 6, ClientRectangle.Y + ClientRectangle.Height - 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        // Right edge: drawn after the horizontal lines, so at shared end pixels
                        // its pens show on the right-hand corners.
                        e.Graphics.DrawLine(LevelOneRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y, ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height);

                        e.Graphics.DrawLine(LevelTwoRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + 1, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + ClientRectangle.Height - 1);

                        e.Graphics.DrawLine(LevelThreeRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + 2, ClientRectangle.X + ClientRectangle.Width - 2, ClientRectangle.Y + ClientRectangle.Height - 2);

                        e.Graphics.DrawLine(LevelFourRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + 3, ClientRectangle.X + ClientRectangle.Width - 3, ClientRectangle.Y + ClientRectangle.Height - 3);

                        e.Graphics.DrawLine(LevelFiveRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + 4, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 4);

                        e.Graphics.DrawLine(LevelSixRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + 5, ClientRectangle.X + ClientRectangle.Width - 5, ClientRectangle.Y + ClientRectangle.Height - 5);

                        e.Graphics.DrawLine(LevelSevenRightTargetArrowPen, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + 6, ClientRectangle.X + ClientRectangle.Width - 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        // Left edge: drawn last with eight levels, so its pens set the top-left
                        // and bottom-left corner pixels, the same as in the pressed branch.
                        e.Graphics.DrawLine(LevelOneLeftTargetArrowPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height);

                        e.Graphics.DrawLine(LevelTwoLeftTargetArrowPen, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.X + 1, ClientRectangle.Y + ClientRectangle.Height - 1);

                        e.Graphics.DrawLine(LevelThreeLeftTargetArrowPen, ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.X + 2, ClientRectangle.Y + ClientRectangle.Height - 2);

                        e.Graphics.DrawLine(LevelFourLeftTargetArrowPen, ClientRectangle.X + 3, ClientRectangle.Y + 3, ClientRectangle.X + 3, ClientRectangle.Y + ClientRectangle.Height - 3);

                        e.Graphics.DrawLine(LevelFiveLeftTargetArrowPen, ClientRectangle.X + 4, ClientRectangle.Y + 4, ClientRectangle.X + 4, ClientRectangle.Y + ClientRectangle.Height - 4);

                        e.Graphics.DrawLine(LevelSixLeftTargetArrowPen, ClientRectangle.X + 5, ClientRectangle.Y + 5, ClientRectangle.X + 5, ClientRectangle.Y + ClientRectangle.Height - 5);

                        e.Graphics.DrawLine(LevelSevenLeftTargetArrowPen, ClientRectangle.X + 6, ClientRectangle.Y + 6, ClientRectangle.X + 6, ClientRectangle.Y + ClientRectangle.Height - 6);

                        // The level eight left line at column X+7 pairs with the level eight top
                        // line; the bottom and right have no eighth level.
                        e.Graphics.DrawLine(LevelEightLeftTargetArrowPen, ClientRectangle.X + 7, ClientRectangle.Y + 7, ClientRectangle.X + 7, ClientRectangle.Y + ClientRectangle.Height - 7);

                        // Ends the shared case block; the released frame is complete and nothing
                        // else is painted here.
                        break;
                }

            }

        }  
    }
}
