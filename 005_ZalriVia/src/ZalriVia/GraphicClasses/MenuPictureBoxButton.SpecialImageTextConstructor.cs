/*
 * Builds a menu button from a rectangle, colors, text, font and a numeric button type. The
 * control's size and location come from the rectangle, and the text is placed vertically centered
 * 40 pixels from the left. Two sets of one-pixel pens are created, named target-arrow and pushed,
 * with eight levels for each of four sides. Every pen color passes through the day/night
 * adjustment, keyed by the main menu form's colorToSHow. A switch on the button type then picks
 * image offsets, image size reductions and, for some types, a different text position.
 * AdjustToScreenSize runs last, after every field has been set.
 */
namespace ZalriVia.GraphicClasses
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using OpenNETCF.Windows.Forms;

    using ZalriVia.ClassDefinitions;

    using ZalriVia.OptionsSettings;
    using ZalriVia.Handlers;

    internal partial class MenuPictureBoxButton : PictureBox
    {
        /// <summary>
        /// Builds a button with both text and an image offset. fYTextPositionIncoming is used only
        /// when the type is 7 or 8; for every other type the vertical text position is computed
        /// from the measured text height.
        /// </summary>
        internal MenuPictureBoxButton
             (MainMenuForm mainMenuFormIncoming
            , Rectangle imgRectangleIncoming
            , Color backColor
            , Color backColorWhenPressed
            , string sTextStringIncoming
            , Font TextFontIncoming
            , float fXTextPositionIncoming
            , float fYTextPositionIncoming
            , Color TextColorIncoming
            , int iButtonTypeIncoming)
        {
            // The form reference is stored first because every pen below reads
            // mainMenuForm.colorToSHow. A null form makes those lines throw a
            // NullReferenceException.
            mainMenuForm = mainMenuFormIncoming;
            // Hooks PictureBoxButton_Disposed so that it runs when this instance is disposed.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);
            // Records which constructor built this instance in ClassCreatedBy, and sets a
            // four-pixel border thickness.
            ClassCreatedBy = enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons;
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // The brush copies the pressed color's value now, so assigning
            // colButtonBackColorWhenPressed later does not change sb.
            sb = new SolidBrush(colButtonBackColorWhenPressed);

            sTextString = sTextStringIncoming;
            TextFont = TextFontIncoming;
            TextColor = TextColorIncoming;

            iButtonType_Constructor4 = iButtonTypeIncoming;

            // Size and Location come from the rectangle before any text is measured, because the
            // centering below reads this.Height and this.Width.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            this.Location = new Point(rectImage.X, rectImage.Y);

            // measure the title so we can center it on the button
            MeasureString = System.Drawing.Graphics.FromImage(new Bitmap(10, 10));
            SizeF stringSize = new SizeF();

            // MeasureString only needs a Graphics to measure with; the 10x10 bitmap does not limit
            // how large the measured text can be.
            stringSize = MeasureString.MeasureString(sTextString, TextFont);
            // Default left offset for the text. Types 7, 8 and 9 replace it inside the switch.
            fXTextPosition = 40;
            // Centers the text vertically. Each half is rounded separately with Math.Round, which
            // rounds halves to even. With Height 80 and a text height of 23, the result is 40 -
            // round(11.5) = 40 - 12 = 28.
            fYTextPosition = (int)System.Math.Round((double)this.Height / 2) - (int)System.Math.Round((double)stringSize.Height / 2);

            // The Graphics is released once measuring is done. stringSize is a value copy, so the
            // switch can still use it afterwards.
            MeasureString.Dispose();
            // The text brush captures TextColor as it is at this point.
            TextBrush = new SolidBrush(TextColor);

            // Top target-arrow pens for levels One through Eight. Each color is an RGB triple
            // passed to ReturnColorAfterSettings together with colorToSHow, so the adjusted color
            // is fixed when the pen is built. Levels Two to Seven share one triple; levels One and
            // Eight each have their own.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), (float)1);
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), (float)1);
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), (float)1);
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), (float)1);
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), (float)1);
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), (float)1);
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), (float)1);
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), (float)1);

            // Bottom target-arrow pens use the same layout: level One and level Eight are
            // distinct, and levels Two to Seven share a single color.
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), (float)1);
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), (float)1);
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), (float)1);
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), (float)1);
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), (float)1);
            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), (float)1);
            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), (float)1);
            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), (float)1);

            // Left target-arrow pens. Levels Two to Seven repeat one triple, and levels One and
            // Eight differ from it.
            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), (float)1);
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), (float)1);
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), (float)1);
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), (float)1);
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), (float)1);
            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), (float)1);
            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), (float)1);
            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), (float)1);

            // Right target-arrow pens follow the same pattern as the other three sides.
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), (float)1);
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), (float)1);
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), (float)1);
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), (float)1);
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), (float)1);
            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), (float)1);
            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), (float)1);
            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), (float)1);

            // Pushed-state pens mirror the target-arrow set: four sides and eight levels, each one
            // pixel wide and passed through the same day/night adjustment.
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), (float)1);
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), (float)1);
            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), (float)1);
            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), (float)1);
            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), (float)1);
            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), (float)1);
            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), (float)1);
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), (float)1);

            // Bottom pushed pens. Levels Two to Seven share one color, and levels One and Eight
            // each have their own.
            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), (float)1);
            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), (float)1);
            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), (float)1);
            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), (float)1);
            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), (float)1);
            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), (float)1);
            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), (float)1);
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), (float)1);

            // Left pushed pens. Levels One through Seven all share one triple; only level Eight
            // differs.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), (float)1);
            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), (float)1);
            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), (float)1);
            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), (float)1);
            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), (float)1);
            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), (float)1);
            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), (float)1);
            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), (float)1);

            // Right pushed pens. Levels Two to Seven share a color, while levels One and Eight
            // differ.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), (float)1);
            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), (float)1);
            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), (float)1);
            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), (float)1);
            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), (float)1);
            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), (float)1);
            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), (float)1);
            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), (float)1);

            // Default image X offset. It applies to types 3 to 6; types 7, 8 and 9 replace it with
            // 10.
            iXImagePosition = 300;
            // A type that matches no case sets nothing here. It keeps X at 300 and the default
            // text position, while the Y offset and the reductions stay at whatever the fields
            // held before.
            switch (iButtonType_Constructor4)
            {
                // Types 3 to 6 change only the image's Y offset and its width and height
                // reductions. The text keeps its default position.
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
                // Type 7 moves the image to the left edge and centers the text horizontally, using
                // the caller's Y value.
                case 7:
                    iXImagePosition = 10;
                    iYImagePosition = 10;
                    iImageWidthReduction = 27;
                    iImageHeightReduction = 18;
                    // Horizontal centering works like the vertical case. With Width 240 and a text
                    // width of 101, the result is 120 - round(50.5) = 120 - 50 = 70, because 50.5
                    // rounds to the even 50.
                    fXTextPosition = (int)System.Math.Round((double)this.Width / 2) - (int)System.Math.Round((double)stringSize.Width / 2);
                    // For this type the caller decides the vertical text position, and the
                    // centered value from above is discarded.
                    fYTextPosition = fYTextPositionIncoming;
                    break;
                // Type 8 matches type 7 except for a lower image Y offset of 30 and a height
                // reduction of 16.
                case 8:
                    iXImagePosition = 10;
                    iYImagePosition = 30;
                    iImageWidthReduction = 27;
                    iImageHeightReduction = 16;
                    fXTextPosition = (int)System.Math.Round((double)this.Width / 2) - (int)System.Math.Round((double)stringSize.Width / 2);
                    fYTextPosition = fYTextPositionIncoming;
                    break;
                // Type 9 moves the image left, sets the text X to 70 and keeps vertical centering.
                case 9:
                    iXImagePosition = 10;
                    iYImagePosition = 25;
                    iImageWidthReduction = 80;
                    iImageHeightReduction = 80;
                    fXTextPosition = 70;
                    // This recomputes the same vertical centering as the default, so it gives the
                    // same value. Only the X position differs from the default.
                    fYTextPosition = (int)System.Math.Round((double)this.Height / 2) - (int)System.Math.Round((double)stringSize.Height / 2);
                    break;
            }
            // Called last, so it sees the final size, location, text position and image offsets
            // set above.
            AdjustToScreenSize();
        }
    }
}
