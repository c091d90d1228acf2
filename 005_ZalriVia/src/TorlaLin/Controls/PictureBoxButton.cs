/*
 * A push-button drawn on a PictureBox, with a label, normal and pressed back colours and a
 * bevelled edge. The text constructor copies its inputs into fields and sizes and places the
 * control from the given rectangle. It then builds two sets of one-pixel pens, eight levels for
 * each edge: a cream set and a yellow set named for the pressed state. Every pen colour goes
 * through the day/night colour helper with the menu form's current setting, so the pens follow the
 * menu's look at the moment the button is built. Disposal is hooked and screen-size adjustment
 * runs last.
 */
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.Common.ConfigurationManagement;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Controls
{
    public partial class PictureBoxButton : PictureBox

    {

        /// <summary>
        /// Layout numbers fixed at declaration: a 2 pixel press offset, a 12 by 6 image offset and
        /// a 60 pixel cut in image width and height; none of the shown constructors change them.
        /// </summary>
        private int iPixelsToMoveButtonWhenPressed = 2;
        private int iXImagePosition = 12;
        private int iYImagePosition = 6;

        private int iImageWidthReduction =60;
        private int iImageHeightReduction = 60;

        Graphics MeasureString;


































































        /// <summary>
        /// Stays null after either shown constructor, since neither assigns it.
        /// </summary>
        Bitmap image;


        /// <summary>
        /// Created with every instance, whichever constructor runs, so it is never null after
        /// construction; it is public so outside code can reach it directly.
        /// </summary>
        public HighPerformanceTimer timeWhenDown = new HighPerformanceTimer();



        /// <summary>
        /// Only TextBrush is built in the text constructor; SecondTextBrush, SecondTextColor and
        /// the second string stay at their defaults there.
        /// </summary>
        SolidBrush TextBrush;
        SolidBrush SecondTextBrush;


        /// <summary>
        /// Color is a struct, so TextBrush takes a copy of this value when it is built; changing
        /// TextColor later does not recolour an existing brush.
        /// </summary>
        Color TextColor;
        Color SecondTextColor;

        /// <summary>
        /// Backing field for rectImage; the text constructor writes it through the property rather
        /// than directly.
        /// </summary>
        Rectangle rrectImage;
        string sTextString;
        string sSecondTextString;

        

        /// <summary>
        /// Plain wrapper with no side effects: setting it does not move or resize the control,
        /// because Size and Location are copied from it only once, in the constructor.
        /// </summary>
        public Rectangle rectImage
        {
            get
            {
                return rrectImage;
            }
            set
            {
                rrectImage = value;
            }     
        }

        /// <summary>
        /// Setting this only stores the string; the setter does not invalidate or repaint the
        /// control.
        /// </summary>
        public string TextString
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

        Font TextFont;
        Font SecondTextFont;

        /// <summary>
        /// Text positions are kept as floats exactly as passed in, with no scaling applied by the
        /// constructor itself.
        /// </summary>
        float fXTextPosition;
        float fYTextPosition;

        float fXSecondTextPosition;
        float fYSecondTextPosition;


        int iButtonType_Constructor4;

        int iButtonType_Constructor6;

        int iButtonType_Constructor8;


        Calculator calculator;
        Graphics ColorBitmapGraphics;



        /// <summary>
        /// Sets nothing beyond the field initializers: the layout numbers and the timer get values,
        /// while pens, brushes, fonts, the menu form reference and the rectangle stay null or
        /// empty.
        /// </summary>
        public PictureBoxButton()
        {
            
        }



        /// <summary>
        /// Builds a button with text at the given spot, normal and pressed back colours, and
        /// day/night bevel colours taken from the menu form.
        /// </summary>
        public PictureBoxButton(MainMenuForm mainMenuFormIncoming,
            Rectangle imgRectangleIncoming,
            Color backColor,
            Color backColorWhenPressed,
            string sTextStringIncoming,
            Font TextFontIncoming,
            float fXTextPositionIncoming,
            float fYTextPositionIncoming,
            Color TextColorIncoming)
        {
            // Records which constructor built the button, so other code can tell an image-and-text
            // button apart from one made another way.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_ImageAndText;
            // Must be set before the pens are built below, because every pen colour reads
            // mainMenuForm.colorToSHow; a null menu form makes construction throw.
            mainMenuForm = mainMenuFormIncoming;
            // Edge thickness is fixed at four pixels for this kind of button.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // Brush colour is fixed here from the pressed colour; assigning
            // colButtonBackColorWhenPressed later does not change this brush.
            sb = new SolidBrush(colButtonBackColorWhenPressed);
            sTextString = sTextStringIncoming;
            TextFont = TextFontIncoming;
            fXTextPosition = fXTextPositionIncoming;
            fYTextPosition = fYTextPositionIncoming;
            TextColor = TextColorIncoming;

            // The rectangle gives both size and position in the parent's coordinates, e.g. a
            // rectangle at (10, 20) that is 120 by 40 yields Location (10, 20) and Size 120 by 40.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            this.Location = new Point(rectImage.X, rectImage.Y);


            // Cream edge set: each raw RGB triple is passed with the menu's colour setting to
            // ReturnColorAfterSettings, and the pen is one pixel wide. Top and left levels are
            // near white, while bottom and right are darker (right level one is 171, 169, 138
            // against top level one at 255, 255, 255), and level eight on every edge uses its own
            // value.
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);

            // Bottom edge of the cream set, mid-toned between the light top and the dark right
            // edge.
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1);
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1);

            // Left edge levels sit close to the top edge in brightness, so the bevel's light falls
            // on the top and left.
            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1);
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); ;
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); ;
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); ;
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); ;
            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); ;
            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1); ;
            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1);

            // Right edge is the darkest of the cream set.
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1);
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1);




            // Yellow set under the Pushed names, built the same way: top and left in light
            // yellows, bottom and right in darker ambers, with level one and level eight of each
            // edge using values of their own.
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1); ;
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1); ;

            // Bottom pressed levels; levels two to seven share 205, 164, 0.
            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1); ;
            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1); ;
            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1); ;
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1); ;

            // Left pressed levels; levels one to seven share 254, 225, 102, and only level eight
            // differs.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1); ;
            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelSevenLeftPushedPen =new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelEightLeftPushedPen =new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);
            
            // Right pressed levels are the darkest of the yellow set, with 153, 122, 0 for levels
            // two to seven.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1); ;
            LevelSevenRightPushedPen =new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);


            // Built after all the pens from the colour stored above; its colour stays fixed from
            // here on.
            TextBrush = new SolidBrush(TextColor);

            // Subscribed only in this constructor, so a button made with the parameterless
            // constructor does not get this Disposed handler.
            this.Disposed += PictureBoxButton_Disposed;

            // Runs last, after Size, Location, pens and brushes are set, so it works from the
            // values taken from the rectangle.
            AdjustToScreenSize();
        }


        /// <summary>
        /// Flags and background bitmap that the text constructor leaves at false and null.
        /// </summary>
        bool bBackColorSet;
        bool bBackColorWhenPressedSet;
        Bitmap BackGroundBitmap;
        bool bSubTextAndNoImage;




    }
}
