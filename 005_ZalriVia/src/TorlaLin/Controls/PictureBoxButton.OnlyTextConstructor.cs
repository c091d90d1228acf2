/*
 * Constructor for a picture-box button that shows only centred text on a solid background. It
 * stores the owning main menu form and places the control at the given rectangle. It measures the
 * text to centre it and paints a background bitmap in the normal color, which becomes the
 * control's Image. It then builds 64 pens: eight levels for each of four sides, in a target-arrow
 * set and a pushed set, each color filtered through ReturnColorAfterSettings with the form's
 * colorToSHow. AdjustToScreenSize runs only after all of this state is in place.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.SensorModule.Extensions;
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.Common.Utilities.Extensions;

namespace TorlaLin.Controls
{
    public partial class PictureBoxButton : PictureBox

    {
        /// <summary>
        /// imgRectangleIncoming gives both the position and the size of the control, and its width
        /// and height also size the background bitmap. backColor is the resting fill, and
        /// backColorWhenPressed goes into a separate brush.
        /// </summary>
        public PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, string sTextStringIncoming, Font TextFontIncoming, Color TextColorIncoming)
        {
            // The form must be stored before the pens are built, because every pen color reads
            // mainMenuForm.colorToSHow. A null form therefore throws at the first pen, after the
            // size, location and image are already set.
            this.mainMenuForm = mainMenuFormIncoming;
            // The Disposed handler is attached at the start of construction, so it is in place for
            // any later disposal of the control.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);
            // This records which constructor built the instance, so code elsewhere in the partial
            // class can tell the text-only layout apart.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_OnlyText;
            // This variant always uses four-pixel border lines; callers cannot choose the
            // thickness here.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

            this.rectImage = imgRectangleIncoming;


            this.colButtonBackColor = backColor;
            this.colButtonBackColorWhenPressed = backColorWhenPressed;
            // sb holds the pressed color, not the resting one. The resting color is never kept in
            // a brush; it is only painted into the bitmap below.
            sb = new SolidBrush(colButtonBackColorWhenPressed);

            this.sTextString = sTextStringIncoming;
            this.TextFont = TextFontIncoming;
            this.TextColor = TextColorIncoming;

            // Size and Location are copied from the rectangle, so the control fills exactly the
            // area the caller reserved.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            this.Location = new Point(rectImage.X, rectImage.Y);

            // The 10 by 10 bitmap only supplies a Graphics object for MeasureString. Its size does
            // not limit the measured result, which depends only on the text and the font.
            Bitmap MeasureStringBitmap = new Bitmap(10, 10);
            Graphics MeasureString = Graphics.FromImage(MeasureStringBitmap);
            SizeF SZ = MeasureString.MeasureString(sTextString, TextFont);

            // Each half is rounded separately before subtracting, and Math.Round rounds halves to
            // even. Example: width 120 and text width 47.3 give 60 - round(23.65) = 60 - 24 = 36.
            // Height 40 and text height 18.4 give 20 - round(9.2) = 11. Text wider or taller than
            // the control yields a negative offset.
            fXTextPosition = (int)Math.Round((double)this.Width / 2.0F) - (int)Math.Round((double)SZ.Width / 2.0F);
            fYTextPosition = (int)Math.Round((double)this.Height / 2.0F) - (int)Math.Round((double)SZ.Height / 2.0F);

            // The bitmap has the control's exact pixel size. A rectangle with zero or negative
            // width or height makes the Bitmap constructor throw.
            BackGroundBitmap = new Bitmap(rectImage.Width, rectImage.Height);
            ColorBitmapGraphics = Graphics.FromImage(BackGroundBitmap);
            // Clear fills the whole bitmap with the resting color, so the button shows a solid
            // background before any text or border is drawn on it.
            ColorBitmapGraphics.Clear(colButtonBackColor);
            // The bitmap becomes the control's Image and stays alive. Only the Graphics used to
            // paint it is released a few lines below.
            this.Image = BackGroundBitmap;

            // TextBrush is built from TextColor, which was assigned above from the incoming text
            // color.
            TextBrush = new SolidBrush(TextColor);

            // Both Graphics objects are released once measuring and clearing are done. The text
            // position and bitmap contents they produced are already stored in fields.
            MeasureString.Dispose();
            ColorBitmapGraphics.Dispose();

            // The pens come in eight levels per side. In every group, levels two to seven repeat
            // one color, while level one and level eight each have their own color. Every color
            // goes through ReturnColorAfterSettings with the form's colorToSHow, so the stored pen
            // holds the returned color rather than the raw RGB triple.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255));
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205));

            // The bottom pens of the target-arrow set use darker triples than the top pens, with
            // level eight again set apart from levels two to seven.
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206));
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177));

            // The left pens of the target-arrow set use triples close to the top set: levels two
            // to seven share one value, and levels one and eight differ.
            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214)); //Light Yellow
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,244,242,199));

            // The right pens of the target-arrow set use the darkest triples of that set. This
            // mirrors the pattern of bottom being darker than top.
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,171,169,138));
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186));

            // The pushed set repeats the same eight-level, four-side layout with different
            // triples. Level one of the top side keeps the same triple as the target-arrow top.
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255));
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38));

            // The pushed bottom pens follow the same pattern: level one and level eight have their
            // own triples, and levels two to seven share one.
            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127));
            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0));

            // In the pushed left pens, levels one to seven share a single triple, and only level
            // eight differs.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0));

            // The pushed right pens close the set of 64. Any new side or level would need its own
            // field and a matching assignment here.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0));
            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0));

            // AdjustToScreenSize is the last step, so by the time it runs the size, location,
            // image, text position, brushes and all pens have already been assigned.
            AdjustToScreenSize();
        }
    }

}
