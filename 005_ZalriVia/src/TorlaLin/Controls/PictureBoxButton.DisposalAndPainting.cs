/*
 * Releases the button's drawing resources when it is disposed, repositions its caption when the
 * text changes, and paints it according to the constructor that built it. ClassCreatedBy picks the
 * branch in both ChangeText and OnPaint. Kinds with an image draw a recoloured bitmap, scaled by
 * MainMenuForm.ScreenAdjustMentFactor, with its top-left pixel colour made transparent. Kinds with
 * text draw sTextString at fXTextPosition and fYTextPosition, which ChangeText computes before
 * calling Invalidate so that OnPaint redraws with them. The Image setter stores the recoloured
 * bitmap in image, and both OnPaint and the Disposed handler use that field.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;


namespace TorlaLin.Controls
{
    #region PictureBox

    public partial class PictureBoxButton : PictureBox
    {
        /// <summary>
        /// Handles the control's Disposed event. It releases every GDI+ object the button holds:
        /// the sixty-four arrow and pushed pens (levels One to Eight for each of the top, bottom,
        /// left and right sides, in a TargetArrow set and a Pushed set), the stored image, both
        /// text brushes and the Graphics fields. It also detaches this handler and the calculator
        /// handlers, so no event source keeps calling into the disposed control.
        /// </summary>
        private void PictureBoxButton_Disposed(object sender, System.EventArgs e)
        {
            if (sb != null)
            {
                sb.Dispose();
            }
            // Pens are grouped by side and then by level One to Eight. The TargetArrow set comes
            // first, in the order Top, Bottom, Left, Right, and the Pushed set below uses the same
            // order.
            if (LevelOneTopTargetArrowPen != null)
            {
                LevelOneTopTargetArrowPen.Dispose();
            }
            if (LevelTwoTopTargetArrowPen != null)
            {
                LevelTwoTopTargetArrowPen.Dispose();
            }
            if (LevelThreeTopTargetArrowPen != null)
            {
                LevelThreeTopTargetArrowPen.Dispose();
            }
            if (LevelFourTopTargetArrowPen != null)
            {
                LevelFourTopTargetArrowPen.Dispose();
            }
            if (LevelFiveTopTargetArrowPen != null)
            {
                LevelFiveTopTargetArrowPen.Dispose();
            }
            if (LevelSixTopTargetArrowPen != null)
            {
                LevelSixTopTargetArrowPen.Dispose();
            }
            if (LevelSevenTopTargetArrowPen != null)
            {
                LevelSevenTopTargetArrowPen.Dispose();
            }
            if (LevelEightTopTargetArrowPen != null)
            {
                LevelEightTopTargetArrowPen.Dispose();
            }
            if (LevelOneBottomTargetArrowPen != null)
            {
                LevelOneBottomTargetArrowPen.Dispose();
            }
            if (LevelTwoBottomTargetArrowPen != null)
            {
                LevelTwoBottomTargetArrowPen.Dispose();
            }
            if (LevelThreeBottomTargetArrowPen != null)
            {
                LevelThreeBottomTargetArrowPen.Dispose();
            }
            if (LevelFourBottomTargetArrowPen != null)
            {
                LevelFourBottomTargetArrowPen.Dispose();
            }
            if (LevelFiveBottomTargetArrowPen != null)
            {
                LevelFiveBottomTargetArrowPen.Dispose();
            }
            if (LevelSixBottomTargetArrowPen != null)
            {
                LevelSixBottomTargetArrowPen.Dispose();
            }
            if (LevelSevenBottomTargetArrowPen != null)
            {
                LevelSevenBottomTargetArrowPen.Dispose();
            }
            if (LevelEightBottomTargetArrowPen != null)
            {
                LevelEightBottomTargetArrowPen.Dispose();
            }
            if (LevelOneLeftTargetArrowPen != null)
            {
                LevelOneLeftTargetArrowPen.Dispose();
            }
            if (LevelTwoLeftTargetArrowPen != null)
            {
                LevelTwoLeftTargetArrowPen.Dispose();
            }
            if (LevelThreeLeftTargetArrowPen != null)
            {
                LevelThreeLeftTargetArrowPen.Dispose();
            }
            if (LevelFourLeftTargetArrowPen != null)
            {
                LevelFourLeftTargetArrowPen.Dispose();
            }
            if (LevelFiveLeftTargetArrowPen != null)
            {
                LevelFiveLeftTargetArrowPen.Dispose();
            }
            if (LevelSixLeftTargetArrowPen != null)
            {
                LevelSixLeftTargetArrowPen.Dispose();
            }
            if (LevelSevenLeftTargetArrowPen != null)
            {
                LevelSevenLeftTargetArrowPen.Dispose();
            }
            if (LevelEightLeftTargetArrowPen != null)
            {
                LevelEightLeftTargetArrowPen.Dispose();
            }
            if (LevelOneRightTargetArrowPen != null)
            {
                LevelOneRightTargetArrowPen.Dispose();
            }
            if (LevelTwoRightTargetArrowPen != null)
            {
                LevelTwoRightTargetArrowPen.Dispose();
            }
            if (LevelThreeRightTargetArrowPen != null)
            {
                LevelThreeRightTargetArrowPen.Dispose();
            }
            if (LevelFourRightTargetArrowPen != null)
            {
                LevelFourRightTargetArrowPen.Dispose();
            }
            if (LevelFiveRightTargetArrowPen != null)
            {
                LevelFiveRightTargetArrowPen.Dispose();
            }
            if (LevelSixRightTargetArrowPen != null)
            {
                LevelSixRightTargetArrowPen.Dispose();
            }
            if (LevelSevenRightTargetArrowPen != null)
            {
                LevelSevenRightTargetArrowPen.Dispose();
            }
            if (LevelEightRightTargetArrowPen != null)
            {
                LevelEightRightTargetArrowPen.Dispose();
            }
            // The Pushed pens mirror the TargetArrow layout. A new level or side has to be added
            // to both sets here and again to the null-conditional pass further down.
            if (LevelOneTopPushedPen != null)
            {
                LevelOneTopPushedPen.Dispose();
            }
            if (LevelTwoTopPushedPen != null)
            {
                LevelTwoTopPushedPen.Dispose();
            }
            if (LevelThreeTopPushedPen != null)
            {
                LevelThreeTopPushedPen.Dispose();
            }
            if (LevelFourTopPushedPen != null)
            {
                LevelFourTopPushedPen.Dispose();
            }
            if (LevelFiveTopPushedPen != null)
            {
                LevelFiveTopPushedPen.Dispose();
            }
            if (LevelSixTopPushedPen != null)
            {
                LevelSixTopPushedPen.Dispose();
            }
            if (LevelSevenTopPushedPen != null)
            {
                LevelSevenTopPushedPen.Dispose();
            }
            if (LevelEightTopPushedPen != null)
            {
                LevelEightTopPushedPen.Dispose();
            }
            if (LevelOneBottomPushedPen != null)
            {
                LevelOneBottomPushedPen.Dispose();
            }
            if (LevelTwoBottomPushedPen != null)
            {
                LevelTwoBottomPushedPen.Dispose();
            }
            if (LevelThreeBottomPushedPen != null)
            {
                LevelThreeBottomPushedPen.Dispose();
            }
            if (LevelFourBottomPushedPen != null)
            {
                LevelFourBottomPushedPen.Dispose();
            }
            if (LevelFiveBottomPushedPen != null)
            {
                LevelFiveBottomPushedPen.Dispose();
            }
            if (LevelSixBottomPushedPen != null)
            {
                LevelSixBottomPushedPen.Dispose();
            }
            if (LevelSevenBottomPushedPen != null)
            {
                LevelSevenBottomPushedPen.Dispose();
            }
            if (LevelEightBottomPushedPen != null)
            {
                LevelEightBottomPushedPen.Dispose();
            }
            if (LevelOneLeftPushedPen != null)
            {
                LevelOneLeftPushedPen.Dispose();
            }
            if (LevelTwoLeftPushedPen != null)
            {
                LevelTwoLeftPushedPen.Dispose();
            }
            if (LevelThreeLeftPushedPen != null)
            {
                LevelThreeLeftPushedPen.Dispose();
            }
            if (LevelFourLeftPushedPen != null)
            {
                LevelFourLeftPushedPen.Dispose();
            }
            if (LevelFiveLeftPushedPen != null)
            {
                LevelFiveLeftPushedPen.Dispose();
            }
            if (LevelSixLeftPushedPen != null)
            {
                LevelSixLeftPushedPen.Dispose();
            }
            if (LevelSevenLeftPushedPen != null)
            {
                LevelSevenLeftPushedPen.Dispose();
            }
            if (LevelEightLeftPushedPen != null)
            {
                LevelEightLeftPushedPen.Dispose();
            }
            if (LevelOneRightPushedPen != null)
            {
                LevelOneRightPushedPen.Dispose();
            }
            if (LevelTwoRightPushedPen != null)
            {
                LevelTwoRightPushedPen.Dispose();
            }
            if (LevelThreeRightPushedPen != null)
            {
                LevelThreeRightPushedPen.Dispose();
            }
            if (LevelFourRightPushedPen != null)
            {
                LevelFourRightPushedPen.Dispose();
            }
            if (LevelFiveRightPushedPen != null)
            {
                LevelFiveRightPushedPen.Dispose();
            }
            if (LevelSixRightPushedPen != null)
            {
                LevelSixRightPushedPen.Dispose();
            }
            if (LevelSevenRightPushedPen != null)
            {
                LevelSevenRightPushedPen.Dispose();
            }
            if (LevelEightRightPushedPen != null)
            {
                LevelEightRightPushedPen.Dispose();
            }

            // Disposing image releases the recoloured bitmap produced by the Image setter. OnPaint
            // reads this bitmap through BackgroundImageColor and DrawImage, so a repaint after
            // this point would touch a disposed bitmap.
            if (image != null)
            {
                image.Dispose();
            }
            // TextBrush and SecondTextBrush are the brushes OnPaint passes to DrawString for the
            // main caption and the secondary caption.
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (SecondTextBrush != null)
            {
                SecondTextBrush.Dispose();
            }
            // Each -= removes at most one matching subscription of this handler from Disposed.
            // Removing a handler that is not subscribed leaves the event unchanged.
            if (this != null)
            {
                Disposed -= PictureBoxButton_Disposed;
            }
            if (this != null)
            {
                Disposed -= PictureBoxButton_Disposed;
            }
            if (this != null)
            {
                Disposed -= PictureBoxButton_Disposed;
            }
            if (this != null)
            {
                Disposed -= PictureBoxButton_Disposed;
            }
            if (this != null)
            {
                Disposed -= PictureBoxButton_Disposed;
            }
            if (this != null)
            {
                Disposed -= PictureBoxButton_Disposed;
            }
            if (this != null)
            {
                Disposed -= PictureBoxButton_Disposed;
            }
            // Detaching from the calculator's MinusButtonPressed and PlussButtonPressed events
            // drops its references to this control's handlers, so raising those events no longer
            // runs code on a disposed button. This happens before calculator itself is disposed at
            // the end of the method.
            if (calculator != null)
            {
                calculator.MinusButtonPressed -= calculator_MinusButtonPressed;
            }
            if (calculator != null)
            {
                calculator.PlussButtonPressed -= calculator_PlussButtonPressed;
            }

            if (this != null)
            {
                Disposed -= PictureBoxButton_Disposed;
            }

            // A second pass repeats the disposals with the null-conditional operator, which skips
            // null fields the same way the if blocks above do. This pass is also where calculator,
            // MeasureString and ColorBitmapGraphics get disposed; the first pass does not cover
            // them.
            sb?.Dispose();
            LevelOneTopTargetArrowPen?.Dispose();
            LevelTwoTopTargetArrowPen?.Dispose();
            LevelThreeTopTargetArrowPen?.Dispose();
            LevelFourTopTargetArrowPen?.Dispose();
            LevelFiveTopTargetArrowPen?.Dispose();
            LevelSixTopTargetArrowPen?.Dispose();
            LevelSevenTopTargetArrowPen?.Dispose();
            LevelEightTopTargetArrowPen?.Dispose();
            LevelOneBottomTargetArrowPen?.Dispose();
            LevelTwoBottomTargetArrowPen?.Dispose();
            LevelThreeBottomTargetArrowPen?.Dispose();
            LevelFourBottomTargetArrowPen?.Dispose();
            LevelFiveBottomTargetArrowPen?.Dispose();
            LevelSixBottomTargetArrowPen?.Dispose();
            LevelSevenBottomTargetArrowPen?.Dispose();
            LevelEightBottomTargetArrowPen?.Dispose();
            LevelOneLeftTargetArrowPen?.Dispose();
            LevelTwoLeftTargetArrowPen?.Dispose();
            LevelThreeLeftTargetArrowPen?.Dispose();
            LevelFourLeftTargetArrowPen?.Dispose();
            LevelFiveLeftTargetArrowPen?.Dispose();
            LevelSixLeftTargetArrowPen?.Dispose();
            LevelSevenLeftTargetArrowPen?.Dispose();
            LevelEightLeftTargetArrowPen?.Dispose();
            LevelOneRightTargetArrowPen?.Dispose();
            LevelTwoRightTargetArrowPen?.Dispose();
            LevelThreeRightTargetArrowPen?.Dispose();
            LevelFourRightTargetArrowPen?.Dispose();
            LevelFiveRightTargetArrowPen?.Dispose();
            LevelSixRightTargetArrowPen?.Dispose();
            LevelSevenRightTargetArrowPen?.Dispose();
            LevelEightRightTargetArrowPen?.Dispose();
            LevelOneTopPushedPen?.Dispose();
            LevelTwoTopPushedPen?.Dispose();
            LevelThreeTopPushedPen?.Dispose();
            LevelFourTopPushedPen?.Dispose();
            LevelFiveTopPushedPen?.Dispose();
            LevelSixTopPushedPen?.Dispose();
            LevelSevenTopPushedPen?.Dispose();
            LevelEightTopPushedPen?.Dispose();
            LevelOneBottomPushedPen?.Dispose();
            LevelTwoBottomPushedPen?.Dispose();
            LevelThreeBottomPushedPen?.Dispose();
            LevelFourBottomPushedPen?.Dispose();
            LevelFiveBottomPushedPen?.Dispose();
            LevelSixBottomPushedPen?.Dispose();
            LevelSevenBottomPushedPen?.Dispose();
            LevelEightBottomPushedPen?.Dispose();
            LevelOneLeftPushedPen?.Dispose();
            LevelTwoLeftPushedPen?.Dispose();
            LevelThreeLeftPushedPen?.Dispose();
            LevelFourLeftPushedPen?.Dispose();
            LevelFiveLeftPushedPen?.Dispose();
            LevelSixLeftPushedPen?.Dispose();
            LevelSevenLeftPushedPen?.Dispose();
            LevelEightLeftPushedPen?.Dispose();
            LevelOneRightPushedPen?.Dispose();
            LevelTwoRightPushedPen?.Dispose();
            LevelThreeRightPushedPen?.Dispose();
            LevelFourRightPushedPen?.Dispose();
            LevelFiveRightPushedPen?.Dispose();
            LevelSixRightPushedPen?.Dispose();
            LevelSevenRightPushedPen?.Dispose();
            LevelEightRightPushedPen?.Dispose();
            image?.Dispose();
            TextBrush?.Dispose();
            SecondTextBrush?.Dispose();
            // Disposing calculator here, after its events were detached, ties its lifetime to this
            // button.
            calculator?.Dispose();
            // ChangeText's Constructor3_OnlyText branch stores a Graphics in this field and
            // disposes it right after measuring.
            MeasureString?.Dispose();
            ColorBitmapGraphics?.Dispose();
            MeasureString?.Dispose();
            MeasureString?.Dispose();
            ColorBitmapGraphics?.Dispose();
            MeasureString?.Dispose();
            ColorBitmapGraphics?.Dispose();
            MeasureString?.Dispose();
            MeasureString?.Dispose();
            MeasureString?.Dispose();
        }

        /// <summary>
        /// Stores the new caption and, depending on ClassCreatedBy, recomputes the text origin
        /// before calling Invalidate so that OnPaint redraws with it. Only the four listed kinds
        /// are handled. For any other ClassCreatedBy value, such as Constructor2_OnlyImage or
        /// Constructor8_DualTextAndImage, the switch matches nothing, so sTextString is left
        /// unchanged and nothing is repainted.
        /// </summary>
        public void ChangeText(string sNewTextIncoming)
        {
            switch (ClassCreatedBy)
            {
                // Image-and-text buttons keep their existing text origin, so a longer or shorter
                // caption is drawn from the same point and is not re-centred.
                case enumClassCreatedBy.Constructor1_ImageAndText:
                    {
                        sTextString = sNewTextIncoming;
                        Invalidate();
                        return;
                    }
                case enumClassCreatedBy.Constructor3_OnlyText:
                    {
                        sTextString = sNewTextIncoming;
                        // Measuring needs a Graphics, and the measured size comes from the string
                        // and TextFont, so a small 10x10 bitmap is enough to obtain one. Unlike
                        // the other branches, this one stores the Graphics in the MeasureString
                        // field and not in a local.
                        MeasureString = Graphics.FromImage(new Bitmap(10, 10));

                        SizeF MeasureStringSizeF = MeasureString.MeasureString(sTextString, TextFont);

                        MeasureString.Dispose();

                        // Centres the caption horizontally: half the control width minus half the
                        // text width, each rounded separately. Width 200 and a measured width of
                        // 75.4 give 100 - 38 = 62. Math.Round sends halves to the even number, so
                        // a measured width of 73 gives 36.5 -> 36 and x = 64.
                        fXTextPosition = (int)Math.Round(Width / 2d) - (int)Math.Round(MeasureStringSizeF.Width / 2d);
                        // Vertical centring works the same way. With Height 40 and a text height
                        // of 18.2, the origin is 20 - 9 = 11.
                        fYTextPosition = (int)Math.Round(Height / 2d) - (int)Math.Round(MeasureStringSizeF.Height / 2d);
                        Invalidate();
                        return;
                    }
                case enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons:
                    {
                        sTextString = sNewTextIncoming;
                        // This local named MeasureString hides the field of the same name inside
                        // this case block, so the field is not touched here.
                        Graphics MeasureString = Graphics.FromImage(new Bitmap(10, 10));
                        SizeF MeasureStringSizeF = MeasureString.MeasureString(sTextString, TextFont);
                        MeasureString.Dispose();

                        // Special image-and-text buttons start the caption a fixed 40 pixels from
                        // the left whatever its width, so only the measured height is used.
                        fXTextPosition = 40;
                        fYTextPosition = (int)Math.Round(Height / 2d) - (int)Math.Round(MeasureStringSizeF.Height / 2d);
                        Invalidate();
                        return;
                    }
                case enumClassCreatedBy.Constructor6_OnlyText_SpecialButtons:
                    {
                        //Constructor6_OnlyText_SpecialButtons
                        sTextString = sNewTextIncoming;

                        Graphics MeasureString = Graphics.FromImage(new Bitmap(10, 10));
                        SizeF MeasureStringSizeF = MeasureString.MeasureString(sTextString, TextFont);
                        MeasureString.Dispose();

                        // iButtonType_Constructor6 values 1 and 2 centre the caption horizontally
                        // with the same rounding as Constructor3_OnlyText. Every other value,
                        // including 0 and negative ones, uses the fixed 40-pixel left offset.
                        switch (iButtonType_Constructor6)
                        {
                            case 1:
                                {
                                    fXTextPosition = (int)Math.Round(Width / 2d) - (int)Math.Round(MeasureStringSizeF.Width / 2d);
                                    break;
                                }
                            case 2:
                                {
                                    fXTextPosition = (int)Math.Round(Width / 2d) - (int)Math.Round(MeasureStringSizeF.Width / 2d);
                                    break;
                                }
                            default:
                                {
                                    fXTextPosition = 40;
                                    break;
                                }
                        }

                        // Vertical centring applies to every iButtonType_Constructor6 value.
                        fYTextPosition = (int)Math.Round(Height / 2d) - (int)Math.Round(MeasureStringSizeF.Height / 2d);
                        Invalidate();
                        return;
                    }
            }
        }

        /// <summary>
        /// Hides PictureBox.Image with a property backed by the image field. The setter does not
        /// keep the value passed in: it casts it to Bitmap and stores what SetRightColorsBitmap
        /// returns for mainMenuForm.colorToSHow, and the getter hands back that result. An Image
        /// that is not a Bitmap, such as a Metafile, throws InvalidCastException at the cast. Code
        /// holding the control as a PictureBox reaches the base property instead, which OnPaint
        /// does not draw.
        /// </summary>
        public Image Image
        {
            set
            {
                image = DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.SetRightColorsBitmap(mainMenuForm.colorToSHow, (Bitmap)value); 
            }
            get
            {
                return image;
            }
        }

        /// <summary>
        /// Returns the colour of the bitmap's top-left pixel, which OnPaint uses as the transparent
        /// colour. That corner pixel therefore decides which colour disappears everywhere in the
        /// picture. GetPixel is called on image directly, so image has to be set.
        /// </summary>
        private Color BackgroundImageColor()
        {
            return image.GetPixel(0, 0);
        }

        /// <summary>
        /// Paints the button according to ClassCreatedBy without calling base.OnPaint. As a result,
        /// handlers attached to the Paint event are not raised and PictureBox's own image is not
        /// drawn; the background is still painted separately by OnPaintBackground. A ClassCreatedBy
        /// value not listed here draws nothing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_ImageAndText:
                    {
                        // SetColorKey with the same low and high colour makes only pixels of
                        // exactly that colour transparent when the bitmap is drawn.
                        var ia = new ImageAttributes();
                        ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                        // The destination size is the bitmap's pixel size scaled by
                        // ScreenAdjustMentFactor, minus the per-button reductions. The source
                        // rectangle is the whole bitmap, so DrawImage stretches or shrinks it to
                        // fit. A 64x48 bitmap with factor 1.25 and reductions of 4 and 0 is drawn
                        // at 76x60 from iXImagePosition, iYImagePosition.
                        e.Graphics.DrawImage(Image, new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(Image.Width * MainMenuForm.ScreenAdjustMentFactor) - iImageWidthReduction, (int)Math.Round(Image.Height * MainMenuForm.ScreenAdjustMentFactor) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);
                        // The caption is drawn after the image, so text overlapping the picture
                        // stays on top.
                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                        return;
                    }
                case enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons:
                    {
                        var ia = new ImageAttributes();
                        ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                        // Drawn the same way as the plain image-and-text kind; the two kinds
                        // differ only in how ChangeText positions the caption.
                        e.Graphics.DrawImage(Image, new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(Image.Width * MainMenuForm.ScreenAdjustMentFactor) - iImageWidthReduction, (int)Math.Round(Image.Height * MainMenuForm.ScreenAdjustMentFactor) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);
                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                        return;
                    }
                case enumClassCreatedBy.Constructor2_OnlyImage:
                    {
                        var ia = new ImageAttributes();
                        ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                        // Image-only buttons draw just the keyed, scaled bitmap, and sTextString
                        // is not drawn even if set.
                        e.Graphics.DrawImage(Image, new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(Image.Width * MainMenuForm.ScreenAdjustMentFactor) - iImageWidthReduction, (int)Math.Round(Image.Height * MainMenuForm.ScreenAdjustMentFactor) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);
                        return;
                    }
                case enumClassCreatedBy.Constructor5_OnlyImage_SpecialButtons:
                    {
                        var ia = new ImageAttributes();
                        ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                        e.Graphics.DrawImage(Image, new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(Image.Width * MainMenuForm.ScreenAdjustMentFactor) - iImageWidthReduction, (int)Math.Round(Image.Height * MainMenuForm.ScreenAdjustMentFactor) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);
                        return;
                    }
                case enumClassCreatedBy.Constructor3_OnlyText:
                    {
                        // Text-only kinds draw sTextString at the origin ChangeText computed, with
                        // no image and no colour key, so image is never read on these paths.
                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                        return;
                    }
                case enumClassCreatedBy.Constructor6_OnlyText_SpecialButtons:
                    {
                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                        return;
                    }
                case enumClassCreatedBy.Constructor7_OnlyText_RadioButton:
                    {
                        // ChangeText has no branch for this kind, so calling it neither updates
                        // sTextString nor repaints this button.
                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                        return;
                    }
                case enumClassCreatedBy.Constructor8_DualTextAndImage:
                    {
                        // When bSubTextAndNoImage is true, no image is drawn or read. The second
                        // caption wraps inside a rectangle Width - 20 wide and the full Height
                        // tall, starting at fXSecondTextPosition, fYSecondTextPosition.
                        if (bSubTextAndNoImage)
                        {
                            e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                            e.Graphics.DrawString(sSecondTextString, SecondTextFont, SecondTextBrush, new RectangleF(fXSecondTextPosition, fYSecondTextPosition, Width - 20, Height));

                            return;
                        }


                        // Otherwise the image is keyed and drawn as in the other image kinds, so
                        // image must be set on this path.
                        var ia = new ImageAttributes();
                        ia.SetColorKey(BackgroundImageColor(), BackgroundImageColor());
                        e.Graphics.DrawImage(Image, new Rectangle(iXImagePosition, iYImagePosition, (int)Math.Round(Image.Width * MainMenuForm.ScreenAdjustMentFactor) - iImageWidthReduction, (int)Math.Round(Image.Height * MainMenuForm.ScreenAdjustMentFactor) - iImageHeightReduction), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, ia);
                        e.Graphics.DrawString(sTextString, TextFont, TextBrush, fXTextPosition, fYTextPosition);
                        // The wrap width for the second caption subtracts the bitmap's unscaled
                        // pixel width, 20 and iXImagePosition from the control width. Width 300, a
                        // 64-pixel-wide image and iXImagePosition 10 give 300 - 64 - 20 - 10 =
                        // 206.
                        e.Graphics.DrawString(sSecondTextString, SecondTextFont, SecondTextBrush, new RectangleF(fXSecondTextPosition, fYSecondTextPosition, Width - Image.Width - 20 - iXImagePosition, Height));

                        return;
                    }
            }
        }
    }

    #endregion
}
