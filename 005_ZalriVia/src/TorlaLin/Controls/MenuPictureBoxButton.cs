/*
 * Defines a PictureBox-based menu button and its constructor, which sets it up from a placement
 * rectangle, back colours, one text string with font, position and colour, and the owning main
 * menu form. The constructor first stores the form and the incoming values. It then sizes and
 * places the control from the rectangle. Next it builds two sets of one-pixel edge pens, one set
 * for the target-arrow look and one for the pushed look. Each pen colour comes from a fixed RGB
 * triple passed through SetRightColourSettingsForDayAndNightClass together with the form's
 * colorToSHow. Finally it creates the text brush, hooks the Disposed event and calls
 * AdjustToScreenSize.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;
using System.Drawing.Text;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.GraphicClasses;


namespace TorlaLin.Controls
{
    public partial class MenuPictureBoxButton : System.Windows.Forms.PictureBox
    {
       /// <summary>
       /// Layout numbers in pixels, fixed by these initialisers; the constructor does not assign
       /// any of them, so every instance starts with these values.
       /// </summary>
       private int iPixelsToMoveButtonWhenPressed = 2;
       private int iXImagePosition = 12;
       private int iYImagePosition = 6;
       private int iImageWidthReduction = 60;
       private int iImageHeightReduction = 60;
       /// <summary>
       /// Both flags start as false because the constructor never sets them.
       /// </summary>
       private bool bBackColorSet;
       private bool bBackColorWhenPressedSet;

    /// <summary>
    /// Thirty-two target-arrow pens, eight levels for each of the top, bottom, left and right
    /// edges. Each is one pixel wide. The constructor gives every pen its colour, so none of them
    /// is null once construction finishes.
    /// </summary>
    private System.Drawing.Pen LevelOneTopTargetArrowPen;
    private System.Drawing.Pen LevelTwoTopTargetArrowPen;
    private System.Drawing.Pen LevelThreeTopTargetArrowPen;
    private System.Drawing.Pen LevelFourTopTargetArrowPen;
    private System.Drawing.Pen LevelFiveTopTargetArrowPen;
    private System.Drawing.Pen LevelSixTopTargetArrowPen;
    private System.Drawing.Pen LevelSevenTopTargetArrowPen;
    private System.Drawing.Pen LevelEightTopTargetArrowPen;
    private System.Drawing.Pen LevelOneBottomTargetArrowPen;
    private System.Drawing.Pen LevelTwoBottomTargetArrowPen;
    private System.Drawing.Pen LevelThreeBottomTargetArrowPen;
    private System.Drawing.Pen LevelFourBottomTargetArrowPen;
    private System.Drawing.Pen LevelFiveBottomTargetArrowPen;
    private System.Drawing.Pen LevelSixBottomTargetArrowPen;
    private System.Drawing.Pen LevelSevenBottomTargetArrowPen;
    private System.Drawing.Pen LevelEightBottomTargetArrowPen;
    private System.Drawing.Pen LevelOneLeftTargetArrowPen;
    private System.Drawing.Pen LevelTwoLeftTargetArrowPen;
    private System.Drawing.Pen LevelThreeLeftTargetArrowPen;
    private System.Drawing.Pen LevelFourLeftTargetArrowPen;
    private System.Drawing.Pen LevelFiveLeftTargetArrowPen;
    private System.Drawing.Pen LevelSixLeftTargetArrowPen;
    private System.Drawing.Pen LevelSevenLeftTargetArrowPen;
    private System.Drawing.Pen LevelEightLeftTargetArrowPen;
    private System.Drawing.Pen LevelOneRightTargetArrowPen;
    private System.Drawing.Pen LevelTwoRightTargetArrowPen;
    private System.Drawing.Pen LevelThreeRightTargetArrowPen;
    private System.Drawing.Pen LevelFourRightTargetArrowPen;
    private System.Drawing.Pen LevelFiveRightTargetArrowPen;
    private System.Drawing.Pen LevelSixRightTargetArrowPen;
    private System.Drawing.Pen LevelSevenRightTargetArrowPen;
    private System.Drawing.Pen LevelEightRightTargetArrowPen;

    /// <summary>
    /// Thirty-two pushed pens laid out the same way as the target-arrow pens: eight levels for each
    /// of four edges, each one pixel wide, all assigned in the constructor.
    /// </summary>
    private System.Drawing.Pen LevelOneTopPushedPen;
    private System.Drawing.Pen LevelTwoTopPushedPen;
    private System.Drawing.Pen LevelThreeTopPushedPen;
    private System.Drawing.Pen LevelFourTopPushedPen;
    private System.Drawing.Pen LevelFiveTopPushedPen;
    private System.Drawing.Pen LevelSixTopPushedPen;
    private System.Drawing.Pen LevelSevenTopPushedPen;
    private System.Drawing.Pen LevelEightTopPushedPen;
    private System.Drawing.Pen LevelOneBottomPushedPen;
    private System.Drawing.Pen LevelTwoBottomPushedPen;
    private System.Drawing.Pen LevelThreeBottomPushedPen;
    private System.Drawing.Pen LevelFourBottomPushedPen;
    private System.Drawing.Pen LevelFiveBottomPushedPen;
    private System.Drawing.Pen LevelSixBottomPushedPen;
    private System.Drawing.Pen LevelSevenBottomPushedPen;
    private System.Drawing.Pen LevelEightBottomPushedPen;
    private System.Drawing.Pen LevelOneLeftPushedPen;
    private System.Drawing.Pen LevelTwoLeftPushedPen;
    private System.Drawing.Pen LevelThreeLeftPushedPen;
    private System.Drawing.Pen LevelFourLeftPushedPen;
    private System.Drawing.Pen LevelFiveLeftPushedPen;
    private System.Drawing.Pen LevelSixLeftPushedPen;
    private System.Drawing.Pen LevelSevenLeftPushedPen;
    private System.Drawing.Pen LevelEightLeftPushedPen;
    private System.Drawing.Pen LevelOneRightPushedPen;
    private System.Drawing.Pen LevelTwoRightPushedPen;
    private System.Drawing.Pen LevelThreeRightPushedPen;
    private System.Drawing.Pen LevelFourRightPushedPen;
    private System.Drawing.Pen LevelFiveRightPushedPen;
    private System.Drawing.Pen LevelSixRightPushedPen;
    private System.Drawing.Pen LevelSevenRightPushedPen;
    private System.Drawing.Pen LevelEightRightPushedPen;
       /// <summary>
       /// Created in the constructor with the pressed back colour, not the normal back colour.
       /// </summary>
       private System.Drawing.SolidBrush sb;
       /// <summary>
       /// The constructor does not assign this field, so it stays null after construction.
       /// </summary>
       private System.Drawing.Bitmap image;
       /// <summary>
       /// Public, so other code can read or set the pressed state directly; a new instance starts
       /// at false.
       /// </summary>
       public bool bButtonPressed;

       /// <summary>
       /// The constructor always sets this to Four_Pixels, whatever the caller passes.
       /// </summary>
       private enumPixelThicknessOfBorderLines PixelThicknessOfBorderLines;
       /// <summary>
       /// Built in the constructor from TextColor. SecondTextBrush, the second text string, its
       /// font, its colour and its position are not assigned there, so those stay null or zero
       /// after construction.
       /// </summary>
       private System.Drawing.SolidBrush TextBrush;
       private System.Drawing.SolidBrush SecondTextBrush;
       private System.Drawing.Color colButtonBackColor;
       private System.Drawing.Color colButtonBackColorWhenPressed;
       private System.Drawing.Color TextColor;
       private System.Drawing.Color SecondTextColor;
       /// <summary>
       /// Despite its name, this field is a Graphics object. The constructor does not create it.
       /// </summary>
       private System.Drawing.Graphics MeasureString;
       private System.Drawing.Rectangle rectImage;
       private string sTextString;
       private string sSecondTextString;
       /// <summary>
       /// Reads and writes sTextString directly, with no check; setting it does not by itself cause
       /// a repaint.
       /// </summary>
       public string TextString { get { return sTextString; } set{ sTextString = value;}}
       private System.Drawing.Font TextFont;
       private System.Drawing.Font SecondTextFont;


       /// <summary>
       /// Text anchor coordinates are stored as floats exactly as the caller passes them; the
       /// constructor applies no scaling or clamping.
       /// </summary>
       private float fXTextPosition;
       private float fYTextPosition;
       private float fXSecondTextPosition;
       private float fYSecondTextPosition;
       /// <summary>
       /// Records which constructor built the instance; the constructor here always sets
       /// Constructor1_ImageAndText.
       /// </summary>
       private enumClassCreatedBy ClassCreatedBy;
       /// <summary>
       /// These five values are not assigned in the constructor, so each stays 0.
       /// </summary>
       private int iButtonType_Constructor4;
       private int iButtonType_Constructor5;
       private int iButtonType_Constructor6;
       private int iButtonType_Constructor7;
       private int iButtonType_Constructor8;
     
       /// <summary>
       /// Neither the graphics object nor the calculator nor the background bitmap is created in
       /// the constructor; all three remain null after it runs.
       /// </summary>
       private Graphics ColorBitmapGraphics;
       private Calculator calculator;
       private Bitmap BackGroundBitmap;
       /// <summary>
       /// Set first in the constructor because every pen colour reads this form's colorToSHow.
       /// </summary>
       private TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm;
       /// <summary>
       /// Takes every setting as an argument instead of relying on designer properties. A null
       /// mainMenuFormIncoming makes the first pen creation throw a NullReferenceException, after
       /// the earlier fields and the control's size and location have already been set.
       /// </summary>
       public MenuPictureBoxButton(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed,     string sTextStringIncoming, Font TextFontIncoming, float fXTextPositionIncoming, float fYTextPositionIncoming,      Color TextColorIncoming)
       {
            mainMenuForm = mainMenuFormIncoming;
           // Tags the instance with this constructor's identity, as described for ClassCreatedBy.
           ClassCreatedBy = enumClassCreatedBy.Constructor1_ImageAndText;


           // The border thickness is fixed here and does not depend on any argument.
           PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

           // The rectangle is kept whole: its size and location are copied onto the control below,
           // and the rectangle itself stays in rectImage.
           rectImage = imgRectangleIncoming;
           colButtonBackColor = backColor;
           colButtonBackColorWhenPressed = backColorWhenPressed;
           // The shared brush holds the pressed colour. Example: with backColor Gray and
           // backColorWhenPressed Gold, sb paints Gold, while Gray is only stored in
           // colButtonBackColor.
           sb = new SolidBrush(colButtonBackColorWhenPressed);
           sTextString = sTextStringIncoming;
           TextFont = TextFontIncoming;
           fXTextPosition = fXTextPositionIncoming;
           fYTextPosition = fYTextPositionIncoming;
           TextColor = TextColorIncoming;




            // Size and position come straight from the rectangle. Example: a rectangle of (100,
            // 50, 200, 80) gives a 200 by 80 control placed at (100, 50). AdjustToScreenSize runs
            // only after this, at the end of the constructor.
            this.Size = new Size(rectImage.Width, rectImage.Height);
           this.Location = new Point(rectImage.X, rectImage.Y);


           // Each pen gets its colour from the settings helper, which is given the form's
           // colorToSHow and one RGB triple; it is not built from the triple directly. There are
           // 64 such calls in all, 32 for each pen set.
           LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
           // For the top target-arrow edge, levels Two through Seven share the triple 246, 244,
           // 208. Level One uses 255, 255, 255 and level Eight uses 246, 243, 205.
           LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
           LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
           LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
           LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
           LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
           LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
           LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);
           // The bottom and right triples are lower than the top and left ones. For example,
           // bottom level One is 225, 224, 206 and right levels Two to Seven are 146, 145, 118,
           // while left levels Two to Seven are 248, 247, 220.
           LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1);
           LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
           LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
           LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
           LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
           LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
           LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
           LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1);
           // The left target-arrow edge follows the same pattern as the others: one shared triple
           // for levels Two to Seven, with separate values for level One and level Eight.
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
           // Pushed pens use the same 8-level by 4-edge layout as the target-arrow pens, but with
           // yellow-range triples. Top level One is 255, 255, 255, and top levels Two to Seven
           // share 254, 214, 50.
           LevelOneTopPushedPen  = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
           LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
           LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
           LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
           LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
           LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
           LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
           LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);
           // Bottom pushed levels Two to Seven share 205, 164, 0. Level One uses 230, 209, 127 and
           // level Eight uses 230, 184, 0.
           LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
           LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
           LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
           LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
           LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
           LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
           LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
           LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);
           // On the left pushed edge, level One uses the same triple as levels Two to Seven, 254,
           // 225, 102, so only level Eight differs.
           LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
           LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
           LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
           LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
           LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
           LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
           LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
           // Level Eight on the left pushed edge is 254, 204, 0, the one left pushed value not
           // shared with the other levels.
           LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);
           // Right pushed levels Two to Seven share 153, 122, 0. Level One is 204, 163, 0 and
           // level Eight is 229, 184, 0.
           LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
           LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
           LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
           LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
           LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
           LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
           LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
           LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);



           // The text brush uses TextColor as given, not run through the colour settings helper
           // that the pens use.
           TextBrush = new SolidBrush(TextColor);
           // Hooked once per instance, after all pens and brushes exist, so that by the time the
           // Disposed handler can run, every one of those fields has been assigned.
           this.Disposed += new EventHandler(PictureBoxButton_Disposed);
           // Called last, after the size, location, pens and text brush are all set, so it starts
           // from a fully built control.
           AdjustToScreenSize();
       }
    }
}
