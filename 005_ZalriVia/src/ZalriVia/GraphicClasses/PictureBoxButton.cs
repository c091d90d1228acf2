/*
 * Holds the state for a pressable button built on PictureBox. The constructor takes the owning
 * MainMenuForm, a placement rectangle, a normal and a pressed back colour, and a caption with its
 * font, position and colour. It copies the rectangle into the control's Size and Location and
 * builds 64 one-pixel pens in two sets, TargetArrow and Pushed, of four edges by eight levels.
 * Each pen colour goes through SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings
 * with mainMenuForm.colorToSHow. The constructor then hooks Disposed and calls AdjustToScreenSize
 * last, after every field it sets is already assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using OpenNETCF.Win32;
using OpenNETCF.Drawing;

using ClassDefinitionsCE;

using RentaDexCE;

using ZalriViaDisplayNames;

using IxraVoCE;

using CalriLio;

namespace ZalriVia.GraphicClasses
{
    //===================================================================================
    internal partial class PictureBoxButton : PictureBox // zPostMW11-12       
    {
        /// <summary>
        /// Parameterless constructor with an empty body: fields keep only their initializers or
        /// language defaults, so every pen and brush stays null, the strings are null, and
        /// ClassCreatedBy holds the enum's zero value rather than Constructor1_ImageAndText.
        /// </summary>
        internal PictureBoxButton()
        //-----------------------
        {
        }
        //-----------------------------

        private int iPixelsToMoveButtonWhenPressed = 2;
        /// <summary>
        /// Image offset and size-reduction defaults; the constructor below takes no parameters for
        /// them, so every instance it builds starts with 12, 6, 60 and 60.
        /// </summary>
        private int iXImagePosition = 12;
        private int iYImagePosition = 6;
        private int iImageWidthReduction = 60;
        private int iImageHeightReduction = 60;

        /// <summary>
        /// Brush made by the constructor from the pressed back colour, not the normal one; it is
        /// set once there and not rebuilt if colButtonBackColorWhenPressed changes later.
        /// </summary>
        private SolidBrush sb;
        /// <summary>
        /// Plain wrapper over rrectImage with no checks; the constructor assigns through it and
        /// then reads Width, Height, X and Y back to size and place the control.
        /// </summary>
        internal Rectangle rectImage
        {
            get
            {
                return rrectImage;
            }
            set
            {
                // Setting this later only stores the rectangle; Size and Location were copied from
                // it in the constructor and do not follow the new value.
                rrectImage = value;
            }
        }

        /// <summary>
        /// Wraps sTextString; the constructor writes the field directly, so reading this property
        /// right after construction returns the caption that was passed in.
        /// </summary>
        internal string TextString
        {
            get
            {
                return sTextString;
            }
            set
            {
                sTextString = value;
            }
        }

        /// <summary>
        /// Created in the field initializer, so every instance has its own TimerClass before any
        /// constructor body runs, including the empty parameterless one.
        /// </summary>
        internal TimerClass timeWhenDown = new TimerClass();

        /// <summary>
        /// Stored as a double with an initial value of 1.0; no constructor shown takes a value for
        /// it.
        /// </summary>
        private double timeLimitDown = 1.0;

        //-----------------------------
        private Graphics MeasureString;

        /// <summary>
        /// 64 pens: four edges (Top, Bottom, Left, Right) times eight levels, once for the
        /// TargetArrow set and once for the Pushed set. In each group of eight, levels two to seven
        /// get one shared colour and level eight its own; level one differs too except in the Left
        /// Pushed group, where it matches levels two to seven.
        /// </summary>
        private Pen LevelOneTopTargetArrowPen,
                    LevelTwoTopTargetArrowPen,
                    LevelThreeTopTargetArrowPen,
                    LevelFourTopTargetArrowPen,
                    LevelFiveTopTargetArrowPen,
                    LevelSixTopTargetArrowPen,
                    LevelSevenTopTargetArrowPen,
                    LevelEightTopTargetArrowPen,
                    LevelOneBottomTargetArrowPen,
                    LevelTwoBottomTargetArrowPen,
                    LevelThreeBottomTargetArrowPen,
                    LevelFourBottomTargetArrowPen,
                    LevelFiveBottomTargetArrowPen,
                    LevelSixBottomTargetArrowPen,
                    LevelSevenBottomTargetArrowPen,
                    LevelEightBottomTargetArrowPen,
                    LevelOneLeftTargetArrowPen,
                    LevelTwoLeftTargetArrowPen,
                    LevelThreeLeftTargetArrowPen,
                    LevelFourLeftTargetArrowPen,
                    LevelFiveLeftTargetArrowPen,
                    LevelSixLeftTargetArrowPen,
                    LevelSevenLeftTargetArrowPen,
                    LevelEightLeftTargetArrowPen,
                    LevelOneRightTargetArrowPen,
                    LevelTwoRightTargetArrowPen,
                    LevelThreeRightTargetArrowPen,
                    LevelFourRightTargetArrowPen,
                    LevelFiveRightTargetArrowPen,
                    LevelSixRightTargetArrowPen,
                    LevelSevenRightTargetArrowPen,
                    LevelEightRightTargetArrowPen,
                    LevelOneTopPushedPen,
                    LevelTwoTopPushedPen,
                    LevelThreeTopPushedPen,
                    LevelFourTopPushedPen,
                    LevelFiveTopPushedPen,
                    LevelSixTopPushedPen,
                    LevelSevenTopPushedPen,
                    LevelEightTopPushedPen,
                    LevelOneBottomPushedPen,
                    LevelTwoBottomPushedPen,
                    LevelThreeBottomPushedPen,
                    LevelFourBottomPushedPen,
                    LevelFiveBottomPushedPen,
                    LevelSixBottomPushedPen,
                    LevelSevenBottomPushedPen,
                    LevelEightBottomPushedPen,
                    LevelOneLeftPushedPen,
                    LevelTwoLeftPushedPen,
                    LevelThreeLeftPushedPen,
                    LevelFourLeftPushedPen,
                    LevelFiveLeftPushedPen,
                    LevelSixLeftPushedPen,
                    LevelSevenLeftPushedPen,
                    LevelEightLeftPushedPen,
                    LevelOneRightPushedPen,
                    LevelTwoRightPushedPen,
                    LevelThreeRightPushedPen,
                    LevelFourRightPushedPen,
                    LevelFiveRightPushedPen,
                    LevelSixRightPushedPen,
                    LevelSevenRightPushedPen,
                    LevelEightRightPushedPen;

        /// <summary>
        /// Not assigned by the constructor shown, so it stays null until set elsewhere.
        /// </summary>
        private Bitmap image;

        /// <summary>
        /// Starts false; the constructor does not touch it, so a new button begins in the unpressed
        /// state.
        /// </summary>
        private bool bButtonPressed;

        /// <summary>
        /// Fixed to Four_Pixels by the constructor rather than taken as a parameter.
        /// </summary>
        private enumPixelThicknessOfBorderLines PixelThicknessOfBorderLines;

        private SolidBrush TextBrush;

        /// <summary>
        /// No second caption is configured by this constructor, so this brush, its colour, string,
        /// font and position fields all stay at their defaults.
        /// </summary>
        private SolidBrush SecondTextBrush;

        private Color colButtonBackColor;

        private Color colButtonBackColorWhenPressed;

        private Color TextColor;

        private Color SecondTextColor;

        private Rectangle rrectImage;
        
        private string sTextString;

        private string sSecondTextString;

        private Font TextFont;

        private Font SecondTextFont;

        private float fXTextPosition;

        private float fYTextPosition;

        private float fXSecondTextPosition;

        private float fYSecondTextPosition;

        /// <summary>
        /// Records which constructor built the instance; the image-and-text constructor sets
        /// Constructor1_ImageAndText, while the parameterless one leaves the enum's zero value.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Not assigned by the constructor shown, so each of these five starts at 0.
        /// </summary>
        private int iButtonType_Constructor4;
        private int iButtonType_Constructor5;
        private int iButtonType_Constructor6;
        private int iButtonType_Constructor7;
        private int iButtonType_Constructor8;

        private Calculator calculator;

        /// <summary>
        /// Not created by the constructor shown; it stays null, as does BackGroundBitmap.
        /// </summary>
        private Graphics ColorBitmapGraphics;

        /// <summary>
        /// Reference to the owning form, kept for its colorToSHow value, which every pen colour in
        /// the constructor is built from.
        /// </summary>
        private MainMenuForm mainMenuForm;

        /// <summary>
        /// The constructor below stores the incoming colours but never sets these two flags, so
        /// both remain false after it runs.
        /// </summary>
        private bool bBackColorSet; // if the Constructor1 uses the backcolor as defined in the ZALRIVIA project, then bBackColorSet is false
        private bool bBackColorWhenPressedSet; //ditto

        private Bitmap BackGroundBitmap;

        /// <summary>
        /// Left false by the constructor shown.
        /// </summary>
        private bool bSubTextAndNoImage;

        /// <summary>
        /// These four flags are not set by the constructor shown, so each starts false.
        /// </summary>
        private bool useTimeLimit; //zPostV1.5.4, to allow for not using time limit for botton down...

        private bool skipTimeLimit;

        private bool ignoreNext; //to manage act only once for buttons where you can press only once...

        private bool bKeepBottonDown; //to allow for pressing down botton and engaging Form1_MouseLeave without releasing botton

        /// <summary>
        /// Not assigned by the constructor shown; it stays null until set elsewhere.
        /// </summary>
        private EventHandler buttonEventHandler;

        /// <summary>
        /// Steps run in a fixed order: identity and owner first, then colours and caption, then
        /// geometry from the rectangle, then the 64 pens and the text brush, then the Disposed
        /// hook, and AdjustToScreenSize last. The pens read mainMenuForm.colorToSHow, so
        /// mainMenuForm must be assigned before them and the incoming form must not be null.
        /// </summary>
        internal PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, string sTextStringIncoming, Font TextFontIncoming, float fXTextPositionIncoming, float fYTextPositionIncoming, Color TextColorIncoming)
        //------------------------------
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_ImageAndText;

            mainMenuForm = mainMenuFormIncoming;

            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

            // Assigned through the rectImage property, which fills rrectImage; the Size and
            // Location lines below read it back.
            rectImage = imgRectangleIncoming;

            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;

            // Built from the pressed colour only; no brush is created here for the normal back
            // colour.
            sb = new SolidBrush(colButtonBackColorWhenPressed);

            sTextString = sTextStringIncoming;
            TextFont = TextFontIncoming;
            fXTextPosition = fXTextPositionIncoming;
            fYTextPosition = fYTextPositionIncoming;
            TextColor = TextColorIncoming;

            // Size and Location come from the same rectangle: for a rectangle at (10, 20) with
            // width 100 and height 50, the control is 100 by 50 pixels placed with its top-left
            // corner at (10, 20).
            Size = new Size(rectImage.Width, rectImage.Height);

            Location = new Point(rectImage.X, rectImage.Y);

            // Top TargetArrow group: level one uses (255, 255, 255), levels two to seven all use
            // (246, 244, 208), and level eight uses (246, 243, 205), each passed through
            // ReturnColorAfterSettings with the form's colorToSHow.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1); // Color.White
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);

            // Bottom TargetArrow group: level one (225, 224, 206), levels two to seven (196, 194,
            // 158), level eight (219, 217, 177).
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1);
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1);

            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1);
            // Written as sums, but the result is the same triple as levels three to seven: 247 + 1
            // = 248, 245 + 2 = 247, 214 + 6 = 220, giving (248, 247, 220).
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247 + 1, 245 + 2, 214 + 6), 1); // /sql 248, 247, 220
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            // Level eight is the only Left TargetArrow pen with its own colour, (244, 242, 199).
            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1);

            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1);
            // Written as differences, but it equals the triple used by levels three to seven: 171
            // - 25 = 146, 169 - 24 = 145, 138 - 20 = 118, giving (146, 145, 118).
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171 - 25, 169 - 24, 138 - 20), 1);
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1);

            // Pushed pens mirror the TargetArrow layout; in the Top Pushed group level one is
            // (255, 255, 255), levels two to seven share (254, 214, 50), and level eight is (254,
            // 212, 38).
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);      // ColorYellowForDots
            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);     // ColorYellowForDots
            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);     // ColorYellowForDots
            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);     // ColorYellowForDots
            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);     // ColorYellowForDots
            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);     // ColorYellowForDots
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

            // Bottom Pushed: level one (230, 209, 127), levels two to seven (205, 164, 0), level
            // eight (230, 184, 0).
            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);       // ColorBrownForDots 
            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);      // ColorBrownForDots
            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);      // ColorBrownForDots
            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);      // ColorBrownForDots
            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);      // ColorBrownForDots
            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);      // ColorBrownForDots
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);

            // In the Left Pushed group level one uses the same (254, 225, 102) as levels two to
            // seven, so only level eight, (254, 204, 0), differs.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);     // ColorYellowForDots
            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);    // ColorYellowForDots
            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);    // ColorYellowForDots
            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);    // ColorYellowForDots
            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);    // ColorYellowForDots
            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);    // ColorYellowForDots
            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

            // Right Pushed: level one (204, 163, 0), levels two to seven (153, 122, 0), level
            // eight (229, 184, 0). Each pen is its own object even where colours repeat.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);       // ColorBrownForDots
            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);      // ColorBrownForDots
            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);      // ColorBrownForDots
            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);      // ColorBrownForDots
            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);      // ColorBrownForDots
            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);      // ColorBrownForDots
            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);

            // Only the first caption gets a brush here; SecondTextBrush is not created by this
            // constructor.
            TextBrush = new SolidBrush(TextColor);

            // Subscribed once per instance in this constructor; the parameterless constructor does
            // not subscribe it.
            Disposed += new EventHandler(PictureBoxButton_Disposed);

            // Called last, after Size, Location, colours, pens and brushes are all assigned.
            AdjustToScreenSize();
        }
    }
    //========================================
}
