/*
 * Paints the whole background of a picture-box based button in one of two looks, chosen by
 * bButtonPressed: a pressed look drawn with the Pushed pens and an unpressed look drawn with the
 * TargetArrow pens. Each branch first works out its fill colour once through
 * SetRightColourSettingsForDayAndNightClass, using mainMenuForm.colorToSHow. It keeps the result
 * in a field guarded by a flag, then fills the client rectangle with it. When
 * PixelThicknessOfBorderLines holds one of the listed thicknesses, rings of lines, each one pixel
 * further in, are drawn over the fill edge by edge: top, bottom, right, then left. The pressed
 * state, the colour fields and their flags, sb and all the pens are state shared with the rest of
 * the partial class.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.WindowsCE.Forms;
using System.Resources;

using ZalriVia.General;
using ZalriVia.ZalriViaDataBaseWork;
using ZalriVia.SmallClasses;
using ZalriVia.SmallerForms;

namespace ZalriVia.GraphicClasses
{
    partial class PictureBoxButton : PictureBox
    {
        /// <summary>
        /// Runs whenever the control's background is painted, so a change to bButtonPressed shows
        /// only after the control is repainted. The base implementation is not called: the fill
        /// below covers the full ClientRectangle, and the border lines are drawn over it with the
        /// same Graphics.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The two branches take the same steps and draw the same line geometry. Each has its
            // own colour field, its own set-once flag and its own pen set, so the pressed and
            // unpressed looks can be tuned independently.
            if (bButtonPressed)
            {
                // The flag makes the colour adjustment a one-time step for the pressed colour. The
                // adjusted value is written back into the field it was computed from, so without
                // the flag every repaint would feed the last output back in as the next input.
                if (!bBackColorWhenPressedSet)
                {
                    // The flag is set before the adjustment call, so if that call throws, later
                    // paints skip the adjustment and keep using the colour as it was.
                    bBackColorWhenPressedSet = true;
                    // Passes the current setting from mainMenuForm.colorToSHow together with the
                    // stored colour, and the result replaces the stored colour. While the flag
                    // stays true, a later change of colorToSHow is not picked up here.
                    colButtonBackColorWhenPressed = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, colButtonBackColorWhenPressed);
                }
                // The same sb serves both branches, so its colour must be assigned on every paint
                // before the fill. Otherwise the colour left over from the other state would be
                // used.
                sb.Color = colButtonBackColorWhenPressed;
                // The fill goes first, so the border lines drawn afterwards stay visible on top of
                // it.
                e.Graphics.FillRectangle(sb, this.ClientRectangle);
                // Only whether a listed value is present matters here. NoBorderlines, and any
                // value outside the listed cases, leave just the fill. Every listed thickness runs
                // the same body, so the number and position of the lines do not change with the
                // thickness chosen.
                switch (PixelThicknessOfBorderLines)
                {
                    // No border: the button shows only the flat pressed colour.
                    case enumPixelThicknessOfBorderLines.NoBorderlines:
                        break;
                    // All seven listed thicknesses fall through to one block. A new enum value
                    // draws no border until it is added to this case list as well.
                    case enumPixelThicknessOfBorderLines.One_Pixel:
                    case enumPixelThicknessOfBorderLines.Two_Pixels:
                    case enumPixelThicknessOfBorderLines.Three_Pixels:
                    case enumPixelThicknessOfBorderLines.Four_Pixels:
                    case enumPixelThicknessOfBorderLines.Five_Pixels:
                    case enumPixelThicknessOfBorderLines.Six_Pixels:
                    case enumPixelThicknessOfBorderLines.Twelve_Pixels:
                        #region Pressed
                        // Top edge, level one, runs along the outermost row from X to X + Width.
                        // Each next level moves one pixel down and one pixel in from both ends.
                        // For a client area at 0,0 that is 40 wide, level three runs from (2,2) to
                        // (38,2).
                        e.Graphics.DrawLine(LevelOneTopPushedPen,
                            this.ClientRectangle.X,
                            this.ClientRectangle.Y,
                            this.ClientRectangle.X + this.ClientRectangle.Width,
                            this.ClientRectangle.Y);
                        e.Graphics.DrawLine(LevelTwoTopPushedPen,
                            this.ClientRectangle.X + 1,
                            this.ClientRectangle.Y + 1,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 1,
                            this.ClientRectangle.Y + 1);
                        e.Graphics.DrawLine(LevelThreeTopPushedPen,
                            this.ClientRectangle.X + 2,
                            this.ClientRectangle.Y + 2,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 2,
                            this.ClientRectangle.Y + 2);
                        e.Graphics.DrawLine(LevelFourTopPushedPen,
                            this.ClientRectangle.X + 3,
                            this.ClientRectangle.Y + 3,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 3,
                            this.ClientRectangle.Y + 3);
                        e.Graphics.DrawLine(LevelFiveTopPushedPen,
                            this.ClientRectangle.X + 4,
                            this.ClientRectangle.Y + 4,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 4,
                            this.ClientRectangle.Y + 4);
                        e.Graphics.DrawLine(LevelSixTopPushedPen,
                            this.ClientRectangle.X + 5,
                            this.ClientRectangle.Y + 5,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 5,
                            this.ClientRectangle.Y + 5);
                        e.Graphics.DrawLine(LevelSevenTopPushedPen,
                            this.ClientRectangle.X + 6,
                            this.ClientRectangle.Y + 6,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 6,
                            this.ClientRectangle.Y + 6);
                        // Level eight is the innermost top line, at offset 7, so the top band is
                        // eight lines deep. On a very short control the inner top lines land on
                        // rows the bottom lines also use, and the bottom lines, drawn later, cover
                        // them.
                        e.Graphics.DrawLine(LevelEightTopPushedPen,
                            this.ClientRectangle.X + 7,
                            this.ClientRectangle.Y + 7,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 7,
                            this.ClientRectangle.Y + 7);
                        // bottom pre***************
                        e.Graphics.DrawLine(LevelOneBottomPushedPen,
                            this.ClientRectangle.X,
                            this.ClientRectangle.Y + this.ClientRectangle.Height,
                            this.ClientRectangle.X + this.ClientRectangle.Width,
                            this.ClientRectangle.Y + this.ClientRectangle.Height);
                        // Bottom edge, level two onward: each level moves one pixel up from Y +
                        // Height and one pixel in from both ends, mirroring the top. With a 40 by
                        // 20 client area at 0,0, level two runs from (1,19) to (39,19). The bottom
                        // band stops at level seven, offset 6.
                        e.Graphics.DrawLine(LevelTwoBottomPushedPen,
                            this.ClientRectangle.X + 1,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 1,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 1,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 1
                            );
                        e.Graphics.DrawLine(LevelThreeBottomPushedPen,
                            this.ClientRectangle.X + 2,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 2,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 2,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 2
                            );
                        e.Graphics.DrawLine(LevelFourBottomPushedPen,
                            this.ClientRectangle.X + 3,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 3,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 3,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 3
                            );
                        e.Graphics.DrawLine(LevelFiveBottomPushedPen,
                            this.ClientRectangle.X + 4,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 4,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 4,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 4
                            );
                        e.Graphics.DrawLine(LevelSixBottomPushedPen,
                            this.ClientRectangle.X + 5,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 5,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 5,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 5
                            );
                        e.Graphics.DrawLine(LevelSevenBottomPushedPen,
                            this.ClientRectangle.X + 6,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 6,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 6,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 6
                            );

                        // The right edge is drawn after the top and bottom, so its pens cover the
                        // points where those lines end at the right-hand corners. Level one sits
                        // at X + Width and spans the full height. Each next level moves one pixel
                        // left and is one pixel shorter at both ends, down to level seven at
                        // offset 6.
                        e.Graphics.DrawLine(LevelOneRightPushedPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width,
                            this.ClientRectangle.Y,
                            this.ClientRectangle.X + this.ClientRectangle.Width,
                            this.ClientRectangle.Y + this.ClientRectangle.Height
                            );
                        e.Graphics.DrawLine(LevelTwoRightPushedPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 1,
                            this.ClientRectangle.Y + 1,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 1,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 1
                            );
                        e.Graphics.DrawLine(LevelThreeRightPushedPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 2,
                            this.ClientRectangle.Y + 2,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 2,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 2
                            );
                        e.Graphics.DrawLine(LevelFourRightPushedPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 3,
                            this.ClientRectangle.Y + 3,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 3,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 3
                            );
                        e.Graphics.DrawLine(LevelFiveRightPushedPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 4,
                            this.ClientRectangle.Y + 4,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 4,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 4
                            );
                        e.Graphics.DrawLine(LevelSixRightPushedPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 5,
                            this.ClientRectangle.Y + 5,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 5,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 5
                            );
                        e.Graphics.DrawLine(LevelSevenRightPushedPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 6,
                            this.ClientRectangle.Y + 6,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 6,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 6
                            );

                        // The left edge is drawn last, so its pens are the ones left showing at
                        // the left-hand corner points it shares with the top and bottom lines.
                        // Level one runs at X from Y to Y + Height.
                        e.Graphics.DrawLine(LevelOneLeftPushedPen,
                            this.ClientRectangle.X,
                            this.ClientRectangle.Y,
                            this.ClientRectangle.X,
                            this.ClientRectangle.Y + this.ClientRectangle.Height
                            );
                        e.Graphics.DrawLine(LevelTwoLeftPushedPen,
                            this.ClientRectangle.X + 1,
                            this.ClientRectangle.Y + 1,
                            this.ClientRectangle.X + 1,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 1
                            );
                        e.Graphics.DrawLine(LevelThreeLeftPushedPen,
                            this.ClientRectangle.X + 2,
                            this.ClientRectangle.Y + 2,
                            this.ClientRectangle.X + 2,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 2
                            );
                        e.Graphics.DrawLine(LevelFourLeftPushedPen,
                            this.ClientRectangle.X + 3,
                            this.ClientRectangle.Y + 3,
                            this.ClientRectangle.X + 3,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 3
                            );
                        e.Graphics.DrawLine(LevelFiveLeftPushedPen,
                            this.ClientRectangle.X + 4,
                            this.ClientRectangle.Y + 4,
                            this.ClientRectangle.X + 4,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 4
                            );
                        e.Graphics.DrawLine(LevelSixLeftPushedPen,
                            this.ClientRectangle.X + 5,
                            this.ClientRectangle.Y + 5,
                            this.ClientRectangle.X + 5,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 5
                            );
                        e.Graphics.DrawLine(LevelSevenLeftPushedPen,
                            this.ClientRectangle.X + 6,
                            this.ClientRectangle.Y + 6,
                            this.ClientRectangle.X + 6,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 6
                            );
                        // Level eight, at X + 7, is the innermost left line and pairs with the
                        // eighth top line. That makes the top and left bands one line deeper than
                        // the bottom and right bands.
                        e.Graphics.DrawLine(LevelEightLeftPushedPen,
                            this.ClientRectangle.X + 7,
                            this.ClientRectangle.Y + 7,
                            this.ClientRectangle.X + 7,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 7
                            );
                        #endregion  // Pressed
                        // Leaves the switch after the pressed border; nothing else is drawn in
                        // this branch.
                        break;
                    // Any thickness value not listed above draws no border, the same as
                    // NoBorderlines.
                    default:
                        break;
                }
            }
            else
            {
                // This is the same one-time adjustment, for the unpressed colour and its own flag.
                // Each colour is adjusted on the first paint that uses it, so a button that is
                // never pressed never adjusts its pressed colour.
                if (!bBackColorSet)
                {
                    bBackColorSet = true;
                    // The result replaces colButtonBackColor. The flag was set first, so if this
                    // call throws, later paints keep the unadjusted colour.
                    colButtonBackColor = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, colButtonBackColor);
                }
                // sb may still hold the pressed colour from an earlier paint, so it is reset to
                // the unpressed colour before the fill.
                sb.Color = colButtonBackColor;
                e.Graphics.FillRectangle(sb, this.ClientRectangle);
                // Same grouping as the pressed switch: the listed thicknesses share one body, and
                // any other value leaves the plain fill.
                switch (PixelThicknessOfBorderLines)
                {
                    // No border in the unpressed look either; only the adjusted back colour shows.
                    case enumPixelThicknessOfBorderLines.NoBorderlines:
                        break;
                    case enumPixelThicknessOfBorderLines.One_Pixel:
                    case enumPixelThicknessOfBorderLines.Two_Pixels:
                    case enumPixelThicknessOfBorderLines.Three_Pixels:
                    case enumPixelThicknessOfBorderLines.Four_Pixels:
                    case enumPixelThicknessOfBorderLines.Five_Pixels:
                    case enumPixelThicknessOfBorderLines.Six_Pixels:
                    case enumPixelThicknessOfBorderLines.Twelve_Pixels:
                        #region unpressedborders

                        // The unpressed top band uses the TargetArrow pens with exactly the
                        // pressed geometry. Level n is drawn at Y + (n - 1), from X + (n - 1) to X
                        // + Width - (n - 1). With a 40 by 20 client area at 0,0, level five runs
                        // from (4,4) to (36,4).
                        e.Graphics.DrawLine(LevelOneTopTargetArrowPen,
                            this.ClientRectangle.X,
                            this.ClientRectangle.Y,
                            this.ClientRectangle.X + this.ClientRectangle.Width,
                            this.ClientRectangle.Y);
                        e.Graphics.DrawLine(LevelTwoTopTargetArrowPen,
                            this.ClientRectangle.X + 1,
                            this.ClientRectangle.Y + 1,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 1,
                            this.ClientRectangle.Y + 1);
                        e.Graphics.DrawLine(LevelThreeTopTargetArrowPen,
                            this.ClientRectangle.X + 2,
                            this.ClientRectangle.Y + 2,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 2,
                            this.ClientRectangle.Y + 2);
                        e.Graphics.DrawLine(LevelFourTopTargetArrowPen,
                            this.ClientRectangle.X + 3,
                            this.ClientRectangle.Y + 3,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 3,
                            this.ClientRectangle.Y + 3);
                        e.Graphics.DrawLine(LevelFiveTopTargetArrowPen,
                            this.ClientRectangle.X + 4,
                            this.ClientRectangle.Y + 4,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 4,
                            this.ClientRectangle.Y + 4);
                        e.Graphics.DrawLine(LevelSixTopTargetArrowPen,
                            this.ClientRectangle.X + 5,
                            this.ClientRectangle.Y + 5,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 5,
                            this.ClientRectangle.Y + 5);
                        e.Graphics.DrawLine(LevelSevenTopTargetArrowPen,
                            this.ClientRectangle.X + 6,
                            this.ClientRectangle.Y + 6,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 6,
                            this.ClientRectangle.Y + 6);
                        e.Graphics.DrawLine(LevelEightTopTargetArrowPen,
                            this.ClientRectangle.X + 7,
                            this.ClientRectangle.Y + 7,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 7,
                            this.ClientRectangle.Y + 7);
                        // bottom un***************
                        e.Graphics.DrawLine(LevelOneBottomTargetArrowPen,
                            this.ClientRectangle.X,
                            this.ClientRectangle.Y + this.ClientRectangle.Height,
                            this.ClientRectangle.X + this.ClientRectangle.Width,
                            this.ClientRectangle.Y + this.ClientRectangle.Height);
                        // The bottom band, levels two to seven, mirrors the top by counting up
                        // from Y + Height. Level seven, at offset 6, gives y = 14 on a 20-high
                        // client area at 0,0.
                        e.Graphics.DrawLine(LevelTwoBottomTargetArrowPen,
                            this.ClientRectangle.X + 1,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 1,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 1,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 1
                            );
                        e.Graphics.DrawLine(LevelThreeBottomTargetArrowPen,
                            this.ClientRectangle.X + 2,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 2,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 2,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 2
                            );
                        e.Graphics.DrawLine(LevelFourBottomTargetArrowPen,
                            this.ClientRectangle.X + 3,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 3,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 3,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 3
                            );
                        e.Graphics.DrawLine(LevelFiveBottomTargetArrowPen,
                            this.ClientRectangle.X + 4,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 4,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 4,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 4
                            );
                        e.Graphics.DrawLine(LevelSixBottomTargetArrowPen,
                            this.ClientRectangle.X + 5,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 5,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 5,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 5
                            );
                        e.Graphics.DrawLine(LevelSevenBottomTargetArrowPen,
                            this.ClientRectangle.X + 6,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 6,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 6,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 6
                            );

                        // The right band comes after the top and bottom bands, so it draws over
                        // the ends of their lines at the right-hand corners. For a 40 by 20 area
                        // at 0,0, level four sits at x = 37, from y = 3 to y = 17.
                        e.Graphics.DrawLine(LevelOneRightTargetArrowPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width,
                            this.ClientRectangle.Y,
                            this.ClientRectangle.X + this.ClientRectangle.Width,
                            this.ClientRectangle.Y + this.ClientRectangle.Height
                            );
                        e.Graphics.DrawLine(LevelTwoRightTargetArrowPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 1,
                            this.ClientRectangle.Y + 1,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 1,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 1
                            );
                        e.Graphics.DrawLine(LevelThreeRightTargetArrowPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 2,
                            this.ClientRectangle.Y + 2,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 2,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 2
                            );
                        e.Graphics.DrawLine(LevelFourRightTargetArrowPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 3,
                            this.ClientRectangle.Y + 3,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 3,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 3
                            );
                        e.Graphics.DrawLine(LevelFiveRightTargetArrowPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 4,
                            this.ClientRectangle.Y + 4,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 4,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 4
                            );
                        e.Graphics.DrawLine(LevelSixRightTargetArrowPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 5,
                            this.ClientRectangle.Y + 5,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 5,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 5
                            );
                        e.Graphics.DrawLine(LevelSevenRightTargetArrowPen,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 6,
                            this.ClientRectangle.Y + 6,
                            this.ClientRectangle.X + this.ClientRectangle.Width - 6,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 6
                            );

                        // The left band is drawn last here too, so in the unpressed look its pens
                        // also decide the colour of the corner points shared with the top and
                        // bottom lines.
                        e.Graphics.DrawLine(LevelOneLeftTargetArrowPen,
                            this.ClientRectangle.X,
                            this.ClientRectangle.Y,
                            this.ClientRectangle.X,
                            this.ClientRectangle.Y + this.ClientRectangle.Height
                            );
                        e.Graphics.DrawLine(LevelTwoLeftTargetArrowPen,
                            this.ClientRectangle.X + 1,
                            this.ClientRectangle.Y + 1,
                            this.ClientRectangle.X + 1,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 1
                            );
                        e.Graphics.DrawLine(LevelThreeLeftTargetArrowPen,
                            this.ClientRectangle.X + 2,
                            this.ClientRectangle.Y + 2,
                            this.ClientRectangle.X + 2,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 2
                            );
                        e.Graphics.DrawLine(LevelFourLeftTargetArrowPen,
                            this.ClientRectangle.X + 3,
                            this.ClientRectangle.Y + 3,
                            this.ClientRectangle.X + 3,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 3
                            );
                        e.Graphics.DrawLine(LevelFiveLeftTargetArrowPen,
                            this.ClientRectangle.X + 4,
                            this.ClientRectangle.Y + 4,
                            this.ClientRectangle.X + 4,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 4
                            );
                        e.Graphics.DrawLine(LevelSixLeftTargetArrowPen,
                            this.ClientRectangle.X + 5,
                            this.ClientRectangle.Y + 5,
                            this.ClientRectangle.X + 5,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 5
                            );
                        e.Graphics.DrawLine(LevelSevenLeftTargetArrowPen,
                            this.ClientRectangle.X + 6,
                            this.ClientRectangle.Y + 6,
                            this.ClientRectangle.X + 6,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 6
                            );
                        // Innermost left line, at offset 7. On a 20-high area at 0,0, it runs at x
                        // = 7 from y = 7 to y = 13.
                        e.Graphics.DrawLine(LevelEightLeftTargetArrowPen,
                            this.ClientRectangle.X + 7,
                            this.ClientRectangle.Y + 7,
                            this.ClientRectangle.X + 7,
                            this.ClientRectangle.Y + this.ClientRectangle.Height - 7
                            );
                        #endregion  // unpressed
                        // Leaves the switch after the unpressed border; the method ends here.
                        break;
                    // Unlisted thickness values fall here and leave only the unpressed fill.
                    default:
                        break;
                }
            }
        }
    }
}
