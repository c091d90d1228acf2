/*
 * Builds and paints a menu button that shows a picture, a large caption and a second, wrapped
 * caption. The constructor copies the layout and colours it is given, builds two sets of edge pens
 * from the main form's colour mode, and picks image offsets from the button type. It then calls
 * AdjustToScreenSize to scale every pixel value once by MainMenuForm.ScreenAdjustMentFactor.
 * OnPaint reads ClassCreatedBy to choose what to draw. For the dual-text kind it draws the
 * recoloured image with its top-left pixel colour made transparent, then both strings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;


namespace ZalriVia.GraphicClasses
{
    partial class MenuPictureBoxButton : PictureBox
    {
        /// <summary>
        /// Builds the dual-text button. ClassCreatedBy is set here so OnPaint takes the dual-text
        /// branch. The positions and sizes passed in are unscaled values. They are scaled at the
        /// end by AdjustToScreenSize, which must run after the button-type switch sets the image
        /// offsets, or those offsets would stay unscaled.
        /// </summary>
        internal MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed,
                                      string sLargeTextStringIncoming, Font LargeTextFontIncoming, float fXLargeTextPositionIncoming, float fYLargeTextPositionIncoming,
                                      Color LargeTextColorIncoming,
                                      string sSecondTextStringIncoming, Font SecondTextFontIncoming, float fXSecondTextPositionIncoming, float fYSecondTextPositionIncoming,
                                      Color SecondTextColorIncoming, int iButtonTypeIncoming)
        {

            mainMenuForm = mainMenuFormIncoming;
            // Hooks this control's own Disposed event to PictureBoxButton_Disposed, so that
            // handler runs when the button is disposed.
            Disposed += new EventHandler(PictureBoxButton_Disposed);

            // OnPaint switches on this value, so it decides which parts of the button are drawn.
            ClassCreatedBy = enumClassCreatedBy.Constructor8_DualTextAndImage;
            // Kept as a mutable copy, because AdjustToScreenSize rescales its X, Y, Width and
            // Height in place.
            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // A brush is made once from the pressed colour. It is not rebuilt if
            // colButtonBackColorWhenPressed changes later.
            sb = new SolidBrush(colButtonBackColorWhenPressed);
            sTextString = sLargeTextStringIncoming;
            TextFont = LargeTextFontIncoming;
            fXTextPosition = fXLargeTextPositionIncoming;
            fYTextPosition = fYLargeTextPositionIncoming;
            TextColor = LargeTextColorIncoming;
            // The brush captures TextColor now, so a later change to TextColor does not reach the
            // text drawn by OnPaint.
            TextBrush = new SolidBrush(TextColor);

            sSecondTextString = sSecondTextStringIncoming;
            SecondTextFont = SecondTextFontIncoming;
            fXSecondTextPosition = fXSecondTextPositionIncoming;
            fYSecondTextPosition = fYSecondTextPositionIncoming;
            SecondTextColor = SecondTextColorIncoming;
            // SecondTextBrush is fed to the bounded DrawString call in OnPaint. Like TextBrush, it
            // keeps the colour it was built with.
            SecondTextBrush = new SolidBrush(SecondTextColor);

            // Chooses the image layout in the switch below.
            iButtonType_Constructor8 = iButtonTypeIncoming;

            // These values come from the unscaled rectangle. AdjustToScreenSize sets Size and
            // Location again from the scaled rectangle.
            Size = new Size(rectImage.Width, rectImage.Height);
            Location = new Point(rectImage.X, rectImage.Y);

            // Every pen colour is passed through ReturnColorAfterSettings with the main form's
            // colorToSHow, so the colours are fixed when the button is built. A later change to
            // colorToSHow does not reach these pens. In the target-arrow set, each edge has eight
            // levels, and levels two to seven share one colour. All pens are 1 pixel wide.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1f);
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1f);

            // The bottom edge follows the same pattern: level one, one shared colour for levels
            // two to seven, and a separate level eight.
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1f);
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1f);

            // The left edge uses the same eight-level scheme as the top and bottom edges.
            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1f);
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1f);

            // The right-edge target-arrow pens finish the first set of 32 pens, eight for each of
            // the four edges.
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1f);
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1f);


            // The pushed set mirrors the target-arrow set: 32 pens, eight levels for each of top,
            // bottom, left and right. Here too, levels two to seven of each edge share one colour.
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1f);
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1f);

            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1f);
            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1f);

            // On the left edge of the pushed set, levels one to seven all share one colour, and
            // only level eight differs.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1f);

            // The right-edge pushed pens finish the pushed set.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1f);
            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1f);

            // This is the horizontal image offset for any button type the switch does not match.
            // Such types keep 300 here, and the y offset, border thickness and reductions keep
            // whatever values they already had.
            iXImagePosition = 300;

            // Types 1 and 2 give the same layout. Each places the image at (20, 25) before
            // scaling, shrinks it by 30 in each direction and uses six-pixel border lines.
            switch (iButtonType_Constructor8)
            {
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
                default:

                    //Do Nothing
                    break;
            }
            // Scaling runs last so it covers both the constructor's arguments and the offsets
            // chosen above. Each call multiplies again, so the constructor calls it only once.
            AdjustToScreenSize();

        }

        /// <summary>
        /// Rescales every stored pixel measure by the static MainMenuForm.ScreenAdjustMentFactor.
        /// Integer fields use Math.Round with its default round-half-to-even rule. For example,
        /// with a factor of 1.25, a rectangle (100, 50, 200, 80) becomes (125, 62, 250, 100),
        /// because 62.5 rounds to 62.
        /// </summary>
        private void AdjustToScreenSize()
        {
            rectImage.X = (int)Math.Round((double)(rectImage.X * MainMenuForm.ScreenAdjustMentFactor), 0);
            rectImage.Y = (int)Math.Round((double)(rectImage.Y * MainMenuForm.ScreenAdjustMentFactor), 0);
            rectImage.Width = (int)Math.Round((double)(rectImage.Width * MainMenuForm.ScreenAdjustMentFactor), 0);
            rectImage.Height = (int)Math.Round((double)(rectImage.Height * MainMenuForm.ScreenAdjustMentFactor), 0);

            // A null font is left as it is. Otherwise a new font is fetched with the same name and
            // style and a scaled size. For example, 12 at a factor of 1.5 becomes 18.
            if (TextFont != null)
            {
                TextFont = FontClass.GetZalriViaFont(TextFont.Name, TextFont.Size * MainMenuForm.ScreenAdjustMentFactor, TextFont.Style);
            }
            if (SecondTextFont != null)
            {
                SecondTextFont = FontClass.GetZalriViaFont(SecondTextFont.Name, SecondTextFont.Size * MainMenuForm.ScreenAdjustMentFactor, SecondTextFont.Style);
            }

            // Text positions are floats, so they are scaled without rounding.
            fXTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
            fYTextPosition *= MainMenuForm.ScreenAdjustMentFactor;

            if (fXSecondTextPosition != float.NaN)
            {
                fXSecondTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
                fYSecondTextPosition *= MainMenuForm.ScreenAdjustMentFactor;
            }

            // The image offsets and reductions are rounded the same way as the rectangle. Type 1
            // at a factor of 1.5 gives x 30, y 38 (37.5 rounds to even) and reductions of 45.
            iXImagePosition = (int)Math.Round((double)(iXImagePosition * MainMenuForm.ScreenAdjustMentFactor), 0);
            iYImagePosition = (int)Math.Round((double)(iYImagePosition * MainMenuForm.ScreenAdjustMentFactor), 0);
            iImageWidthReduction = (int)Math.Round((double)(iImageWidthReduction * MainMenuForm.ScreenAdjustMentFactor), 0);
            iImageHeightReduction = (int)Math.Round((double)(iImageHeightReduction * MainMenuForm.ScreenAdjustMentFactor), 0);

            // The control's size and position are reapplied from the scaled rectangle, replacing
            // the unscaled values set in the constructor.
            Size = new Size(rectImage.Width, rectImage.Height);
            Location = new Point(rectImage.X, rectImage.Y);
        }
        /// <summary>
        /// This property hides PictureBox.Image. The setter casts the value to Bitmap, so passing
        /// an Image that is not a Bitmap throws an InvalidCastException. The setter stores the
        /// day/night-adjusted bitmap that SetRightColorsBitmap returns, and the getter returns that
        /// adjusted bitmap, not the value that was passed in.
        /// </summary>
        internal Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = SetRightColourSettingsForDayAndNightClass.SetRightColorsBitmap(mainMenuForm.colorToSHow, (Bitmap)value);
            }
        }

        /// <summary>
        /// Takes the top-left pixel as the colour to treat as background. It needs a non-null image
        /// of at least one pixel, or the call throws.
        /// </summary>
        private Color BackgroundImageColor()
        {
            return (image.GetPixel(0, 0));
        }

        /// <summary>
        /// Does not call base.OnPaint, so only what this switch draws appears, and Paint event
        /// subscribers are not raised. The cases that draw an image need Image to be set first.
        /// Each image draw passes the background colour as both the low and high colour key, so
        /// only that exact colour becomes transparent.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ImageAttributes imgAttr;
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_ImageAndText:
                    imgAttr = new ImageAttributes();
                    imgAttr.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                    // The source is the whole bitmap in pixels, and the target size is the scaled
                    // bitmap size minus the scaled reductions. For example, a 64x64 image at a
                    // factor of 1.5 with reductions of 45 is drawn 96 − 45 = 51 pixels square at
                    // (30, 38).
                    e.Graphics.DrawImage(this.Image,
                                               new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round((double)(Image.Width * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round((double)(Image.Height * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                               0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, imgAttr);
                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                    break;

                case enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons:
                    imgAttr = new ImageAttributes();
                    imgAttr.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                    e.Graphics.DrawImage(this.Image,
                                               new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round((double)(Image.Width * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round((double)(Image.Height * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                               0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, imgAttr);
                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                    break;

                // The image-only cases draw the keyed image with the same rectangle but no text.
                case enumClassCreatedBy.Constructor2_OnlyImage:
                    imgAttr = new ImageAttributes();
                    imgAttr.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                    e.Graphics.DrawImage(this.Image,
                                               new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round((double)(Image.Width * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round((double)(Image.Height * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                               0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, imgAttr);
                    break;
                case enumClassCreatedBy.Constructor5_OnlyImage_SpecialButtons:
                    imgAttr = new ImageAttributes();
                    imgAttr.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                    e.Graphics.DrawImage(this.Image,
                                               new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round((double)(Image.Width * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round((double)(Image.Height * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                               0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, imgAttr);
                    break;
                // The text-only cases draw just the first string at its scaled position and use no
                // image.
                case enumClassCreatedBy.Constructor3_OnlyText:
                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                    break;
                case enumClassCreatedBy.Constructor6_OnlyText_SpecialButtons:
                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                    break;
                case enumClassCreatedBy.Constructor7_OnlyText_RadioButton:
                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                    break;

                // Draws the picture, then the large caption at a point, then the second caption.
                case enumClassCreatedBy.Constructor8_DualTextAndImage:
                    imgAttr = new ImageAttributes();
                    imgAttr.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                    e.Graphics.DrawImage(this.Image,
                                               new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round((double)(Image.Width * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round((double)(Image.Height * MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                               0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, imgAttr);
                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                    // The second caption is laid out in a box, so it wraps within that width. The
                    // box starts at the scaled second-text position and is as tall as the control.
                    // Its width is the control width minus the unscaled image width, 10 and the
                    // image x offset. For example, 300 − 64 − 10 − 30 = 196.
                    e.Graphics.DrawString(sSecondTextString, SecondTextFont, SecondTextBrush, new RectangleF(fXSecondTextPosition, fYSecondTextPosition, this.Width - Image.Width - 10 - iXImagePosition, this.Height));
                    break;
                // Any other ClassCreatedBy value draws nothing.
                default:
                    //Do Nothing
                    break;
            }
        }
    }
}
