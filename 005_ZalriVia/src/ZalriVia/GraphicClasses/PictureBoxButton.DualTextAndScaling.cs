/*
 * Adds a constructor that builds a button control carrying two text strings and a numeric type
 * code, plus a helper that rescales the button's geometry to the screen. The constructor stores
 * the caller's rectangle, colors, fonts and text positions, creates brushes and two sets of
 * 1-pixel pens whose colors pass through
 * SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings with the main form's
 * colorToSHow value, then picks image offsets and border thickness from the type code. It ends by
 * calling AdjustToScreenSize, which multiplies the stored coordinates, sizes and font sizes by
 * MainMenuForm.ScreenAdjustMentFactor and resizes and moves the control. The order matters: every
 * field that gets scaled must be filled before that call, because scaling rewrites the values in
 * place.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ImageLibrary;
using System;
using ZalriVia.GnssPositioning;

namespace ZalriVia.GraphicClasses
{
    internal partial class PictureBoxButton : PictureBox
    {

        //***************************************************************************************************
        internal PictureBoxButton(MainMenuForm mainMenuFormIncoming, System.Drawing.Rectangle imgRectangleIncoming,
            Color backColor, Color backColorWhenPressed,
            string sLargeTextStringIncoming, Font LargeTextFontIncoming, float fXLargeTextPositionIncoming, float fYLargeTextPositionIncoming, Color LargeTextColorIncoming,
            string sSecondTextStringIncoming, Font SecondTextFontIncoming, float fXSecondTextPositionIncoming, float fYSecondTextPositionIncoming, Color SecondTextColorIncoming,
            int iButtonTypeIncoming)
        //***************************************************************************************************
        {
            // The form reference must be stored before the pen block below, because every pen
            // color is computed from mainMenuForm.colorToSHow; a null form would throw there.
            mainMenuForm = mainMenuFormIncoming;
            // Hooks the Disposed event to PictureBoxButton_Disposed, so that handler runs whenever
            // this control is disposed.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);

            // Tags the instance with the enum value tied to this constructor; other code can read
            // ClassCreatedBy to see how the instance was built.
            ClassCreatedBy = enumClassCreatedBy.Constructor8_DualTextAndImage;

            // The rectangle is still in unscaled units here; AdjustToScreenSize later replaces it
            // with a scaled copy.
            rectImage = imgRectangleIncoming;
            
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // The shared brush sb is made from the pressed color, not the normal back color;
            // colButtonBackColor is kept only as a Color value.
            sb = new SolidBrush(colButtonBackColorWhenPressed);
            
            sTextString = sLargeTextStringIncoming;
            TextFont = LargeTextFontIncoming;
            fXTextPosition = fXLargeTextPositionIncoming;
            fYTextPosition = fYLargeTextPositionIncoming;
            TextColor = LargeTextColorIncoming;
            // The brushes take the colors as given; colors are not touched by screen scaling, only
            // positions and font sizes are.
            TextBrush = new SolidBrush(TextColor);

            sSecondTextString = sSecondTextStringIncoming;
            SecondTextFont = SecondTextFontIncoming;
            // The second X position may be float.NaN; AdjustToScreenSize checks only X for NaN
            // and, when it is NaN, leaves both second-text coordinates unscaled.
            fXSecondTextPosition = fXSecondTextPositionIncoming;
            fYSecondTextPosition = fYSecondTextPositionIncoming;
            SecondTextColor = SecondTextColorIncoming;
            SecondTextBrush = new SolidBrush(SecondTextColor);

            // Only the values 1, 2 and 3 are handled by the switch below; any other value keeps
            // the defaults.
            iButtonType_Constructor8 = iButtonTypeIncoming;

            // Size and Location are set here from the unscaled rectangle and are set again with
            // scaled values at the end of AdjustToScreenSize, so these assignments are
            // overwritten.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            this.Location = new System.Drawing.Point(rectImage.X, rectImage.Y);

            // Builds 32 one-pixel pens, one per level (one to eight) and side (top, bottom, left,
            // right). Level one on each side has its own color, levels two to seven share one
            // color per side, and level eight differs again. For example, every bottom pen from
            // level two to seven uses 196, 194, 158. Pen widths are fixed at 1 and are not changed
            // by AdjustToScreenSize.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);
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

            // A second set of 32 pens follows the same level and side pattern with a different
            // palette. For example, top levels two to seven use 254, 214, 50, while level eight
            // uses 254, 212, 38.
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

            // The default X offset of 300 applies only when the type code is not 1, 2 or 3. In
            // that case the Y offset, border thickness and size reductions are not assigned here.
            iXImagePosition = 300;

            // Cases 1 and 2 assign identical values. Case 3 assigns the same values and also sets
            // bSubTextAndNoImage. With a factor of 1.25, the offset 20 becomes 25 and 25 becomes
            // 31 after scaling.
            switch (iButtonType_Constructor8){

                case 1:
                    iXImagePosition = 20;
                    iYImagePosition = 25;
                    PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Six_Pixels;
                    iImageWidthReduction = 30;
                    iImageHeightReduction = 30;
                    break;

                case 2:
                    iXImagePosition = 20;
                    iYImagePosition = 25;
                    PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Six_Pixels;
                    iImageWidthReduction = 30;
                    iImageHeightReduction = 30;
                    break;

                case 3:
                    // This flag is set only for type 3.
                    bSubTextAndNoImage = true;
                    iXImagePosition = 20;
                    iYImagePosition = 25;
                    PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Six_Pixels;
                    iImageWidthReduction = 30;
                    iImageHeightReduction = 30;
                    break;
            }

            // Must run after every field above has been assigned, since it scales them in place. A
            // second call would scale everything again; with a factor of 1.25 it would give 1.5625
            // times the original values.
            AdjustToScreenSize();

        }//close constructor 8
        //*********************************************************************************
        private void AdjustToScreenSize()
        //*********************************************************************************
        {
            // Each rectangle component is scaled and rounded to a whole pixel. With a factor of
            // 1.25, (100, 40, 200, 80) becomes (125, 50, 250, 100). Math.Round with zero digits
            // rounds halves to the even neighbour, so 10 × 1.25 = 12.5 becomes 12.
            rectImage = new System.Drawing.Rectangle((int)Math.Round(rectImage.X * MainMenuForm.ScreenAdjustMentFactor, 0),
                (int)Math.Round(rectImage.Y * MainMenuForm.ScreenAdjustMentFactor, 0),
                (int)Math.Round(rectImage.Width * MainMenuForm.ScreenAdjustMentFactor, 0),
                (int)Math.Round(rectImage.Height * MainMenuForm.ScreenAdjustMentFactor, 0));
            // A null font is skipped. Otherwise a new font with the same name and style is fetched
            // from FontClass.GetZalriViaFont at the scaled size; for example, 12 points with a
            // factor of 1.25 gives 15 points.
            if (TextFont != null) TextFont = FontClass.GetZalriViaFont(TextFont.Name, (float)(TextFont.Size * MainMenuForm.ScreenAdjustMentFactor), TextFont.Style);
            if (SecondTextFont != null) SecondTextFont = FontClass.GetZalriViaFont(SecondTextFont.Name, (float)(SecondTextFont.Size * MainMenuForm.ScreenAdjustMentFactor), SecondTextFont.Style);

            // Text positions stay as floats, so they are scaled without rounding; 18 × 1.25 gives
            // 22.5.
            fXTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
            fYTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
            // Only the X value is tested for NaN, and the Y value is scaled together with it. A
            // NaN X therefore also leaves Y at its unscaled value.
            if (!float.IsNaN(fXSecondTextPosition))
            {
                fXSecondTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
                fYSecondTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
            }

            // Offsets and reductions are integers, so each one is rounded after scaling. For type
            // 1 with a factor of 1.25, the width reduction of 30 gives 37.5, which rounds to the
            // even value 38.
            iXImagePosition = (int)Math.Round(iXImagePosition * MainMenuForm.ScreenAdjustMentFactor, 0);
            iYImagePosition = (int)Math.Round(iYImagePosition * MainMenuForm.ScreenAdjustMentFactor, 0);
            iImageWidthReduction = (int)Math.Round(iImageWidthReduction * MainMenuForm.ScreenAdjustMentFactor, 0);
            iImageHeightReduction = (int)Math.Round(iImageHeightReduction * MainMenuForm.ScreenAdjustMentFactor, 0);

            // Applies the scaled rectangle to the control, replacing the unscaled size and
            // location set in the constructor.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            this.Location = new System.Drawing.Point(rectImage.X, rectImage.Y);
        }//close AdjustToScreenSize

    }//close class
}//close namespace
