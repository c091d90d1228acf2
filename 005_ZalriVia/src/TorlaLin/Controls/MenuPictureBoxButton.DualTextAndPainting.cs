/*
 * Builds and paints a menu button that shows an image with two separately styled text strings. The
 * constructor stores the form, colours, fonts and positions, and prepares brushes and a large set
 * of one-pixel pens tinted through SetRightColourSettingsForDayAndNightClass. It then picks the
 * image placement from the button type and finally calls AdjustToScreenSize, which rescales every
 * stored coordinate, size and font by MainMenuForm.ScreenAdjustMentFactor in place. The Image
 * property passes any assigned bitmap through SetRightColorsBitmap with the form's colorToSHow.
 * OnPaint reads the scaled fields and the ClassCreatedBy tag to decide what to draw, keying out
 * the image's top-left pixel colour so it becomes transparent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Controls
{
    public partial class MenuPictureBoxButton : PictureBox
    {
        /// <summary>
        /// Sets up a button that paints an image, a large text and a second text. Rectangle, font
        /// sizes and text positions are taken as unscaled values, because the AdjustToScreenSize
        /// call at the end multiplies them by the screen factor; passing values that are already
        /// scaled would scale them twice.
        /// </summary>
        public MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming,
                            System.Drawing.Rectangle imgRectangleIncoming,
                            Color backColor,
                            Color backColorWhenPressed,
                            string sLargeTextStringIncoming,
                            Font LargeTextFontIncoming,
                            float fXLargeTextPositionIncoming, float fYLargeTextPositionIncoming,
                            Color LargeTextColorIncoming,
                            string sSecondTextStringIncoming,
                            Font SecondTextFontIncoming,
                            float fXSecondTextPositionIncoming, float fYSecondTextPositionIncoming,
                            Color SecondTextColorIncoming,
                            int iButtonTypeIncoming)
        {
            // Assigned first because every pen created below reads mainMenuForm.colorToSHow, and
            // the Image setter needs it too; moving this line further down would make those calls
            // read the field before it is set.
            mainMenuForm = mainMenuFormIncoming;

            // Hooks PictureBoxButton_Disposed to the control's Disposed event, so that handler
            // runs when the control is disposed.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);

            // This tag selects the Constructor8_DualTextAndImage branch in OnPaint, which is the
            // only branch that draws the second text.
            ClassCreatedBy = enumClassCreatedBy.Constructor8_DualTextAndImage;

            // rectImage holds the unscaled position and size until AdjustToScreenSize rewrites it
            // in place.
            rectImage = imgRectangleIncoming;

            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // sb is built from the pressed colour rather than the normal back colour; in this
            // constructor the normal colour is only stored.
            sb = new SolidBrush(colButtonBackColorWhenPressed);

            // The large-text arguments fill the same fields that the other OnPaint branches use
            // for their single text, so all branches share the same DrawString call for it.
            sTextString = sLargeTextStringIncoming;
            TextFont = LargeTextFontIncoming;
            fXTextPosition = fXLargeTextPositionIncoming;
            fYTextPosition = fYLargeTextPositionIncoming;
            TextColor = LargeTextColorIncoming;
            // Brushes are created once here, and OnPaint reuses them on every repaint.
            TextBrush = new SolidBrush(TextColor);

            // The second text has its own font, position, colour and brush. Only the
            // Constructor8_DualTextAndImage branch of OnPaint reads them.
            sSecondTextString = sSecondTextStringIncoming;
            SecondTextFont = SecondTextFontIncoming;
            fXSecondTextPosition = fXSecondTextPositionIncoming;
            fYSecondTextPosition = fYSecondTextPositionIncoming;
            SecondTextColor = SecondTextColorIncoming;
            SecondTextBrush = new SolidBrush(SecondTextColor);

            // Only values 1 and 2 are handled by the switch further down; any other value leaves
            // the default layout in place.
            iButtonType_Constructor8 = iButtonTypeIncoming;

            // Provisional size and location taken from the unscaled rectangle; AdjustToScreenSize
            // overwrites both with scaled values at its end.
            this.Size = new System.Drawing.Size(rectImage.Width, rectImage.Height);
            this.Location = new System.Drawing.Point(rectImage.X, rectImage.Y);

            // Each pen is one pixel wide, and its colour is first passed through
            // ReturnColorAfterSettings with the form's colorToSHow, so the whole set follows one
            // colour setting. The pens are grouped by edge (top, bottom, left, right) and by level
            // one to eight. In every group, levels two to seven share one colour and level eight
            // has a colour of its own.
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

            // The Pushed set repeats the same edge-and-level layout with a second palette. Pen
            // colours are fixed when the button is built, so a later change of colorToSHow does
            // not alter them unless the pens are recreated.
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

            // Default X for button types the switch does not handle; types 1 and 2 replace it with
            // 20.
            iXImagePosition = 300;

            // Types 1 and 2 set the same layout: the image at (20, 25), the six-pixel border
            // setting, and 30-unit reductions of the drawn image size. Any other type keeps X at
            // 300 and leaves Y, the border setting and both reductions at whatever values the
            // fields already hold.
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
            }

            // Must remain the last step. It multiplies the rectangle, fonts, text positions and
            // image offsets in place, so anything assigned after it would stay unscaled, and a
            // second call would scale everything twice.
            AdjustToScreenSize();
        }

        /// <summary>
        /// Rescales the stored layout by MainMenuForm.ScreenAdjustMentFactor. Integer fields go
        /// through Math.Round with its default round-to-even rule. With a factor of 1.5, an X of
        /// 100 becomes 150; a width of 85 gives 127.5, which rounds to 128; a width of 83 gives
        /// 124.5, which rounds to 124.
        /// </summary>
        private void AdjustToScreenSize()
        {
            rectImage.X = (int)Math.Round(rectImage.X * (MainMenuForm.ScreenAdjustMentFactor), 0);
            rectImage.Y = (int)Math.Round(rectImage.Y * (MainMenuForm.ScreenAdjustMentFactor), 0);
            rectImage.Width = (int)Math.Round(rectImage.Width * (MainMenuForm.ScreenAdjustMentFactor), 0);
            rectImage.Height = (int)Math.Round(rectImage.Height * (MainMenuForm.ScreenAdjustMentFactor), 0);

            // Each font is replaced by a new one from FontClass.GetZalriViaFont at the scaled
            // size, keeping its name and style; a null font is left as it is.
            if (TextFont != null) { TextFont = FontClass.GetZalriViaFont(TextFont.Name, TextFont.Size * (MainMenuForm.ScreenAdjustMentFactor), TextFont.Style); }

            if (SecondTextFont != null) { SecondTextFont = FontClass.GetZalriViaFont(SecondTextFont.Name, SecondTextFont.Size * (MainMenuForm.ScreenAdjustMentFactor), SecondTextFont.Style); }

            // Text positions stay float and are not rounded, so DrawString receives fractional
            // coordinates; with a factor of 1.5, a position of 15 becomes 22.5.
            fXTextPosition = fXTextPosition * MainMenuForm.ScreenAdjustMentFactor;
            fYTextPosition = fYTextPosition * MainMenuForm.ScreenAdjustMentFactor;

            if (fXSecondTextPosition != float.NaN)
            {
                // The second text's coordinates get the same factor as the large text.
                fXSecondTextPosition = fXSecondTextPosition * MainMenuForm.ScreenAdjustMentFactor;
                fYSecondTextPosition = fYSecondTextPosition * MainMenuForm.ScreenAdjustMentFactor;
            }

            // With a factor of 1.5, the type 1 values become X 30, Y 37.5 rounded to 38, and both
            // reductions 45.
            iXImagePosition = (int)Math.Round(iXImagePosition * MainMenuForm.ScreenAdjustMentFactor, 0);
            iYImagePosition = (int)Math.Round(iYImagePosition * MainMenuForm.ScreenAdjustMentFactor, 0);
            iImageWidthReduction = (int)Math.Round(iImageWidthReduction * MainMenuForm.ScreenAdjustMentFactor, 0);
            iImageHeightReduction = (int)Math.Round(iImageHeightReduction * MainMenuForm.ScreenAdjustMentFactor, 0);

            // Applies the scaled rectangle to the control, replacing the provisional size and
            // location set in the constructor.
            this.Size = new System.Drawing.Size(rectImage.Width, rectImage.Height);
            this.Location = new System.Drawing.Point(rectImage.X, rectImage.Y);
        }

        /// <summary>
        /// Hides PictureBox.Image. The setter stores whatever SetRightColorsBitmap returns for the
        /// value and the form's colorToSHow, and the getter returns that stored result. The base
        /// PictureBox therefore never receives the picture; OnPaint draws it itself. The value is
        /// cast to Bitmap, so assigning an Image that is not a Bitmap throws InvalidCastException.
        /// </summary>
        public System.Drawing.Image Image
        {
            get { return image; }
            set { image = SetRightColourSettingsForDayAndNightClass.SetRightColorsBitmap(mainMenuForm.colorToSHow, (Bitmap)value); }
        }

        /// <summary>
        /// Takes the colour of the top-left pixel as the background colour to key out. It reads
        /// image directly, so every image branch of OnPaint needs Image to be assigned before the
        /// first paint.
        /// </summary>
        private Color BackgroundImageColor()
        {
            return image.GetPixel(0, 0);
        }

        /// <summary>
        /// Chooses what to draw from ClassCreatedBy. All image branches follow one recipe. The
        /// top-left pixel colour is set as both the low and the high colour key, so exactly that
        /// colour becomes transparent. The whole source bitmap, measured in pixels, is then
        /// stretched into a destination at (iXImagePosition, iYImagePosition), whose size is the
        /// image size times the factor minus the scaled reduction. Text-only branches draw only the
        /// large text and never touch Image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            switch (ClassCreatedBy)
            {
                // Image plus large text; Constructor4 below draws exactly the same pair.
                case enumClassCreatedBy.Constructor1_ImageAndText:

                    // A new ImageAttributes is built on every paint, and BackgroundImageColor is
                    // read twice, once for each end of the key range.
                    ImageAttributes b = new ImageAttributes();
                    b.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                    // Example: a 100 by 80 pixel image with a factor of 1.5 and type 1 reductions
                    // of 45 gives a 105 by 75 destination at (30, 38).
                    e.Graphics.DrawImage(Image,
                                                new Rectangle(iXImagePosition, iYImagePosition,                                                           // Dest. image & rect.
                                                              (int)Math.Round(Image.Width * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round(Image.Height * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                                              0, 0,                                                                                       // x, y
                                                              Image.Width,                                                                                // Width
                                                              Image.Height,                                                                               // Height
                                                              GraphicsUnit.Pixel,                                                                         // Units of measurement
                                                              b);

                    // The large text is drawn after the image, so it lands on top wherever the two
                    // overlap.
                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                    break;

                case enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons:

                    ImageAttributes c = new ImageAttributes();
                    c.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                    e.Graphics.DrawImage(Image,
                                                new Rectangle(iXImagePosition, iYImagePosition,                                                           // Dest. image & rect.
                                                              (int)Math.Round(Image.Width * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round(Image.Height * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                                              0, 0,                                                                                       // x, y
                                                              Image.Width,                                                                                // Width
                                                              Image.Height,                                                                               // Height
                                                              GraphicsUnit.Pixel,                                                                         // Units of measurement
                                                              c);

                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                    break;

                // Image-only branches: the same keyed image drawing with no text, so TextFont may
                // be unset for these.
                case enumClassCreatedBy.Constructor2_OnlyImage:

                    ImageAttributes d = new ImageAttributes();
                    d.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                    e.Graphics.DrawImage(Image,
                                                new Rectangle(iXImagePosition, iYImagePosition,                                                           // Dest. image & rect.
                                                              (int)Math.Round(Image.Width * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round(Image.Height * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                                              0, 0,                                                                                       // x, y
                                                              Image.Width,                                                                                // Width
                                                              Image.Height,                                                                               // Height
                                                              GraphicsUnit.Pixel,                                                                         // Units of measurement
                                                              d);

                    break;

                case enumClassCreatedBy.Constructor5_OnlyImage_SpecialButtons:

                    ImageAttributes d2 = new ImageAttributes();
                    d2.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                    e.Graphics.DrawImage(Image,
                                                new Rectangle(iXImagePosition, iYImagePosition,                                                           // Dest. image & rect.
                                                              (int)Math.Round(Image.Width * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round(Image.Height * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                                              0, 0,                                                                                       // x, y
                                                              Image.Width,                                                                                // Width
                                                              Image.Height,                                                                               // Height
                                                              GraphicsUnit.Pixel,                                                                         // Units of measurement
                                                              d2);

                    break;

                // Text-only branches: no image is needed, so BackgroundImageColor is never called
                // on these paths.
                case enumClassCreatedBy.Constructor3_OnlyText:

                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);

                    break;

                case enumClassCreatedBy.Constructor6_OnlyText_SpecialButtons:

                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);

                    break;

                case enumClassCreatedBy.Constructor7_OnlyText_RadioButton:

                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);

                    break;

                // The branch this constructor selects: the keyed image, then the large text, then
                // the wrapped second text.
                case enumClassCreatedBy.Constructor8_DualTextAndImage:

                    ImageAttributes imageAttr = new ImageAttributes();
                    imageAttr.SetColorKey(BackgroundImageColor(), BackgroundImageColor());

                    e.Graphics.DrawImage(Image,
                                                new Rectangle(iXImagePosition, iYImagePosition,                                                           // Dest. image & rect.
                                                              (int)Math.Round(Image.Width * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageWidthReduction, (int)Math.Round(Image.Height * (MainMenuForm.ScreenAdjustMentFactor), 0) - iImageHeightReduction),
                                                              0, 0,                                                                                       // x, y
                                                              Image.Width,                                                                                // Width
                                                              Image.Height,                                                                               // Height
                                                              GraphicsUnit.Pixel,                                                                         // Units of measurement
                                                              imageAttr);

                    e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                    // The second text is laid out in a rectangle, so it wraps inside it. The
                    // rectangle starts at the scaled second position, spans the full control
                    // height, and is as wide as the control width minus the unscaled image width,
                    // a 10-pixel gap and the image X. For a 450-pixel control, a 100-pixel image
                    // and an X of 30, the width is 450 - 100 - 10 - 30 = 310.
                    e.Graphics.DrawString(sSecondTextString, SecondTextFont, SecondTextBrush, new RectangleF(fXSecondTextPosition, fYSecondTextPosition, this.Width - Image.Width - 10 - iXImagePosition, this.Height));

                    break;
            }
        }
    }
}
