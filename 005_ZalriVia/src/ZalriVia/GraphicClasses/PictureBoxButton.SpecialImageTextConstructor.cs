/*
 * Builds a PictureBoxButton that shows both an image and a text string, and marks it as made by
 * the fourth constructor. The caller's rectangle sets the control's size and location. The string
 * is measured once to find its vertical position. A brush and sixty-four one-pixel pens are then
 * built from colors passed through SetRightColourSettingsForDayAndNightClass together with the
 * main form's colorToSHow. A switch on the button type sets the image offset and size reduction,
 * and for some types the text position. AdjustToScreenSize runs last, once every field it might
 * read has its final value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalriVia.GraphicClasses
{
    internal partial class PictureBoxButton : PictureBox
    {
        #region Constructors
        /// <summary>
        /// fYTextPositionIncoming takes effect only for button types 7, 8 and 14. Every other type
        /// either keeps the computed vertical text position or computes it again with the same
        /// centering formula.
        /// </summary>
        internal PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming,
             Color backColor, Color backColorWhenPressed,
             string sTextStringIncoming, Font TextFontIncoming, float fXTextPositionIncoming, float fYTextPositionIncoming,
             Color TextColorIncoming,
             int iButtonTypeIncoming
             )
        {
            // This must be stored before the pens are built, because each pen reads
            // mainMenuForm.colorToSHow. A null form would throw a NullReferenceException at the
            // first pen, after the Disposed handler is already attached.
            mainMenuForm = mainMenuFormIncoming;

            // The handler is attached before any brushes or pens are created, so it is in place
            // for every object this constructor allocates.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);

            ClassCreatedBy = enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons;

            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

            rectImage = imgRectangleIncoming;

            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // This brush is made from the pressed color, not the normal back color, so it paints
            // the pressed state.
            sb = new SolidBrush(colButtonBackColorWhenPressed);

            sTextString = sTextStringIncoming;
            TextFont = TextFontIncoming;

            TextColor = TextColorIncoming;



            // This value drives the switch below. A value not listed there leaves the image offset
            // and reductions as they were before this constructor ran.
            iButtonType_Constructor4 = iButtonTypeIncoming;



            // Size has to be set before the text is measured, because the vertical centering below
            // reads this.Height and types 7, 8 and 14 read this.Width.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            this.Location = new Point(rectImage.X, rectImage.Y);

            // The 10-by-10 bitmap only supplies a Graphics object for MeasureString. The control's
            // own surface is not used here.
            Graphics MeasureStringTemp = Graphics.FromImage(new Bitmap(10, 10));
            SizeF TextStringSize = MeasureStringTemp.MeasureString(sTextString, TextFont);
            // An x of 40 is the default text offset. Types 7, 8 and 14 replace it with a centered
            // value, type 9 moves it to 70, and type 13 sets it to 40 again.
            fXTextPosition = 40;
            // This centers the text vertically, rounding each half separately. Example: Height 60
            // and text height 18.4 give round(30) − round(9.2) = 30 − 9 = 21. Math.Round rounds
            // halves to even, so a Height of 45 gives 22, not 23.
            fYTextPosition = (int)Math.Round((double)this.Height / 2) - (int)Math.Round(TextStringSize.Height / 2);

            // TextStringSize is a SizeF struct, so it keeps its value after the Graphics object is
            // disposed and is still read inside the switch.
            MeasureStringTemp.Dispose();


            // The brush is created only after TextColor is assigned, so it takes the caller's text
            // color.
            TextBrush = new SolidBrush(TextColor);

             // The target-arrow pens come in eight levels for each of the four sides: top, bottom,
             // left and right. On every side, levels two to seven share one RGB triple, while
             // levels one and eight are set separately. Each triple goes through
             // ReturnColorAfterSettings with colorToSHow, so changing colorToSHow before
             // construction changes all sixty-four pens.
             LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);

             LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
             LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
             LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
             LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
             LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
             LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
             LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);

             // The bottom pens are darker than the top ones, and the right pens below are darker
             // still, so the two pairs of edges contrast in each state.
             LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1);

             LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
             LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
             LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
             LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
             LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
             LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
             LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1);

             LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1);

             LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
             LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
             LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
             LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
             LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
             LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
             LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1);

             LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1);

             LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
             LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
             LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
             LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
             LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
             LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
             LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1);

             // The pushed-state pens follow the same side-and-level layout as the target-arrow
             // pens, using yellow and amber triples. On the left side, levels one to seven share a
             // single triple and only level eight differs.
             LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);

             LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
             LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
             LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
             LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
             LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
             LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
             LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

             LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);

             LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
             LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
             LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
             LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
             LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
             LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
             LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);

             LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);

             LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
             LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
             LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
             LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
             LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
             LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
             LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

             LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);

             LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
             LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
             LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
             LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
             LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
             LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
             LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);


             // An image x of 300 applies to types 3 to 6, 11, 15 and any type the switch does not
             // list. Types 7 to 10 and 12 to 14 set their own value.
             iXImagePosition = 300;

            // There is no default branch. For an unlisted type, the image y and both reductions
            // keep whatever values they had, and the text stays at x 40 with the vertically
            // centered y computed above.
            switch (iButtonType_Constructor4)
            {
                // Types 3 to 6 change only the image's vertical offset and its width and height
                // reductions. The text keeps x 40 and the vertically centered y.
                case 3:

                    iYImagePosition = 6;

                    iImageWidthReduction = 60;
                    iImageHeightReduction = 60;

                    break;
                case 4:

                    iYImagePosition = 4;

                    iImageWidthReduction = 86;
                    iImageHeightReduction = 57;

                    break;
                case 5:

                    iYImagePosition = 8;

                    iImageWidthReduction = 87;
                    iImageHeightReduction = 67;

                    break;
                case 6:

                    iYImagePosition = 8;

                    iImageWidthReduction = 102;
                    iImageHeightReduction = 67;

                    break;
                // Types 7, 8 and 14 move the image to the left edge and center the text
                // horizontally, taking the caller's y. Example: Width 300 and text width 120.6
                // give round(150) − round(60.3) = 150 − 60 = 90.
                case 7:

                    iXImagePosition = 10;
                    iYImagePosition = 10;

                    iImageWidthReduction = 27;
                    iImageHeightReduction = 18;

                    fXTextPosition = (int)Math.Round((double)this.Width / 2) - (int)Math.Round(TextStringSize.Width / 2);
                    fYTextPosition = fYTextPositionIncoming;

                    break;
                // This is the same text handling as type 7, but the image sits 30 pixels down
                // instead of 10, and its height reduction is 16 instead of 18.
                case 8:

                    iXImagePosition = 10;
                    iYImagePosition = 30;

                    iImageWidthReduction = 27;
                    iImageHeightReduction = 16;

                    fXTextPosition = (int)Math.Round((double)this.Width / 2) - (int)Math.Round(TextStringSize.Width / 2);
                    fYTextPosition = fYTextPositionIncoming;

                    break;
                // Type 9 puts the image at the left and the text at x 70, with the same vertical
                // centering formula as the default. This way the text sits to the right of the
                // image.
                case 9:

                    iXImagePosition = 10;
                    iYImagePosition = 25;

                    iImageWidthReduction = 80;
                    iImageHeightReduction = 80;

                    fXTextPosition = 70;
                    fYTextPosition = (int)Math.Round((double)this.Height / 2) - (int)Math.Round(TextStringSize.Height / 2);

                    break;
                // Types 10, 11 and 12 differ only in the image x (350, 300 and 250) and the
                // reductions. They keep the default text position.
                case 10:

                    iYImagePosition = 8;
                    iXImagePosition = 350;
                    iImageWidthReduction = 68;
                    iImageHeightReduction = 68;

                    break;
                case 11:

                    iYImagePosition = 8;
                    iXImagePosition = 300;
                    iImageWidthReduction = 34;
                    iImageHeightReduction = 34;

                    break;
                case 12:

                    iYImagePosition = 8;
                    iXImagePosition = 250;
                    iImageWidthReduction = 105;
                    iImageHeightReduction = 38;

                    break;
                // Type 13 places the image at x 140 and sets text x 40 explicitly, which is the
                // same value already set above the switch.
                case 13:

                    iYImagePosition = 8;
                    iXImagePosition = 140;
                    iImageWidthReduction = 53;
                    iImageHeightReduction = 53;

                    fXTextPosition = 40;

                    break;
                // Zero reductions mean this type's image keeps the full size it is otherwise
                // given. The text handling is the same as for types 7 and 8.
                case 14:

                    iXImagePosition = 10;
                    iYImagePosition = 10;

                    iImageWidthReduction = 0;
                    iImageHeightReduction = 0;

                    fXTextPosition = (int)Math.Round((double)this.Width / 2) - (int)Math.Round(TextStringSize.Width / 2);
                    fYTextPosition = fYTextPositionIncoming;

                    break;
                // Type 15 uses the same y and reductions as type 10, but keeps the default image x
                // of 300 instead of 350.
                case 15:

                    iYImagePosition = 8;
                    iXImagePosition = 300;
                    iImageWidthReduction = 68;
                    iImageHeightReduction = 68;

                    break;

            }

            // This is called last, so it reads the final size, location, image offsets, reductions
            // and text positions set by the switch. Moving it earlier would let it act on the
            // pre-switch values.
            AdjustToScreenSize();



        }
        #endregion Constructors
    }
}
