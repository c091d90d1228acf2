/*
 * Builds a text-only main menu button as a PictureBox. It fills a bitmap of the given rectangle
 * with the released back colour and shows it as the control's Image. It measures the text once to
 * work out where the centred text starts, and keeps the text brush and those coordinates in
 * fields. It then creates two sets of one-pixel pens, one for the target arrow corners and one for
 * the pushed state, each coloured through the main menu form's colorToSHow setting.
 * AdjustToScreenSize runs last, after every field has been assigned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Controls
{
    /// <summary>
    /// This class is inherited from the PictureBox class and is used in the Main Menu
    /// </summary>
    public partial class MenuPictureBoxButton : PictureBox
    {
        /// <summary>
        /// This is the main constructor with the text, the back colour, the text colour and the image.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu window.</param>
        /// <param name="imgRectangleIncoming">The position and size of the button.</param>
        /// <param name="backColor">The back colour of the button when it is released.</param>
        /// <param name="backColorWhenPressed">The back colour of the button when it is pushed.</param>
        /// <param name="sTextStringIncoming">The text to be displayed.</param>
        /// <param name="TextFontIncoming">The font for the text</param>
        /// <param name="TextColorIncoming">The colour of the text to be displayed.</param>
        public MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, string sTextStringIncoming, Font TextFontIncoming, Color TextColorIncoming)
        {
            // Stored first because every pen below reads mainMenuForm.colorToSHow, so a null form
            // throws a NullReferenceException at the first pen, after the bitmap and brushes
            // already exist.
            mainMenuForm = mainMenuFormIncoming;
            // Hooks PictureBoxButton_Disposed to the control's own Disposed event, so that handler
            // runs whenever this button is disposed.
            this.Disposed += new System.EventHandler(PictureBoxButton_Disposed);
            // Records that this instance came from the text-only constructor, so code that checks
            // ClassCreatedBy can tell it apart from buttons built by the other constructors.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_OnlyText;
            // The border thickness is fixed at four pixels for this constructor and is not taken
            // from a parameter.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
            // rectImage is the single source for the control's size, its location and the
            // background bitmap's dimensions below.
            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // This brush is built from the pressed colour assigned on the line above, so the two
            // assignments must stay in this order.
            sb = new SolidBrush(colButtonBackColorWhenPressed);
            sTextString = sTextStringIncoming;
            TextFont = TextFontIncoming;
            TextColor = TextColorIncoming;
            //Used to draw the background
            Size = new Size(rectImage.Width, rectImage.Height);
            // Only X and Y of the rectangle are used here, so the control is placed at the same
            // point as its background bitmap's origin.
            Location = new Point(rectImage.X, rectImage.Y);
            // MeasureString needs a Graphics object, so one is made on a small scratch bitmap; the
            // size of that bitmap does not limit how large a string can be measured. A null
            // TextFont makes the measuring call below throw.
            MeasureString = Graphics.FromImage(new Bitmap(10, 10));
            //Used to draw the text
            SizeF stringSize = MeasureString.MeasureString(sTextString, TextFont);
            // Centres the text horizontally by taking half the control width minus half the text
            // width, each rounded separately. Example: width 200 and text width 81.4 give 100 - 41
            // = 59. Math.Round rounds halves to even, so a width of 201 gives 100, not 101.
            fXTextPosition = (int)(System.Math.Round((double)this.Width / 2)) - (int)(Math.Round((double)stringSize.Width / 2));
            // Same centring on the vertical axis. Example: height 50 and text height 17.6 give 25
            // - 9 = 16. Text taller than the control gives a negative Y position.
            fYTextPosition = (int)(System.Math.Round((double)this.Height / 2)) - (int)(Math.Round((double)stringSize.Height / 2));


            //Set the background bitmap and fill it with the back colour
            BackGroundBitmap = new Bitmap(rectImage.Width, rectImage.Height);
            // A rectangle with zero or negative width or height makes the Bitmap constructor on
            // the line above throw an ArgumentException before this line is reached.
            ColorBitmapGraphics = Graphics.FromImage(BackGroundBitmap);
            // Paints the whole bitmap in the released back colour; the text is not drawn into it
            // here, only its brush and position are stored.
            ColorBitmapGraphics.Clear(colButtonBackColor);
            // The control displays this bitmap, so later drawing into BackGroundBitmap changes
            // what the button shows.
            Image = BackGroundBitmap;
            //Setup brush for drawing string
            TextBrush = new SolidBrush(TextColor);
            // Disposed only after stringSize has been read; any later use of MeasureString would
            // throw an ObjectDisposedException.
            MeasureString.Dispose();
            // Disposing the Graphics leaves the cleared pixels in BackGroundBitmap, which Image
            // still references.
            ColorBitmapGraphics.Dispose();

            #region Target Arrow Corner Pen Colors
            // Creates 32 one-pixel pens, eight levels for each of the top, bottom, left and right
            // sides. Each colour comes from passing colorToSHow and an RGB triple to
            // ReturnColorAfterSettings, and it is fixed when the pen is created, so a later change
            // to colorToSHow does not reach these pens.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
            // On each side, levels two to seven share one triple, while levels one and eight each
            // use their own.
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            
            // Level eight of the top side uses its own triple, unlike the shared one for levels
            // two to seven above.
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);
            // The bottom side follows the same pattern: its own triple for level one, a shared one
            // for levels two to seven, and a separate one for level eight.
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1);
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            
            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1);
            // The left side repeats the layout, with level one and level eight differing from the
            // shared middle triple.
            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1);
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            
            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1);
            // The right side closes this set; levels two to seven again share a single triple.
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1);
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1);
            #endregion
            #region Target Arrow Corner Pen Colors When pushed

            // A second set of 32 one-pixel pens for the pushed state, with the same side and level
            // layout as the set above. Level one of the top side uses the same triple as in the
            // unpushed set.
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);
            // As in the first set, levels two to seven of the bottom side share one triple, with
            // level one and level eight set apart.
            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);
            // On the left side, levels one to seven all use the same triple here, and only level
            // eight differs.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            
            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);
            // The right side keeps the usual split of level one, levels two to seven and level
            // eight.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            
            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);
            #endregion
            // Called only after every field above has been assigned, including Size, Location, the
            // bitmap, the brushes and all 64 pens.
            AdjustToScreenSize();
        }
    }
}
