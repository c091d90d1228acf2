/*
 * Builds a picture-box button that shows a large text and a second text, then sizes everything for
 * the current screen. The constructor copies the rectangle, colours, fonts and text positions,
 * creates the brushes, and creates 64 one-pixel pens: eight levels for each of the four sides,
 * once for the target-arrow look and once for the pushed look. Each pen colour is passed through
 * SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings together with the main menu
 * form's colorToSHow. The button type then picks the image offsets, the image size reductions and
 * the border thickness, and type 3 also sets the sub-text-and-no-image flag. Last,
 * AdjustToScreenSize multiplies the rectangle, fonts, text positions and image values by
 * MainMenuForm.ScreenAdjustMentFactor and moves and resizes the control to match, so every value
 * it scales must already be set when it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Controls
{
    public partial class PictureBoxButton : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Takes every position, size and font size in unscaled units; the constructor scales them
        /// once at its end. The large text uses the fields shared with the other constructors
        /// (sTextString, TextFont, fXTextPosition, fYTextPosition, TextColor), and the second text
        /// uses its own Second* fields. The form is kept because the pen colours below are read
        /// from its colorToSHow.
        /// </summary>
        public PictureBoxButton(
            MainMenuForm mainMenuFormIncoming,
            Rectangle imgRectangleIncoming,
            Color backColor,
            Color backColorWhenPressed,
            String sLargeTextStringIncoming,
            Font LargeTextFontIncoming,
            float fXLargeTextPositionIncoming,
            float fYLargeTextPositionIncoming,
            Color LargeTextColorIncoming,
            String sSecondTextStringIncoming,
            Font SecondTextFontIncoming,
            float fXSecondTextPositionIncoming,
            float fYSecondTextPositionIncoming,
            Color SecondTextColorIncoming,
            int iButtonTypeIncoming

            )
        {
            this.mainMenuForm = mainMenuFormIncoming;
            this.Disposed += PictureBoxButton_Disposed;
            this.ClassCreatedBy = enumClassCreatedBy.Constructor8_DualTextAndImage;
            this.rectImage = imgRectangleIncoming;
            this.colButtonBackColor = backColor;
            this.colButtonBackColorWhenPressed = backColorWhenPressed;
            // The fill brush is built from the pressed back colour, not the normal one;
            // colButtonBackColor is only stored. Changing either colour field after construction
            // does not update this brush.
            this.sb = new SolidBrush(this.colButtonBackColorWhenPressed);
            this.sTextString = sLargeTextStringIncoming;
            this.TextFont = LargeTextFontIncoming;
            this.fXTextPosition = fXLargeTextPositionIncoming;
            this.fYTextPosition = fYLargeTextPositionIncoming;
            this.TextColor = LargeTextColorIncoming;
            // Each text brush is created from the colour already stored in its field, so both
            // texts keep these colours unless the brushes are replaced.
            this.TextBrush = new SolidBrush(this.TextColor);
            this.sSecondTextString = sSecondTextStringIncoming;
            this.SecondTextFont = SecondTextFontIncoming;
            this.fXSecondTextPosition = fXSecondTextPositionIncoming;
            this.fYSecondTextPosition = fYSecondTextPositionIncoming;
            this.SecondTextColor = SecondTextColorIncoming;
            this.SecondTextBrush = new SolidBrush(this.SecondTextColor);
            this.iButtonType_Constructor8 = iButtonTypeIncoming;
            // Size and Location come from the unscaled rectangle here; AdjustToScreenSize
            // overwrites both with scaled values at the end of construction.
            this.Size = new System.Drawing.Size(rectImage.Width, rectImage.Height);
            this.Location = new System.Drawing.Point(rectImage.X, rectImage.Y);
            // Target-arrow pens, eight levels per side. On each side, levels two to seven share
            // one colour and only levels one and eight differ, for example top level one uses 255,
            // 255, 255 while top levels two to seven use 246, 244, 208. All pens are 1 pixel wide
            // and are not scaled later.
            this.LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 255, 255, 255), 1f);
            this.LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 246, 243, 205), 1f);
            this.LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 225, 224, 206), 1f);
            this.LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 219, 217, 177), 1f);
            this.LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 247, 245, 214), 1f);
            this.LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 244, 242, 199), 1f);
            this.LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 171, 169, 138), 1f);
            this.LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 231, 229, 186), 1f);
            // Pushed-state pens follow the same layout: eight levels for each of top, bottom, left
            // and right. Levels two to seven repeat one colour per side, and on the left side
            // level one also shares that colour (254, 225, 102), so only level eight differs
            // there.
            this.LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 255, 255, 255), 1f);
            this.LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 212, 38), 1f);
            this.LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 230, 209, 127), 1f);
            this.LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 230, 184, 0), 1f);
            this.LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 254, 204, 0), 1f);
            this.LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 204, 163, 0), 1f);
            this.LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow, 229, 184, 0), 1f);

            // Default X offset for the image. It survives only when the button type is not 1, 2 or
            // 3. In that case iYImagePosition, the border thickness and both reductions are not
            // set here and keep whatever values they already hold.
            this.iXImagePosition = 300;
            // Types 1, 2 and 3 give identical offsets (20, 25), a six-pixel border and 30-unit
            // reductions in width and height. All of these are unscaled values that
            // AdjustToScreenSize converts below.
            switch (this.iButtonType_Constructor8)
            {
                case 1:
                    this.iXImagePosition = 20;
                    this.iYImagePosition = 25;
                    this.PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Six_Pixels;
                    this.iImageWidthReduction = 30;
                    this.iImageHeightReduction = 30;
                    break;
                case 2:
                    this.iXImagePosition = 20;
                    this.iYImagePosition = 25;
                    this.PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Six_Pixels;
                    this.iImageWidthReduction = 30;
                    this.iImageHeightReduction = 30;
                    break;
                case 3:
                    // Only type 3 sets this flag; types 1 and 2 leave it at its existing value and
                    // are otherwise the same as type 3.
                    this.bSubTextAndNoImage = true;
                    this.iXImagePosition = 20;
                    this.iYImagePosition = 25;
                    this.PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Six_Pixels;
                    this.iImageWidthReduction = 30;
                    this.iImageHeightReduction = 30;
                    break;
            }

            // Must stay the last step, because it scales the image offsets and reductions chosen
            // by the switch and the fonts and positions stored above. Calling it a second time on
            // the same instance would multiply every value by the factor again.
            this.AdjustToScreenSize();
        }

        /// <summary>
        /// Converts the unscaled layout into screen units by multiplying by
        /// MainMenuForm.ScreenAdjustMentFactor. Integer values are rounded and float text positions
        /// are only multiplied. Fonts are rebuilt at the scaled size, and the control is moved and
        /// resized last so that it matches the scaled rectangle.
        /// </summary>
        private void AdjustToScreenSize()
        {
            // Each rectangle component is multiplied and then rounded with Math.Round to 0 digits,
            // which uses round-half-to-even. With a factor of 0.5, a rectangle of (20, 25, 30, 30)
            // becomes (10, 12, 15, 15), because 12.5 rounds to the even 12 rather than 13.
            this.rectImage = new Rectangle((int)System.Math.Round((double)(this.rectImage.X * MainMenuForm.ScreenAdjustMentFactor), 0), (int)System.Math.Round((double)(this.rectImage.Y * MainMenuForm.ScreenAdjustMentFactor), 0), (int)System.Math.Round((double)(this.rectImage.Width * MainMenuForm.ScreenAdjustMentFactor), 0), (int)System.Math.Round((double)(this.rectImage.Height * MainMenuForm.ScreenAdjustMentFactor), 0));
            // A null font is left null and no replacement is requested, so a button built without
            // a large-text font stays without one.
            if (this.TextFont != null)
            {
                // The replacement font keeps the original name and style and only changes size.
                // With a size of 12 and a factor of 1.5, the request is for 18, and the old Font
                // object is simply replaced in the field.
                this.TextFont = FontClass.GetZalriViaFont(this.TextFont.Name, (float)this.TextFont.Size * MainMenuForm.ScreenAdjustMentFactor, this.TextFont.Style);
            }
            if (this.SecondTextFont != null)
            {
                // Same rebuild for the second text font, done independently, so one font can be
                // null while the other is scaled.
                this.SecondTextFont = FontClass.GetZalriViaFont(this.SecondTextFont.Name, (float)this.SecondTextFont.Size * MainMenuForm.ScreenAdjustMentFactor, this.SecondTextFont.Style);
            }
            // Text positions are floats and keep fractional results. With a factor of 1.5, a
            // position of (15, 7) becomes (22.5, 10.5) with no rounding.
            this.fXTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
            this.fYTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
            if (this.fXSecondTextPosition != float.NaN)
            {
                // The second text position is scaled in the same way as the large text position.
                this.fXSecondTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
                this.fYSecondTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
            }
            // Image offsets and reductions are rounded to whole pixels in the same way as the
            // rectangle. With a factor of 1.5, the type 1 values 20, 25 and 30 become 30, 38 and
            // 45, where 37.5 rounds to the even 38.
            this.iXImagePosition = (int)System.Math.Round((double)(this.iXImagePosition * MainMenuForm.ScreenAdjustMentFactor), 0);
            this.iYImagePosition = (int)System.Math.Round((double)(this.iYImagePosition * MainMenuForm.ScreenAdjustMentFactor), 0);
            this.iImageWidthReduction = (int)System.Math.Round((double)(this.iImageWidthReduction * MainMenuForm.ScreenAdjustMentFactor), 0);
            this.iImageHeightReduction = (int)System.Math.Round((double)(this.iImageHeightReduction * MainMenuForm.ScreenAdjustMentFactor), 0);
            // Replaces the unscaled Size and Location set in the constructor, so the control's
            // bounds always match the scaled rectangleImage after construction.
            this.Size = new System.Drawing.Size(this.rectImage.Width, this.rectImage.Height);
            this.Location = new System.Drawing.Point(this.rectImage.X, this.rectImage.Y);
        }
    }
}
