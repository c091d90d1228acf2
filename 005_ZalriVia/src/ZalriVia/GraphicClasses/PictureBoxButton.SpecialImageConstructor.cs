/*
 * Builds a PictureBoxButton that is drawn only from an image rectangle and a numeric button type,
 * with no text. The constructor stores the owning MainMenuForm, the rectangle, the two back
 * colours and the type code. It sizes and places the control from the rectangle, then builds
 * sixty-four one-pixel pens: eight levels for each of four sides, in a target-arrow set and a
 * pushed set. It picks image offsets from the type code and calls AdjustToScreenSize last. The
 * order matters, because the pens read the form and the offsets read the width set earlier.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.GraphicClasses
{
    partial class PictureBoxButton : PictureBox
    {
        /// <summary>
        /// Constructor for the image-only button path. iButtonTypeIncoming has meaning only for the
        /// values 1, 2 and 3 handled by the switch below, and other values are stored but set no
        /// image offsets.
        /// </summary>
        internal PictureBoxButton( MainMenuForm mainMenuFormIncoming,
            Rectangle imgRectangleIncoming,
            Color backColor,
            Color backColorWhenPressed,
            int iButtonTypeIncoming)
        {
            // Must be assigned before the pens are built, because each pen reads
            // mainMenuForm.colorToSHow, so a null form throws a NullReferenceException on the
            // first pen line.
            mainMenuForm = mainMenuFormIncoming;
            // Subscribing here means PictureBoxButton_Disposed runs when this control is disposed,
            // and it is attached before any pen or brush is created.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);

            // Records which construction path built this instance, and this constructor sets it to
            // the Constructor5 value.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_OnlyImage_SpecialButtons;
            // This path always uses the four-pixel border thickness regardless of the button type
            // passed in.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

            // The rectangle is kept in rectImage and then used as the single source for both Size
            // and Location below.
            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // The brush is built from the pressed colour, not from backColor, so sb paints the
            // pressed state. colButtonBackColor is stored only as a value.
            sb = new SolidBrush(colButtonBackColorWhenPressed);
            iButtonType_Constructor5 = iButtonTypeIncoming;

            // Size and Location copy the rectangle's width, height, X and Y one-to-one. Setting
            // Size here also matters for case 3 of the switch, which reads this.Width.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            this.Location = new Point(rectImage.X, rectImage.Y);

            // Top edge, target-arrow set. Every pen passes the form's colorToSHow setting together
            // with a fixed RGB triple to ReturnColorAfterSettings, so all sixty-four colours
            // follow that one setting. Level One is white, Levels Two to Seven share one colour,
            // and Level Eight differs slightly.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  246, 244, 208), 1.0f);
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  246, 244, 208), 1.0f);
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  246, 244, 208), 1.0f);
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  246, 244, 208), 1.0f);
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  246, 244, 208), 1.0f);
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  246, 244, 208), 1.0f);
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  246, 243, 205), 1.0f);

            // Bottom edge, target-arrow set. These RGB values are darker than the top set, with
            // the same pattern: Level One and Level Eight are distinct, and Levels Two to Seven
            // are identical.
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  225, 224, 206), 1.0f);
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  196, 194, 158), 1.0f);
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  196, 194, 158), 1.0f);
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  196, 194, 158), 1.0f);
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  196, 194, 158), 1.0f);
            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  196, 194, 158), 1.0f);
            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  196, 194, 158), 1.0f);
            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  219, 217, 177), 1.0f);

            // Left edge, target-arrow set. The values are close to the top-edge colours, and again
            // only Level One and Level Eight differ from the shared middle levels.
            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  247, 245, 214), 1.0f);
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  248, 247, 220), 1.0f);
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  248, 247, 220), 1.0f);
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  248, 247, 220), 1.0f);
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  248, 247, 220), 1.0f);
            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  248, 247, 220), 1.0f);
            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  248, 247, 220), 1.0f);
            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  244, 242, 199), 1.0f);

            // Right edge, target-arrow set. This is the darkest of the four target-arrow sides,
            // and Level Eight is much lighter than Levels One to Seven.
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  171, 169, 138), 1.0f);
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  146, 145, 118), 1.0f);
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  146, 145, 118), 1.0f);
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  146, 145, 118), 1.0f);
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  146, 145, 118), 1.0f);
            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  146, 145, 118), 1.0f);
            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  146, 145, 118), 1.0f);
            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  231, 229, 186), 1.0f);

            // Top edge, pushed set. It mirrors the target-arrow layout with yellow-range triples,
            // starting from white at Level One, sharing one value for Levels Two to Seven, and
            // using a slightly different Level Eight.
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  255, 255, 255), 1.0f);
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 214, 50), 1.0f);
            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 214, 50), 1.0f);
            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 214, 50), 1.0f);
            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 214, 50), 1.0f);
            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 214, 50), 1.0f);
            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 214, 50), 1.0f);
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 212, 38), 1.0f);

            // Bottom edge, pushed set. These triples are darker than the pushed top edge, and
            // several have a blue component of zero.
            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  230, 209, 127), 1.0f);
            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  205, 164, 0), 1.0f);
            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  205, 164, 0), 1.0f);
            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  205, 164, 0), 1.0f);
            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  205, 164, 0), 1.0f);
            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  205, 164, 0), 1.0f);
            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  205, 164, 0), 1.0f);
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  230, 184, 0), 1.0f);

            // Left edge, pushed set. Levels One to Seven share one triple here, unlike the other
            // sides, and only Level Eight differs.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 225, 102), 1.0f);
            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 225, 102), 1.0f);
            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 225, 102), 1.0f);
            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 225, 102), 1.0f);
            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 225, 102), 1.0f);
            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 225, 102), 1.0f);
            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 225, 102), 1.0f);
            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  254, 204, 0), 1.0f);

            // Right edge, pushed set. This is the darkest pushed side, with Level One, the shared
            // Levels Two to Seven, and Level Eight each given their own triple.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  204, 163, 0), 1.0f);
            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  153, 122, 0), 1.0f);
            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  153, 122, 0), 1.0f);
            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  153, 122, 0), 1.0f);
            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  153, 122, 0), 1.0f);
            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  153, 122, 0), 1.0f);
            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  153, 122, 0), 1.0f);
            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,  229, 184, 0), 1.0f);

            // Chooses the image offset and the width and height reductions from the type code. Any
            // value other than 1, 2 or 3 matches no case, so this constructor leaves those four
            // fields untouched.
            switch (iButtonType_Constructor5)
            {
                // Types 1 and 2 set identical values: an offset of 4 right and 5 down, with both
                // dimensions reduced by 65.
                case 1:
                    iXImagePosition = 4;
                    iYImagePosition = 5;
                    iImageWidthReduction = 65;
                    iImageHeightReduction = 65;
                    break;
                case 2:
                    iXImagePosition = 4;
                    iYImagePosition = 5;
                    iImageWidthReduction = 65;
                    iImageHeightReduction = 65;
                    break;
                // Type 3 reduces both dimensions by 70 and centres horizontally instead of using a
                // fixed X offset. The Y offset stays at 5, the same as the other types.
                case 3:
                    iImageWidthReduction = 70;
                    iImageHeightReduction = 70;
                    // X is half the control width, rounded, minus 30. For a width of 150, half is
                    // 75.0, which gives 45. For a width of 151, half is 75.5, and Math.Round
                    // rounds to the even 76, which gives 46. For a width of 153, half is 76.5,
                    // which also rounds to 76 and gives 46. This relies on Width having been set
                    // from rectImage earlier in the constructor.
                    iXImagePosition = (int)Math.Round((double)this.Width / 2) - 30;
                    iYImagePosition = 5;
                    break;
            }
            
            // Called last, after the size, location, pens, brush and image offsets are all
            // assigned, so AdjustToScreenSize works on the fully initialised values.
            AdjustToScreenSize();
        }
    }
}
