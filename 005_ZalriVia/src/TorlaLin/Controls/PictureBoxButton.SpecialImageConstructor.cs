using System;
using System.Windows.Forms;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace TorlaLin.Controls
{
    public partial class PictureBoxButton : PictureBox
    {
        #region Members

        private SolidBrush sb;
        private Pen LevelOneTopTargetArrowPen;
        private Pen LevelTwoTopTargetArrowPen;
        private Pen LevelThreeTopTargetArrowPen;
        private Pen LevelFourTopTargetArrowPen;
        private Pen LevelFiveTopTargetArrowPen;
        private Pen LevelSixTopTargetArrowPen;
        private Pen LevelSevenTopTargetArrowPen;
        private Pen LevelEightTopTargetArrowPen;
        private Pen LevelOneBottomTargetArrowPen;
        private Pen LevelTwoBottomTargetArrowPen;
        private Pen LevelThreeBottomTargetArrowPen;
        private Pen LevelFourBottomTargetArrowPen;
        private Pen LevelFiveBottomTargetArrowPen;
        private Pen LevelSixBottomTargetArrowPen;
        private Pen LevelSevenBottomTargetArrowPen;
        private Pen LevelEightBottomTargetArrowPen;
        private Pen LevelOneLeftTargetArrowPen;
        private Pen LevelTwoLeftTargetArrowPen;
        private Pen LevelThreeLeftTargetArrowPen;
        private Pen LevelFourLeftTargetArrowPen;
        private Pen LevelFiveLeftTargetArrowPen;
        private Pen LevelSixLeftTargetArrowPen;
        private Pen LevelSevenLeftTargetArrowPen;
        private Pen LevelEightLeftTargetArrowPen;
        private Pen LevelOneRightTargetArrowPen;
        private Pen LevelTwoRightTargetArrowPen;
        private Pen LevelThreeRightTargetArrowPen;
        private Pen LevelFourRightTargetArrowPen;
        private Pen LevelFiveRightTargetArrowPen;
        private Pen LevelSixRightTargetArrowPen;
        private Pen LevelSevenRightTargetArrowPen;
        private Pen LevelEightRightTargetArrowPen;

        private Pen LevelOneTopPushedPen;
        private Pen LevelTwoTopPushedPen;
        private Pen LevelThreeTopPushedPen;
        private Pen LevelFourTopPushedPen;
        private Pen LevelFiveTopPushedPen;
        private Pen LevelSixTopPushedPen;
        private Pen LevelSevenTopPushedPen;
        private Pen LevelEightTopPushedPen;
        private Pen LevelOneBottomPushedPen;
        private Pen LevelTwoBottomPushedPen;
        private Pen LevelThreeBottomPushedPen;
        private Pen LevelFourBottomPushedPen;
        private Pen LevelFiveBottomPushedPen;
        private Pen LevelSixBottomPushedPen;
        private Pen LevelSevenBottomPushedPen;
        private Pen LevelEightBottomPushedPen;
        private Pen LevelOneLeftPushedPen;
        private Pen LevelTwoLeftPushedPen;
        private Pen LevelThreeLeftPushedPen;
        private Pen LevelFourLeftPushedPen;
        private Pen LevelFiveLeftPushedPen;
        private Pen LevelSixLeftPushedPen;
        private Pen LevelSevenLeftPushedPen;
        private Pen LevelEightLeftPushedPen;
        private Pen LevelOneRightPushedPen;
        private Pen LevelTwoRightPushedPen;
        private Pen LevelThreeRightPushedPen;
        private Pen LevelFourRightPushedPen;
        private Pen LevelFiveRightPushedPen;
        private Pen LevelSixRightPushedPen;
        private Pen LevelSevenRightPushedPen;
        private Pen LevelEightRightPushedPen;
 
        private Rectangle _rectImage;
        private enumPixelThicknessOfBorderLines PixelThicknessOfBorderLines;
        private Color colButtonBackColor;
        private Color colButtonBackColorWhenPressed;

        private enumClassCreatedBy ClassCreatedBy;

        private int iButtonType_Constructor5;

        /// <summary>
        /// The special image-only buttons this constructor places the picture for.
        /// </summary>
        private enum enum_ButtonType
        {
            SetAxleFourCornerMixer,
            TurnOnOffLaser,
            functionCombitech
        }

        private MainMenuForm mainMenuForm;






        #endregion

        public PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, int iButtonTypeIncoming)
        {
            // The form reference is stored first because the pen colours below read
            // mainMenuForm.colorToSHow.
            mainMenuForm = mainMenuFormIncoming;
            // The Disposed handler is attached before any pen or brush is created, so it is
            // already in place for every GDI object allocated below.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);
            // This marks the instance as built by this image-only constructor for the special
            // buttons. Other code in the class can branch on ClassCreatedBy.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_OnlyImage_SpecialButtons;
            // The border thickness is fixed at four pixels for this constructor, whatever the
            // button type.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
            // The property setter only stores the rectangle. Nothing is cloned or validated, so a
            // zero-sized rectangle gives a zero-sized control.
            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // The brush is created from the pressed back colour as it is at construction time.
            // Assigning colButtonBackColorWhenPressed later does not change the brush.
            sb = new SolidBrush(colButtonBackColorWhenPressed);
            // The button type arrives as a plain int and is compared below against enum_ButtonType
            // values cast to int. A value outside those cases gets no image offsets.
            iButtonType_Constructor5 = iButtonTypeIncoming;

            // Every pen colour below goes through SetRightColourSettingsForDayAndNightClass with
            // mainMenuForm.colorToSHow. The day or night choice is therefore fixed when the button
            // is built. Changing the mode later does not recolour these pens. mainMenuForm must
            // already be assigned at this point, and a null form throws here.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1); //level one - top, left - snow white
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1); //level two - top, left - same as background
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1); //level three - top, left - same as background
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1); //level four - top, left - same as background
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1); //level five - top, left - same as background
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1); //level six - top, left - same as background
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1); //level seven - top, left - same as background
            // Level eight is the innermost ring next to the image, so its colour sits between the
            // background tone of levels two to seven and the image itself. The pens are 1 pixel
            // wide, so each level is a separate one-pixel ring.
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1); //level eight - top, left - near to the image but a little bit darker
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1); //level one - bottom, right - dark
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1); //level two - bottom, right - same as background
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1); //level three - bottom, right - same as background
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1); //level four - bottom, right - same as background
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1); //level five - bottom, right - same as background
            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1); //level six - bottom, right - same as background
            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1); //level seven - bottom, right - same as background
            // Bottom and right edges use darker tones than top and left, which gives the raised
            // bevel look for the normal state.
            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1); //level eight - bottom, right - similar but not dark
            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1); //level one - same as background
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); //level two - same as background
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); //level three - same as background
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); //level four - same as background
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); //level five - same as background
            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); //level six - same as background
            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); //level seven - same as background
            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1); //level eight - near to the image but a little bit darker
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1); //level one - bottom, right - dark
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1); //level two - bottom, right - same as background
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1); //level three - bottom, right - same as background
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1); //level four - bottom, right - same as background
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1); //level five - bottom, right - same as background
            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1); //level six - bottom, right - same as background
            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1); //level seven - bottom, right - same as background
            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1); //level eight - bottom, right - similar to the image but a little bit darker

            //pushed pens:
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1); //level one - top, left
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1); //level two - top, left - same as background
            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1); //level three - top, left - same as background
            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1); //level four - top, left - same as background
            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1); //level five - top, left - same as background
            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1); //level six - top, left - same as background
            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1); //level seven - top, left - same as background
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1); //level eight - top, left - near to the image but a little bit darker
            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1); //level one - bottom, right 
            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1); //level two - bottom, right - same as background
            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1); //level three - bottom, right - same as background
            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1); //level four - bottom, right - same as background
            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1); //level five - bottom, right - same as background
            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1); //level six - bottom, right - same as background
            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1); //level seven - bottom, right - same as background
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1); //level eight - bottom, right - similar but not dark
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1); //level one - same as background
            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1); //level two - same as background
            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1); //level three - same as background
            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1); //level four - same as background
            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1); //level five - same as background
            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1); //level six - same as background
            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1); //level seven - same as background
            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1); //level eight - near to the image but a little bit darker
            // Right-edge pushed pens stay darker than the left-edge ones, so the pressed state
            // keeps a shaded lower edge.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1); //level one - bottom, right - dark
            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1); //level two - bottom, right - same as background
            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1); //level three - bottom, right - same as background
            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1); //level four - bottom, right - same as background
            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1); //level five - bottom, right - same as background
            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1); //level six - bottom, right - same as background
            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1); //level seven - bottom, right - same as background
            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1); //level eight - bottom, right - similar to the image but a little bit darker

            // Size and location are copied from rectImage so that the control covers exactly the
            // rectangle passed in. This must happen before the switch below, which reads Width.
            this.Size = new System.Drawing.Size(rectImage.Width, rectImage.Height);
            this.Location = new System.Drawing.Point(rectImage.X, rectImage.Y);

            // Only these three button types set an image offset and reduction. Any other value
            // leaves all four fields at their default of zero, and AdjustToScreenSize then runs
            // with those zeros.
            switch (iButtonType_Constructor5)
            {
                // The axle and laser buttons share the same offset of 4,5 and a reduction of 65 in
                // both directions. Keep the two cases in step when you change one.
                case (int)enum_ButtonType.SetAxleFourCornerMixer:
                    iXImagePosition = 4;
                    iYImagePosition = 5;
                    iImageWidthReduction = 65;
                    iImageHeightReduction = 65;
                    break;
                case (int)enum_ButtonType.TurnOnOffLaser:
                    iXImagePosition = 4;
                    iYImagePosition = 5;
                    iImageWidthReduction = 65;
                    iImageHeightReduction = 65;
                    break;
                case (int)enum_ButtonType.functionCombitech:
                    // This button gets a larger reduction of 70, and it is the only one centred
                    // horizontally instead of using a fixed X offset.
                    iImageWidthReduction = 70; 
                    iImageHeightReduction = 70; 
                    // The size assignment above must stay before this switch, because this.Width
                    // is read here and is still the default control width until then. Math.Round
                    // on a double rounds a .5 midpoint to the nearest even number. For example, a
                    // width of 150 gives 75 - 30 = 45, and a width of 141 gives 70.5, rounded to
                    // 70, minus 30 = 40. The result can be negative for widths under about 60.
                    iXImagePosition = (int)Math.Round(this.Width / 2d) - 30;
                    iYImagePosition = 5; 
                    break;
            }
            // This runs last, after size, location and the image offset fields are all set, so it
            // sees the final values for this button type.
            AdjustToScreenSize();
        }
    }
}
