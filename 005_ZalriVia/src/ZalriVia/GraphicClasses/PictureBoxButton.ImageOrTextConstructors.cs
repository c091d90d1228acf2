/*
 * Two internal constructors set up a PictureBoxButton, a PictureBox subclass placed by a
 * caller-given rectangle. One builds it without text; the other adds centred text over a solid
 * background bitmap. Both follow the same path: keep the owning MainMenuForm, hook the Disposed
 * handler, record which constructor ran and a four-pixel border thickness, store the rectangle and
 * the two background colours, then build 64 one-pixel pens (eight levels for each of four sides,
 * in a target-arrow set and a pushed set). Every pen colour passes through
 * ReturnColorAfterSettings together with the form's colorToSHow, so the form must be assigned
 * before any pen is built. Each constructor ends by calling AdjustToScreenSize once the other
 * fields are filled in.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCE;
using DataBaseOperations;


namespace ZalriVia.GraphicClasses
{
    partial class PictureBoxButton : PictureBox
    {
        #region PictureBoxButton

        /// <summary>
        /// Builds a button with no text: it takes the owning form, the placement rectangle and two
        /// background colours. Unlike the text constructor it leaves Image, the text fields, the
        /// text position and the text brush unset. The pressed colour is turned into the brush sb
        /// here, while the plain background colour is only stored.
        /// </summary>
        internal PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor /* Color with transprenecy */
                                                          , Color backColorWhenPressed /* Color with transprenecy */)
        {

            // This assignment has to come before the pens, because every pen below reads
            // mainMenuForm.colorToSHow. A null form makes the first pen call throw a
            // NullReferenceException.
            mainMenuForm = mainMenuFormIncoming;
            // Each constructor subscribes PictureBoxButton_Disposed exactly once, so the handler
            // runs a single time when the control is disposed. Adding it again elsewhere would
            // make it run twice.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);
            // Records which constructor built this instance, as a value other code can read back
            // from ClassCreatedBy. This path stores Constructor2_OnlyImage even though no image
            // argument is passed in.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_OnlyImage;
            // Both constructors fix the border thickness at Four_Pixels; no argument lets a caller
            // choose another value.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
            // rectImage keeps the whole rectangle, and its position and size are copied into the
            // control just below. For example, a rectangle at (10, 20) sized 120 by 40 gives
            // Location (10, 20) and Size 120 by 40.
            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;

            // sb is a SolidBrush over the pressed colour, not the normal one.
            // colButtonBackColorWhenPressed is assigned just above, so moving this line before
            // that assignment would build the brush from the default Color value instead.
            sb = new SolidBrush(colButtonBackColorWhenPressed);

            // Size and Location are taken straight from the rectangle before AdjustToScreenSize
            // runs at the end, so that call starts from the values the caller passed.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            this.Location = new Point(rectImage.X, rectImage.Y);


            // Pens are grouped by state (target-arrow, then pushed), by side (top, bottom, left,
            // right) and by level One to Eight, 64 in all, each one pixel wide. Every colour goes
            // through ReturnColorAfterSettings with mainMenuForm.colorToSHow as it reads at this
            // moment. Color is a value type, so a later change to colorToSHow does not reach these
            // pens unless they are rebuilt.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                255,
                255,
                255
                )
                , 1);

            // Levels Two to Seven of the top target-arrow set share the components (246, 244,
            // 208); only levels One and Eight differ, with One at (255, 255, 255). Nothing ties
            // the shared levels together, so changing that shade means editing each of its six
            // calls.
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                246,
                244,
                208
                )
                , 1);


            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);


            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);


            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);

            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);

            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);

            // Level Eight breaks the shared run on every side in both sets. Here it is (246, 243,
            // 205), against (246, 244, 208) for levels Two to Seven.
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                243,
                205
                )
                , 1);

            // The bottom target-arrow set uses lower components than the top set at the same
            // level, for example (196, 194, 158) for levels Two to Seven against (246, 244, 208)
            // on top. Level One is (225, 224, 206) and level Eight is (219, 217, 177).
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                225,
                224,
                206
                )
                , 1);

            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                219,
                217,
                177
                )
                , 1);

            // The left target-arrow set stays close to the top set: level One is (247, 245, 214),
            // levels Two to Seven are (248, 247, 220) and level Eight is (244, 242, 199).
            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                247,
                245,
                214
                )
                , 1);

            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                244,
                242,
                199
                )
                , 1);




            // The right target-arrow set has the lowest components of the four sides. Level One is
            // (171, 169, 138) and levels Two to Seven are (146, 145, 118), while level Eight rises
            // again to (231, 229, 186).
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                171,
                169,
                138
                )
                , 1);

            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                231,
                229,
                186
                )
                , 1);

            // The pushed set fills the same 32 side-and-level slots from a second palette. Top
            // level One is the only pushed pen that keeps the target-arrow value (255, 255, 255).
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                255,
                255,
                255
                )
                , 1);

            // Top pushed levels Two to Seven share (254, 214, 50), repeated in six separate calls.
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            // Top pushed level Eight, (254, 212, 38), differs from the shared (254, 214, 50) only
            // in its green and blue components.
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                212,
                38
                )
                , 1);

            // Bottom pushed pens use level One at (230, 209, 127) and levels Two to Seven at (205,
            // 164, 0). The blue component is zero from level Two on.
            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                230,
                209,
                127
                )
                , 1);

            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            // Bottom pushed level Eight, (230, 184, 0), has higher red and green than the shared
            // (205, 164, 0) of levels Two to Seven.
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                230,
                184,
                0
                )
                , 1);

            // Left pushed pens share (254, 225, 102) from level One through Seven, so level One
            // here is not a separate value as it is on the other sides. Only level Eight differs.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            // Left pushed level Eight is (254, 204, 0), the one left pushed pen with a zero blue
            // component.
            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                204,
                0
                )
                , 1);

            // Right pushed pens use level One at (204, 163, 0), levels Two to Seven at (153, 122,
            // 0) and level Eight at (229, 184, 0). Levels Two to Seven are the lowest values in
            // the pushed set.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                204,
                163,
                0
                )
                , 1);

            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                229,
                184,
                0
                )
                , 1);


            // Runs only after Size, Location and all 64 pens are set. Moving it earlier would let
            // it run before those fields are filled in.
            AdjustToScreenSize();
        }

        /// <summary>
        /// Builds a text button. On top of the first constructor's arguments it takes the string,
        /// the font and the text colour, measures the string to centre it, and puts a background
        /// bitmap filled with the normal background colour into Image. The pen setup that follows
        /// is the same 64 calls with the same component values as the first constructor, so a
        /// palette change has to be made in both places.
        /// </summary>
        internal PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor /* Color with transprenecy */
                                                            , Color backColorWhenPressed /* Color with transprenecy */
                                                            , String sTextStringIncoming, Font TextFontIncoming, Color TextColorIncoming)
        {
            // As in the first constructor, the form has to be stored before the pens below read
            // its colorToSHow.
            mainMenuForm = mainMenuFormIncoming;
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);
            // Marks the instance as built by the text constructor, readable back from
            // ClassCreatedBy as Constructor3_OnlyText.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_OnlyText;
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // This is the same brush over the pressed colour as in the first constructor. Here the
            // normal colour is also put to use, as the fill of the background bitmap below.
            sb = new SolidBrush(colButtonBackColorWhenPressed);
            // Text, font and colour are stored before measuring, because MeasureString and the
            // text brush below read these fields rather than the arguments.
            sTextString = sTextStringIncoming;
            TextFont = TextFontIncoming;
            TextColor = TextColorIncoming;
            // Size has to be set before the text position is computed, because the centring reads
            // this.Width and this.Height. With the size still at the control's default, the text
            // would be centred against the wrong box.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            this.Location = new Point(rectImage.X, rectImage.Y);

            // A 10 by 10 bitmap exists only to supply a Graphics for measuring. Its pixel size
            // does not limit the measured width, which comes from the string and the font.
            Graphics g = Graphics.FromImage(new Bitmap(10, 10));

            // claculate string with depending on font  
            SizeF size = g.MeasureString(sTextString, TextFont);

            // Centres the text horizontally by subtracting half the measured width from half the
            // control width, each half rounded on its own. Math.Round sends halves to the even
            // integer. A width of 120 with a measured width of 47.3 gives 60 - round(23.65) = 60 -
            // 24 = 36, while a width of 101 rounds 50.5 to 50. If the text is wider than the
            // control, the result is negative.
            fXTextPosition = (int)Math.Round((double)this.Width / 2) - (int)Math.Round((double)size.Width / 2);
            // Vertical centring works the same way: a height of 40 with a measured height of 18.4
            // gives 20 - round(9.2) = 20 - 9 = 11. Both halves are rounded to whole pixels before
            // the subtraction.
            fYTextPosition = (int)Math.Round((double)this.Height / 2) - (int)Math.Round((double)size.Height / 2);

            // The background bitmap is sized from the rectangle as passed in, since
            // AdjustToScreenSize only runs at the end. A zero width or height makes the Bitmap
            // constructor throw ArgumentException.
            BackGroundBitmap = new Bitmap(rectImage.Width, rectImage.Height);
            ColorBitmapGraphics = Graphics.FromImage(BackGroundBitmap);

            // Fills the whole bitmap with the normal background colour. If that colour has alpha
            // below 255, Clear writes the pixels with that alpha rather than blending over
            // anything.
            ColorBitmapGraphics.Clear(colButtonBackColor);
            // The bitmap becomes the control's Image, so it has to outlive its drawing surface.
            // Only ColorBitmapGraphics is disposed below, never BackGroundBitmap.
            Image = BackGroundBitmap;

            // The text brush is built once from TextColor; a later change to TextColor does not
            // alter this brush.
            TextBrush = new SolidBrush(TextColor);

            // The measuring Graphics is disposed once both text positions are computed, so it must
            // not be used after this point.
            g.Dispose();
            // Disposing ColorBitmapGraphics ends drawing on the background bitmap. Any later
            // painting onto BackGroundBitmap needs a new Graphics from Graphics.FromImage.
            ColorBitmapGraphics.Dispose();

            // From here the pen setup repeats the first constructor call for call, with the same
            // components for every side, level and state.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                 255,
                 255,
                 255
                 )
                 , 1);

            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                246,
                244,
                208
                )
                , 1);


            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);


            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);


            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);

            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);

            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                244,
                208
                )
                , 1);

            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                246,
                243,
                205
                )
                , 1);

            // The bottom target-arrow set again runs lower than the top: (225, 224, 206) at level
            // One, (196, 194, 158) for Two to Seven and (219, 217, 177) at Eight.
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                225,
                224,
                206
                )
                , 1);

            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                196,
                194,
                158
                )
                , 1);

            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                219,
                217,
                177
                )
                , 1);

            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                247,
                245,
                214
                )
                , 1);

            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                248,
                247,
                220
                )
                , 1);

            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                244,
                242,
                199
                )
                , 1);




            // The right target-arrow set keeps the same low run of (146, 145, 118) for levels Two
            // to Seven as in the first constructor.
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,
                171,
                169,
                138
                )
                , 1);

            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                146,
                145,
                118
                )
                , 1);

            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                231,
                229,
                186
                )
                , 1);

            // The pushed set starts here. As before, only top level One keeps the white (255, 255,
            // 255) of the target-arrow set.
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                255,
                255,
                255
                )
                , 1);

            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                214,
                50
                )
                , 1);

            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                212,
                38
                )
                , 1);

            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                230,
                209,
                127
                )
                , 1);

            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                205,
                164,
                0
                )
                , 1);

            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                230,
                184,
                0
                )
                , 1);

            // The left pushed side again shares one value, (254, 225, 102), from level One through
            // Seven.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                225,
                102
                )
                , 1);

            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                254,
                204,
                0
                )
                , 1);

            // Right pushed pens repeat (204, 163, 0), then (153, 122, 0) for levels Two to Seven,
            // then (229, 184, 0) at level Eight.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                204,
                163,
                0
                )
                , 1);

            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                153,
                122,
                0
                )
                , 1);

            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.
                ReturnColorAfterSettings(mainMenuForm.colorToSHow,

                229,
                184,
                0
                )
                , 1);


            // Called last, as in the first constructor. The text position and the background
            // bitmap were both computed from the rectangle's size before this call.
            AdjustToScreenSize();
        }

        #endregion
    }
}
