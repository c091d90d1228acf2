/*
 * Builds a menu button drawn on a PictureBox from the owning MainMenuForm, a placement rectangle,
 * normal and pressed background colours, and one line of text with its font, position and colour.
 * The constructor stores these inputs in fields and sizes and places the control from the
 * rectangle. It then creates sixty-four one-pixel pens: eight levels for each of the top, bottom,
 * left and right edges, in a target-arrow set and a pushed set. Every pen colour first goes
 * through SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings with the form's
 * colorToSHow. Finally it subscribes PictureBoxButton_Disposed to Disposed and calls
 * AdjustToScreenSize, so both run only after every field this constructor sets is filled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace ZalriVia.GraphicClasses
{
    internal partial class MenuPictureBoxButton : PictureBox
    {
        /// <summary>
        /// Both flags start false, and the constructor does not change them, so a freshly built
        /// button has neither flag set.
        /// </summary>
        bool bBackColorSet = false;
        bool bBackColorWhenPressedSet = false;
        /// <summary>
        /// First set of thirty-two pens, levels One to Eight for each edge. In the constructor,
        /// levels Two to Seven of each edge share one colour, while levels One and Eight each get
        /// their own.
        /// </summary>
        Pen LevelOneTopTargetArrowPen;
        Pen LevelTwoTopTargetArrowPen;
        Pen LevelThreeTopTargetArrowPen;
        Pen LevelFourTopTargetArrowPen;
        Pen LevelFiveTopTargetArrowPen;
        Pen LevelSixTopTargetArrowPen;
        Pen LevelSevenTopTargetArrowPen;
        Pen LevelEightTopTargetArrowPen;
        Pen LevelOneBottomTargetArrowPen;
        Pen LevelTwoBottomTargetArrowPen;
        Pen LevelThreeBottomTargetArrowPen;
        Pen LevelFourBottomTargetArrowPen;
        Pen LevelFiveBottomTargetArrowPen;
        Pen LevelSixBottomTargetArrowPen;
        Pen LevelSevenBottomTargetArrowPen;
        Pen LevelEightBottomTargetArrowPen;
        Pen LevelOneLeftTargetArrowPen;
        Pen LevelTwoLeftTargetArrowPen;
        Pen LevelThreeLeftTargetArrowPen;
        Pen LevelFourLeftTargetArrowPen;
        Pen LevelFiveLeftTargetArrowPen;
        Pen LevelSixLeftTargetArrowPen;
        Pen LevelSevenLeftTargetArrowPen;
        Pen LevelEightLeftTargetArrowPen;
        Pen LevelOneRightTargetArrowPen;
        Pen LevelTwoRightTargetArrowPen;
        Pen LevelThreeRightTargetArrowPen;
        Pen LevelFourRightTargetArrowPen;
        Pen LevelFiveRightTargetArrowPen;
        Pen LevelSixRightTargetArrowPen;
        Pen LevelSevenRightTargetArrowPen;
        Pen LevelEightRightTargetArrowPen;
        /// <summary>
        /// Second set of thirty-two pens, laid out like the target-arrow set. Here too the
        /// constructor gives levels Two to Seven of each edge one shared colour, and for the left
        /// edge level One shares it as well.
        /// </summary>
        Pen LevelOneTopPushedPen;
        Pen LevelTwoTopPushedPen;
        Pen LevelThreeTopPushedPen;
        Pen LevelFourTopPushedPen;
        Pen LevelFiveTopPushedPen;
        Pen LevelSixTopPushedPen;
        Pen LevelSevenTopPushedPen;
        Pen LevelEightTopPushedPen;
        Pen LevelOneBottomPushedPen;
        Pen LevelTwoBottomPushedPen;
        Pen LevelThreeBottomPushedPen;
        Pen LevelFourBottomPushedPen;
        Pen LevelFiveBottomPushedPen;
        Pen LevelSixBottomPushedPen;
        Pen LevelSevenBottomPushedPen;
        Pen LevelEightBottomPushedPen;
        Pen LevelOneLeftPushedPen;
        Pen LevelTwoLeftPushedPen;
        Pen LevelThreeLeftPushedPen;
        Pen LevelFourLeftPushedPen;
        Pen LevelFiveLeftPushedPen;
        Pen LevelSixLeftPushedPen;
        Pen LevelSevenLeftPushedPen;
        Pen LevelEightLeftPushedPen;
        Pen LevelOneRightPushedPen;
        Pen LevelTwoRightPushedPen;
        Pen LevelThreeRightPushedPen;
        Pen LevelFourRightPushedPen;
        Pen LevelFiveRightPushedPen;
        Pen LevelSixRightPushedPen;
        Pen LevelSevenRightPushedPen;
        Pen LevelEightRightPushedPen;
        /// <summary>
        /// Created in the constructor from the pressed background colour, not the normal one.
        /// </summary>
        SolidBrush sb;
        /// <summary>
        /// Not assigned by this constructor, so it stays null until something else sets it.
        /// </summary>
        Bitmap image;
        /// <summary>
        /// Internal so other code can read or set the pressed state; it starts false, so a new
        /// button is not pressed.
        /// </summary>
        internal bool bButtonPressed = false;
        /// <summary>
        /// Five possible border thicknesses; the constructor always picks Four_Pixels.
        /// </summary>
        enum enumPixelThicknessOfBorderLines { One_Pixel, Two_Pixels, Three_Pixels, Four_Pixels, Five_Pixels }
        enumPixelThicknessOfBorderLines PixelThicknessOfBorderLines;
        SolidBrush TextBrush;
        SolidBrush SecondTextBrush;
        /// <summary>
        /// Both colours come straight from the constructor arguments. The pressed one is also the
        /// colour of sb.
        /// </summary>
        Color colButtonBackColor;
        Color colButtonBackColorWhenPressed;
        Color TextColor;
        /// <summary>
        /// The second text colour, string, font, brush and positions are not set by this
        /// constructor. Reference types among them stay null, and the floats stay 0.
        /// </summary>
        Color SecondTextColor;
        /// <summary>
        /// Declared as a Graphics despite its name; this constructor does not assign it.
        /// </summary>
        Graphics MeasureString;
        /// <summary>
        /// Holds the rectangle passed in. Its X and Y become the control's Location, and its Width
        /// and Height become its Size.
        /// </summary>
        Rectangle rectImage;
        /// <summary>
        /// Default offsets and reductions set at declaration: 2, 12, 6, 60 and 60. The constructor
        /// does not change any of them.
        /// </summary>
        int iPixelsToMoveButtonWhenPressed = 2;
        int iXImagePosition = 12;
        int iYImagePosition = 6;
        int iImageWidthReduction = 60;
        int iImageHeightReduction = 60;
        /// <summary>
        /// Reads and writes the same sTextString field that the constructor fills directly, so a
        /// value set here replaces the constructor's text.
        /// </summary>
        internal string TextString
        {
            get
            {
                return this.sTextString;
            }
            set
            {
                this.sTextString = value;
            }
        }
        string sTextString;
        string sSecondTextString;
        Font TextFont;
        Font SecondTextFont;
        /// <summary>
        /// Text position taken from the constructor as floats, unlike the integer image offsets
        /// above.
        /// </summary>
        float fXTextPosition;
        float fYTextPosition;
        float fXSecondTextPosition;
        float fYSecondTextPosition;
        /// <summary>
        /// Has a single member, so ClassCreatedBy can only hold Constructor1_ImageAndText.
        /// </summary>
        enum enumClassCreatedBy { Constructor1_ImageAndText }
        enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// These integers are not set here and stay at 0.
        /// </summary>
        int iButtonType_Constructor4;
        int iButtonType_Constructor5;
        int iButtonType_Constructor6;
        int iButtonType_Constructor7;
        int iButtonType_Constructor8;
        /// <summary>
        /// Not assigned by this constructor, along with calculator and BackGroundBitmap.
        /// </summary>
        Graphics ColorBitmapGraphics;
        Calculator calculator;
        Bitmap BackGroundBitmap;
        /// <summary>
        /// The owning form. The constructor reads its colorToSHow once for each of the sixty-four
        /// pens, so the form must already be non-null with that value ready before construction.
        /// </summary>
        MainMenuForm mainMenuForm;

        /// <summary>
        /// Fills state in a fixed order: it records the form and inputs, sets size and location,
        /// builds the pens and brushes, wires disposal and then adjusts to screen size. It must get
        /// a non-null form, because mainMenuForm.colorToSHow is read right away.
        /// </summary>
        internal MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, string sTextStringIncoming, Font TextFontIncoming, float fXTextPositionIncoming, float fYTextPositionIncoming, Color TextColorIncoming)
        {
            // Saved first because every pen creation below reads mainMenuForm.colorToSHow.
            mainMenuForm = mainMenuFormIncoming;
            this.ClassCreatedBy = enumClassCreatedBy.Constructor1_ImageAndText;
            // The border thickness is fixed here regardless of the arguments passed.
            this.PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
            this.rectImage = imgRectangleIncoming;
            this.colButtonBackColor = backColor;
            this.colButtonBackColorWhenPressed = backColorWhenPressed;
            // A SolidBrush is made from the pressed colour at construction. Changing
            // colButtonBackColorWhenPressed later does not change this brush's colour.
            this.sb = new SolidBrush(this.colButtonBackColorWhenPressed);
            this.sTextString = sTextStringIncoming;
            this.TextFont = TextFontIncoming;
            this.fXTextPosition = fXTextPositionIncoming;
            this.fYTextPosition = fYTextPositionIncoming;
            this.TextColor = TextColorIncoming;
            // The control takes the rectangle's dimensions and position. For example, a rectangle
            // at (10, 20) that is 200 wide and 80 high gives a 200×80 control at Location (10,
            // 20).
            this.Size = new System.Drawing.Size(this.rectImage.Width, this.rectImage.Height);
            this.Location = new System.Drawing.Point(this.rectImage.X, this.rectImage.Y);
            // Each colour is given as three 0–255 components and passed with the form's
            // colorToSHow to ReturnColorAfterSettings. The returned Color then becomes a 1-pixel
            // pen. The top edge starts at (255, 255, 255).
            this.LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1f);
            this.LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            this.LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1f);
            // Level Eight of the top edge uses (246, 243, 205), which differs slightly from the
            // (246, 244, 208) shared by levels Two to Seven.
            this.LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1f);
            // The bottom edge uses darker components than the top, for example (196, 194, 158) for
            // levels Two to Seven against the top's (246, 244, 208).
            this.LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1f);
            this.LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1f);
            this.LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1f);
            this.LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1f);
            this.LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1f);
            this.LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1f);
            // The right edge has the lowest components in the target-arrow set, with (146, 145,
            // 118) for levels Two to Seven.
            this.LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1f);
            this.LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1f);
            this.LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1f);
            // The pushed set starts with the same (255, 255, 255) top level One as the
            // target-arrow set. Its other levels use components with a lower blue value, such as
            // (254, 214, 50).
            this.LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1f);
            this.LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1f);
            this.LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1f);
            this.LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1f);
            this.LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1f);
            this.LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1f);
            // For the left pushed edge, level One uses the same (254, 225, 102) as levels Two to
            // Seven. Only level Eight differs, at (254, 204, 0).
            this.LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1f);
            this.LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1f);
            // The right pushed edge again has the lowest components of its set, with (153, 122, 0)
            // for levels Two to Seven.
            this.LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1f);
            this.LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1f);
            this.LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1f);
            // Only the first text line gets a brush here, so SecondTextBrush remains null after
            // construction.
            this.TextBrush = new SolidBrush(this.TextColor);
            // Subscribes the button's own handler to Disposed, so PictureBoxButton_Disposed runs
            // when this control is disposed.
            this.Disposed += new EventHandler(this.PictureBoxButton_Disposed);
            // Called last, after Size, Location, pens and brushes are set, so it works from the
            // size and position taken from the incoming rectangle.
            this.AdjustToScreenSize();
        }
    }
}
