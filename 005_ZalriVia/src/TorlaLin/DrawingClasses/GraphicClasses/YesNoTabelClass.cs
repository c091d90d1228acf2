/*
 * Draws a list of text items into an off-screen bitmap, each with a pair of radio images for true
 * and false, and shows that bitmap as the Image of a form's PictureBox; mouse clicks change the
 * values. The constructor scales all positions, builds resized radio bitmaps and subscribes to the
 * PictureBox MouseUp event. AddItem grows the label and value arrays and switches to paged mode
 * once the rows would overflow the list height; AddItem does not redraw, so DrawListBox must be
 * called to show its rows. The MouseUp handler moves the visible page through the arrow buttons or
 * the scrollbar, or flips a row's value, and calls DrawListBox after each change. Dispose releases
 * the drawing objects and detaches the handler.
 */
using System;
using ZalriVia.Presentation.Components;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ZalriVia.Common.Utilities;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;

namespace TorlaLin.DrawingClasses.GraphicClasses;
/// <summary>
/// Row layout, page range and hit-testing all read the same pixel fields, so changing a spacing
/// field moves both the drawing and the click areas.
/// </summary>
public class YesNoTabelClass
{
    /// <summary>
    /// Recomputed on every paged redraw: up is hidden on the first page, down once the last item is
    /// shown.
    /// </summary>
    private bool bUpButtonVisible = false;
    private bool bDownButtonVisible = false;

    /// <summary>
    /// White fill behind the arrow images and for the scrollbar thumb.
    /// </summary>
    private SolidBrush ButtonBrush = new SolidBrush(ColorDP.ZalriViaWhite);

    private Pen ScrollbarPen = new Pen(ColorDP.ZalriViaWhite, 5);
    /// <summary>
    /// Replaced in the constructor by a scaled rectangle. X is where the vertical bar line is drawn
    /// and Width acts as a half-span, so the caps and the clickable strip reach from X minus Width
    /// to X plus Width.
    /// </summary>
    private Rectangle ScrollBarRectangle = new Rectangle(575, 180, 29, 90);

    /// <summary>
    /// Replaced in the constructor by scaled rectangles; a click counts only strictly inside them.
    /// </summary>
    private Rectangle pUpButtonRectangle = new Rectangle(540, 100, 70, 70);
    private Rectangle pDownButtonRectangle = new Rectangle(540, 280, 70, 70);

    private Color colSelectedForeColor;
    private Color colForeColor;

    /// <summary>
    /// Labels and values share indexes and keep the same length, since AddItem replaces both arrays
    /// together.
    /// </summary>
    private string[] ItemArray;
    private bool[] ItemBoolArray;

    /// <summary>
    /// Paging flag: AddItem sets it the first time the rows overflow iHeight, and only the fitting
    /// branch of DrawListBox clears it. No method here removes items, so once set the rows never
    /// fit again.
    /// </summary>
    private bool bBiggerThanList = false;

    /// <summary>
    /// Every draw goes through this Graphics onto ConstantBitmap, which DrawListBox hands to the
    /// PictureBox at the end.
    /// </summary>
    private Graphics DrawingGraphics;
    private Bitmap ConstantBitmap;

    private Bitmap DownButtonImage = ImageFileRetriever.navigate_down_128x128();
    private Bitmap UpButtonImage = ImageFileRetriever.navigate_up_128x128();

    private Bitmap RadioButtonChosenBitmap;
    private Bitmap RadioButtonBackGroundBitmap;

    private Size RadioButtonChosenBitmapSize;
    private Size RadioButtonBackGroundBitmapSize;

    private int iWidth;
    private int iHeight;

    /// <summary>
    /// Vertical gap between rows, used in both drawing and hit-testing; one row's pitch is
    /// iTextHeight plus this gap.
    /// </summary>
    private int iDistanceBetweenItems;

    /// <summary>
    /// Right shift added to every drawn radio background and ball X. With unscaled ball columns 285
    /// and 395 and ball width 25, (395 - 285 - 25) / 2 = 42.5, which Math.Round rounds to even,
    /// giving 42.
    /// </summary>
    private int iDistanceFromChosenItemToBePushable;

    /// <summary>
    /// Left edges of the true and false radio backgrounds. The iChosen values are the same columns
    /// moved right so the smaller ball sits centred in its background, and they also bound the
    /// click areas.
    /// </summary>
    private int iRadioButtonDistanceFromSideTrue;
    private int iRadioButtonDistanceFromSideFalse;
    private int iTextDistanceFromSide;
    private int iChosenDistanceFromSideTrue;
    private int iChosenDistanceFromSideFalse;

    /// <summary>
    /// Height of one line of TextFont, measured once in the constructor.
    /// </summary>
    private int iTextHeight;
    /// <summary>
    /// Extra vertical offset added to each ball; the constructor sets it to 0.
    /// </summary>
    private int iChosenDistanceFromMiddleVer;

    /// <summary>
    /// iNumberVisible is the page size. iFirstShown and iLastShown mark a half-open range of shown
    /// indexes, with iLastShown one past the last shown row and clamped to iNumberOfItems.
    /// </summary>
    private int iNumberVisible;
    private int iSecondToLast;
    private int iLastShown;
    private int iFirstShown;
    private int iNumberOfItems;

    private Font TextFont;

    private Brush TextBrush;


    /// <summary>
    /// Color key that makes pixels of one fixed RGB value transparent when the ball bitmap is
    /// drawn.
    /// </summary>
    private ImageAttributes imageAtt;

    private Point pLocation;

    /// <summary>
    /// Three headings drawn above the list: the first over the labels, the second and third
    /// starting at the true and false ball columns.
    /// </summary>
    private String sFirstCompass;
    private String sSecondCompass;
    private String sThirdCompass;
    private Font CompassFont;

    private Point pFirstCompassStartPoint;
    private Point pSecondCompassStartPoint;
    private Point pThirdCompassStartPoint;



    /// <summary>
    /// Background taken from the form. It is copied under everything else on each redraw and is not
    /// disposed by this class.
    /// </summary>
    private Bitmap BackGroundBitmap;

    /// <summary>
    /// Used once in the constructor to render the scaled radio bitmaps, then kept until Dispose.
    /// </summary>
    private Graphics beb;
    private Graphics bebe;

    /// <summary>
    /// Supplies the screen resolution for ConstantBitmap and the frame drawing helper used in
    /// DrawListBox.
    /// </summary>
    private TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm;
    private PictureBox BackGroundPictureBox;

    private Rectangle FrameRectangle;

    public YesNoTabelClass(TorlaLin.Forms.ZalriViaForm zalriViaFormIncoming, String sFirstCompassIncoming, String sSecondCompassIncoming, String sThirdCompassIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
    {
        mainMenuForm = mainMenuFormIncoming;
        // The rectangles from the field initializers are overwritten with scaled ones; drawing and
        // hit tests use only these.
        pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
        pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
        ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90), SizeAndLocationClass.AdjustMentType.Location);

        sFirstCompass = sFirstCompassIncoming;
        sSecondCompass = sSecondCompassIncoming;
        sThirdCompass = sThirdCompassIncoming;

        CompassFont = FontClass.Font_Regular_24f;
        pFirstCompassStartPoint = SizeAndLocationClass.AdjustToScreenSize(new Point(30, 55));

        //Frame Rectangle
        FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 53, 520, 322), SizeAndLocationClass.AdjustMentType.Width);

        iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(10);
        iWidth = SizeAndLocationClass.AdjustToScreenSize(480, true);
        iHeight = SizeAndLocationClass.AdjustToScreenSize(240);
        iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(25);
        iChosenDistanceFromMiddleVer = 0;
        imageAtt = new ImageAttributes();
        // Pixels of exactly this one color in the ball bitmap become transparent wherever it is
        // drawn with imageAtt.
        imageAtt.SetColorKey(Color.FromArgb(100, 151, 38), Color.FromArgb(100, 151, 38));
        pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 100));

        //Radio Button Sizes
        RadioButtonChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(25, 25));
        RadioButtonBackGroundBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(35, 35));
        iRadioButtonDistanceFromSideTrue = SizeAndLocationClass.AdjustToScreenSize(280, true);
        iRadioButtonDistanceFromSideFalse = SizeAndLocationClass.AdjustToScreenSize(390, true);

        // Centres the ball in its background: with unscaled sizes 25 and 35 the ball starts
        // round((35 - 25) / 2.0) = 5 pixels right of the background's left edge.
        iChosenDistanceFromSideTrue = (iRadioButtonDistanceFromSideTrue + (int)Math.Round((RadioButtonBackGroundBitmapSize.Width - RadioButtonChosenBitmapSize.Width) / 2.0));
        iChosenDistanceFromSideFalse = (iRadioButtonDistanceFromSideFalse + (int)Math.Round((RadioButtonBackGroundBitmapSize.Width - RadioButtonChosenBitmapSize.Width) / 2.0));

        iNumberOfItems = 0;
        // The true and false headings start at the ball columns, without the shift that is added
        // when the balls are drawn.
        pSecondCompassStartPoint = new System.Drawing.Point(iChosenDistanceFromSideTrue, SizeAndLocationClass.AdjustToScreenSize(55));
        pThirdCompassStartPoint = new System.Drawing.Point(iChosenDistanceFromSideFalse, SizeAndLocationClass.AdjustToScreenSize(55));

        colSelectedForeColor = ColorDP.ZalriViaGreen;
        colForeColor = ColorDP.ZalriViaWhite;

        TextBrush = new SolidBrush(colForeColor);
        TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

        BackGroundBitmap = zalriViaFormIncoming.Bitmap_ZalriViaForm;
        // Full screen-resolution bitmap, so the whole form background fits under the list.
        ConstantBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
        DrawingGraphics = Graphics.FromImage(ConstantBitmap);

        BackGroundPictureBox = zalriViaFormIncoming.PictureBox_ZalriViaForm;

        ItemArray = new string[0];
        ItemBoolArray = new bool[0];

        RadioButtonChosenBitmap = new Bitmap(RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height);
        beb = Graphics.FromImage(RadioButtonChosenBitmap);
        // The ball source image is scaled once into a bitmap of RadioButtonChosenBitmapSize, so
        // later draws copy a small ready-sized image.
        beb.DrawImage(ImageFileRetriever.Plain_Orange_BallWBackGround_48x48(), new Rectangle(0, 0, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), new Rectangle(0, 0, ImageFileRetriever.Plain_Orange_BallWBackGround_48x48().Width, ImageFileRetriever.Plain_Orange_BallWBackGround_48x48().Height), GraphicsUnit.Pixel);

        RadioButtonBackGroundBitmap = new Bitmap(RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height);
        bebe = Graphics.FromImage(RadioButtonBackGroundBitmap);
        // The background source is read from a fixed 60 by 60 area and scaled into
        // RadioButtonBackGroundBitmapSize.
        bebe.DrawImage(ImageFileRetriever.RadioButtonBackGround_60x60(), new Rectangle(0, 0, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, 60, 60), GraphicsUnit.Pixel);

        // Every MouseUp on the PictureBox reaches this class until Dispose removes the handler.
        BackGroundPictureBox.MouseUp += BackGroundPictureBox_MouseUp;

        //This is for if the chosen item should be pushable when pressed on. constant in the middle between true and false. and then this is half the size of the remaining size.
        iDistanceFromChosenItemToBePushable = (int)Math.Round(((double)(iChosenDistanceFromSideFalse - iChosenDistanceFromSideTrue - RadioButtonChosenBitmapSize.Width) / 2));

        // Measured once from a sample string; it sets row pitch and the overflow test in AddItem.
        iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", TextFont).Height);
    }

    /// <summary>
    /// Paging zones are checked only in paged mode, then the row area is checked on every click. In
    /// the unscaled layout the buttons and scrollbar lie right of the list area, so one click does
    /// not both page and change a value.
    /// </summary>
    void BackGroundPictureBox_MouseUp(object sender, MouseEventArgs e)
    {
        if (bBiggerThanList)
        {
            // The bounds are strict, so a click exactly on an edge is ignored.
            if (e.X > pUpButtonRectangle.X && e.X < (pUpButtonRectangle.X + pUpButtonRectangle.Width) && e.Y > pUpButtonRectangle.Y && e.Y < (pUpButtonRectangle.Y + pUpButtonRectangle.Height))
            {
                // Pages start at multiples of iNumberVisible, so stepping back a whole page keeps
                // them aligned; iLastShown is clamped because the final page can be short.
                if (iFirstShown != 0)
                {
                    iFirstShown -= iNumberVisible;
                    iLastShown = iFirstShown + iNumberVisible;
                    iSecondToLast = iLastShown - 1;
                    // Example with 7 items and page size 6: the second page gives first 6 and last
                    // 12, clamped to 7.
                    if (iLastShown >= iNumberOfItems)
                    {
                        iLastShown = iNumberOfItems;
                        iSecondToLast = iLastShown - 1;
                    }
                    DrawListBox();
                }
            }
            else if (e.X > pDownButtonRectangle.X && e.X < (pDownButtonRectangle.X + pDownButtonRectangle.Width) && e.Y > pDownButtonRectangle.Y && e.Y < (pDownButtonRectangle.Y + pDownButtonRectangle.Height))
            {
                // iLastShown equals iNumberOfItems only on the last page, which stops paging past
                // the end.
                if (iLastShown != iNumberOfItems)
                {
                    iFirstShown += iNumberVisible;
                    iLastShown = iFirstShown + iNumberVisible;
                    iSecondToLast = iLastShown - 1;
                    if (iLastShown >= iNumberOfItems)
                    {
                        iLastShown = iNumberOfItems;
                        iSecondToLast = iLastShown - 1;
                    }
                    DrawListBox();
                }
            }
            // The clickable strip spans Width on each side of the bar line, matching the caps
            // drawn in DrawListBox.
            if (e.Y > ScrollBarRectangle.Y && e.Y < (ScrollBarRectangle.Y + ScrollBarRectangle.Height) && ScrollBarRectangle.X - ScrollBarRectangle.Width < e.X && (ScrollBarRectangle.X + ScrollBarRectangle.Width) > e.X)
            {
                // Rounding to 3 decimals before Ceiling means only a fraction of at least 0.0005
                // adds a page. For 7 items and 6 visible, 1.167 gives 2 pages, and a bar height of
                // 90 splits into segments of 45.
                int intNumberOfScrollBars = (int)Math.Ceiling(Math.Round((iNumberOfItems / (double)iNumberVisible), 3));
                int intScrollbarHeight = (int)Math.Round((double)ScrollBarRectangle.Height / intNumberOfScrollBars);
                // Segment k covers Y + h*k to Y + h*(k + 1) inclusive; because of the break, a
                // click on a shared boundary goes to the lower index. Page k then starts at k *
                // iNumberVisible.
                for (int atakem = 0; atakem < (intNumberOfScrollBars + 1); atakem++)
                {
                    if (e.Y >= ScrollBarRectangle.Y + (intScrollbarHeight * atakem) && e.Y <= ScrollBarRectangle.Y + (intScrollbarHeight * (atakem + 1)))
                    {
                        iFirstShown = (atakem * iNumberVisible);
                        iLastShown = iFirstShown + iNumberVisible;
                        iSecondToLast = iLastShown - 1;
                        if (iLastShown >= iNumberOfItems)
                        {
                            iLastShown = iNumberOfItems;
                            iSecondToLast = iLastShown - 1;
                        }
                        DrawListBox();
                        break;
                    }
                }
            }
        }

        // The row area is pLocation with size iWidth by iHeight, and only rows on the current page
        // are tested.
        if (e.X > pLocation.X && e.X < (pLocation.X + iWidth) && e.Y > pLocation.Y && e.Y < (pLocation.Y + iHeight))
        {
            for (int iSearcher = iFirstShown; iSearcher < NumberOfItems && iSearcher < iFirstShown + iNumberVisible; iSearcher++)
            {
                // Picks the first row whose text bottom lies below the click, so a click in the
                // gap under a row selects the next row. With text height 30, gap 10 and top 100,
                // row 0 ends at 130 and row 1 at 170, so Y 135 hits row 1. Clicks below the last
                // row change nothing.
                if ((((iSearcher - iFirstShown) + 1) * iTextHeight) + ((iSearcher - iFirstShown) * iDistanceBetweenItems) + pLocation.Y > e.Y)
                {
                    // Between the two ball columns sets true; from the false column to the list's
                    // right edge sets false. A click left of the true column matches the row but
                    // changes nothing.
                    if (e.X > iChosenDistanceFromSideTrue && e.X < iChosenDistanceFromSideFalse)
                    {
                        ItemBoolArray[iSearcher] = true;
                        DrawListBox();
                    }
                    else if (e.X > iChosenDistanceFromSideFalse && e.X < (iWidth + pLocation.X))
                    {
                        ItemBoolArray[iSearcher] = false;
                        DrawListBox();
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Clears the PictureBox image before ConstantBitmap is disposed so the box no longer holds it,
    /// and detaches the MouseUp handler. DrawListBox needs these objects, so it cannot run after
    /// this.
    /// </summary>
    public void Dispose()
    {
        if (BackGroundPictureBox != null)
        {
            BackGroundPictureBox.Image = null;
        }

        if (DrawingGraphics != null)
        {
            DrawingGraphics.Dispose();
        }
        if (ConstantBitmap != null)
        {
            ConstantBitmap.Dispose();
        }
        if (RadioButtonChosenBitmap != null)
        {
            RadioButtonChosenBitmap.Dispose();
        }
        if (RadioButtonBackGroundBitmap != null)
        {
            RadioButtonBackGroundBitmap.Dispose();
        }
        if (UpButtonImage != null)
        {
            UpButtonImage.Dispose();
        }
        if (DownButtonImage != null)
        {
            DownButtonImage.Dispose();
        }

        if (TextBrush != null)
        {
            TextBrush.Dispose();
        }

        if (BackGroundPictureBox != null)
        {
            // A new delegate for the same instance method compares equal to the one added in the
            // constructor, so this removes that subscription.
            BackGroundPictureBox.MouseUp -= new MouseEventHandler(BackGroundPictureBox_MouseUp);
        }
        if (ScrollbarPen != null)
        {
            ScrollbarPen.Dispose();
        }
        if (ButtonBrush != null)
        {
            ButtonBrush.Dispose();
        }
        if (DownButtonImage != null)
        {
            DownButtonImage.Dispose();
        }
        if (UpButtonImage != null)
        {
            UpButtonImage.Dispose();
        }
        if (BackGroundPictureBox != null)
        {
            BackGroundPictureBox.Image = null;
        }
        if (DrawingGraphics != null)
        {
            DrawingGraphics.Dispose();
        }
        if (ConstantBitmap != null)
        {
            ConstantBitmap.Dispose();
        }
        if (RadioButtonChosenBitmap != null)
        {
            RadioButtonChosenBitmap.Dispose();
        }
        if (RadioButtonBackGroundBitmap != null)
        {
            RadioButtonBackGroundBitmap.Dispose();
        }
        if (TextBrush != null)
        {
            TextBrush.Dispose();
        }
        if (beb != null)
        {
            beb.Dispose();
        }
        if (bebe != null)
        {
            bebe.Dispose();
        }
    }


    /// <summary>
    /// Number of items added, equal to the length of both arrays.
    /// </summary>
    public int NumberOfItems
    {
        get
        {
            return iNumberOfItems;
        }
    }

    /// <summary>
    /// Copies both arrays into ones one element longer, so each add costs time in proportion to the
    /// count. With iHeight 240, text 30 and gap 10, n rows need 40n - 10, so six fit (230) and the
    /// seventh (270) switches to pages of six. After that iNumberVisible stays fixed and later adds
    /// leave the current page where it is.
    /// </summary>
    public void AddItem(string sText, bool bItemTrueOrFalse)
    {
        iNumberOfItems++;
        string[] TempArray = new string[iNumberOfItems];
        bool[] BoolTempArray = new bool[iNumberOfItems];

        if (ItemArray.Length != 0)
        {
            for (int i = 0; i < ItemArray.Length; i++)
            {
                TempArray[i] = ItemArray[i];
                BoolTempArray[i] = ItemBoolArray[i];
            }
        }

        TempArray[iNumberOfItems - 1] = sText;
        BoolTempArray[iNumberOfItems - 1] = bItemTrueOrFalse;

        ItemArray = TempArray;
        ItemBoolArray = BoolTempArray;


        if (iHeight < (NumberOfItems * iTextHeight) + ((NumberOfItems - 1) * iDistanceBetweenItems) && bBiggerThanList == false)
        {
            bBiggerThanList = true;

            // The page size becomes the count that still fitted before this item, and the first
            // page shows indexes 0 to n - 2.
            iNumberVisible = iNumberOfItems - 1;
            iSecondToLast = iNumberOfItems - 2;
            iFirstShown = 0;
            iLastShown = iNumberOfItems - 1;
        }

        if (bBiggerThanList == false)
        {
            iNumberVisible = iNumberOfItems;
        }
    }

    /// <summary>
    /// Repaints the whole bitmap from scratch: a blue clear, the form background, then frame,
    /// headings and rows, then the scrollbar, and finally it assigns the bitmap to the PictureBox.
    /// With no items only the background is drawn.
    /// </summary>
    public void DrawListBox()
    {
        if (NumberOfItems == 0)
        {
            DrawingGraphics.Clear(System.Drawing.Color.Blue);
            DrawingGraphics.DrawImage(BackGroundBitmap, 0, 0);
        }
        else
        {
            DrawingGraphics.Clear(System.Drawing.Color.Blue);
            DrawingGraphics.DrawImage(BackGroundBitmap, 0, 0);
            // Frame and headings are drawn only when there is at least one item.
            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawingGraphics, FrameRectangle, true);
            DrawingGraphics.DrawString(sFirstCompass, CompassFont, TextBrush, pFirstCompassStartPoint.X, pFirstCompassStartPoint.Y);
            DrawingGraphics.DrawString(sSecondCompass, CompassFont, TextBrush, pSecondCompassStartPoint.X, pSecondCompassStartPoint.Y);
            DrawingGraphics.DrawString(sThirdCompass, CompassFont, TextBrush, pThirdCompassStartPoint.X, pThirdCompassStartPoint.Y);

            // Same total-height test as in AddItem. It only passes when paging never started, so
            // iFirstShown is still 0 and both row formulas below give the same positions.
            if (iHeight >= (NumberOfItems * iTextHeight) + ((NumberOfItems - 1) * iDistanceBetweenItems))
            {
                bBiggerThanList = false;
                for (int i = 0; i < NumberOfItems; i++)
                {
                    // Row 0 sits at the list top; each radio image is centred vertically on half
                    // the text height.
                    if (i == 0)
                    {
                        //Button Text
                        DrawingGraphics.DrawString(ItemArray[i], TextFont, TextBrush, iTextDistanceFromSide, ((i * iTextHeight)) + pLocation.Y);

                        //Button Backgrounds
                        DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideTrue + (iDistanceFromChosenItemToBePushable), (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonBackGroundBitmap.Height / 2.0) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);
                        DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideFalse + (iDistanceFromChosenItemToBePushable), (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonBackGroundBitmap.Height / 2.0) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);

                        //Buttons
                        if (ItemBoolArray[i] == true)
                        {
                            // A true value puts the ball in the true column and false puts it in
                            // the false column, with the same shift as the backgrounds. Drawing
                            // through imageAtt makes the key color transparent.
                            DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideTrue + iDistanceFromChosenItemToBePushable, (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonChosenBitmap.Height / 2.0) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), 0, 0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                        }
                        else
                        {
                            DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideFalse + iDistanceFromChosenItemToBePushable, (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonChosenBitmap.Height / 2.0) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), 0, 0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                        }
                    }
                    else
                    {
                        //Button Text
                        DrawingGraphics.DrawString(ItemArray[i], TextFont, TextBrush, iTextDistanceFromSide, ((i - iFirstShown) * iTextHeight) + ((iDistanceBetweenItems) * (i - iFirstShown)) + pLocation.Y);

                        //Button Backgrounds
                        DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideTrue + (iDistanceFromChosenItemToBePushable), (i * iTextHeight) + ((i - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonBackGroundBitmap.Height / 2.0) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);
                        DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideFalse + (iDistanceFromChosenItemToBePushable), (i * iTextHeight) + ((i - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonBackGroundBitmap.Height / 2.0) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);

                        //Buttons
                        if (ItemBoolArray[i] == true)
                        {
                            DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideTrue + iDistanceFromChosenItemToBePushable, (i * iTextHeight) + ((i - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonChosenBitmap.Height / 2.0) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), 0, 0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                        }
                        else
                        {
                            DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideFalse + iDistanceFromChosenItemToBePushable, (i * iTextHeight) + ((i - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonChosenBitmap.Height / 2.0) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), 0, 0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                        }
                    }
                }
            }
            else
            {
                // Positions are relative to iFirstShown, so the first shown item always sits at
                // the list top and the rows follow at a pitch of iTextHeight plus
                // iDistanceBetweenItems.
                for (int i = iFirstShown; i < iLastShown; i++)
                {
                    //Button text should be (i-iFirstShown) times font height( * (i-iFirstShown)*distancebetween)
                    DrawingGraphics.DrawString(ItemArray[i], TextFont, TextBrush, iTextDistanceFromSide, ((i - iFirstShown) * iTextHeight) + ((iDistanceBetweenItems) * (i - iFirstShown)) + pLocation.Y);

                    //Button Backgrounds
                    DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideTrue + (iDistanceFromChosenItemToBePushable), ((i - iFirstShown) * iTextHeight) + ((i - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonBackGroundBitmap.Height / 2.0) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);
                    DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideFalse + (iDistanceFromChosenItemToBePushable), ((i - iFirstShown) * iTextHeight) + ((i - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonBackGroundBitmap.Height / 2.0) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);

                    // True puts the ball in the true column and false in the false column, as in
                    // the fitting branch.
                    if (ItemBoolArray[i] == true)
                    {
                        DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideTrue + iDistanceFromChosenItemToBePushable, ((i - iFirstShown) * iTextHeight) + ((i - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonChosenBitmap.Height / 2.0) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), 0, 0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                    }
                    else
                    {
                        DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideFalse + iDistanceFromChosenItemToBePushable, ((i - iFirstShown) * iTextHeight) + ((i - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(RadioButtonChosenBitmap.Height / 2.0) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), 0, 0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                    }
                }



                // Up is hidden on the first page and down once iLastShown reaches the end.
                if (ItemArray.Length != 0)
                {
                    bUpButtonVisible = true;
                    bDownButtonVisible = true;
                    if (iFirstShown == 0)
                    {
                        bUpButtonVisible = false;
                    }
                    if (iLastShown == iNumberOfItems)
                    {
                        bDownButtonVisible = false;
                    }
                }

                if (bUpButtonVisible == true)
                {
                    ImageAttributes UpButtonImageAttributes = new ImageAttributes();
                    // The arrow image's top-left pixel color becomes transparent, so only the
                    // arrow shows over the white square.
                    UpButtonImageAttributes.SetColorKey(UpButtonImage.GetPixel(0, 0), UpButtonImage.GetPixel(0, 0));
                    DrawingGraphics.FillRectangle(ButtonBrush, new Rectangle(pUpButtonRectangle.X, pUpButtonRectangle.Y, pUpButtonRectangle.Width, pUpButtonRectangle.Height));
                    DrawingGraphics.DrawImage(UpButtonImage, pUpButtonRectangle, 0, 0, UpButtonImage.Width, UpButtonImage.Height, GraphicsUnit.Pixel, UpButtonImageAttributes);

                }
                if (bDownButtonVisible == true)
                {
                    ImageAttributes DownButtonImageAttributes = new ImageAttributes();
                    DownButtonImageAttributes.SetColorKey(DownButtonImage.GetPixel(0, 0), DownButtonImage.GetPixel(0, 0));
                    DrawingGraphics.FillRectangle(ButtonBrush, new Rectangle(pDownButtonRectangle.X, pDownButtonRectangle.Y, pDownButtonRectangle.Width, pDownButtonRectangle.Height));
                    DrawingGraphics.DrawImage(DownButtonImage, pDownButtonRectangle, 0, 0, DownButtonImage.Width, DownButtonImage.Height, GraphicsUnit.Pixel, DownButtonImageAttributes);
                }
            }
        }
        // Draws a vertical line, top and bottom caps spanning twice the rectangle Width, and a
        // thumb over the segment of the current page.
        if (bBiggerThanList == true)
        {
            DrawingGraphics.DrawLine(ScrollbarPen, ScrollBarRectangle.X, ScrollBarRectangle.Y, ScrollBarRectangle.X, ScrollBarRectangle.Y + ScrollBarRectangle.Height);

            int intNumberOfScrollBars = (int)Math.Ceiling(Math.Round((iNumberOfItems / (double)iNumberVisible), 3));
            int intScrollbarHeight = (int)Math.Round((double)ScrollBarRectangle.Height / intNumberOfScrollBars);

            DrawingGraphics.DrawLine(ScrollbarPen, ScrollBarRectangle.X - ScrollBarRectangle.Width, ScrollBarRectangle.Y, ScrollBarRectangle.X + (ScrollBarRectangle.Width), ScrollBarRectangle.Y);
            DrawingGraphics.DrawLine(ScrollbarPen, ScrollBarRectangle.X - ScrollBarRectangle.Width, ScrollBarRectangle.Y + ScrollBarRectangle.Height, ScrollBarRectangle.X + (ScrollBarRectangle.Width), ScrollBarRectangle.Y + ScrollBarRectangle.Height);
            for (int atakem = 0; atakem < iNumberOfItems; atakem++)
            {
                // Page k holds the shown range when iFirstShown >= k*visible and iLastShown <= (k
                // + 1)*visible. For 7 items, page size 6, first 6 and last 7, k = 1 matches. The
                // thumb is inset 10 pixels on each side.
                if (iFirstShown >= (iNumberVisible * atakem) && iLastShown <= (iNumberVisible * atakem) + iNumberVisible)
                {
                    DrawingGraphics.FillRectangle(ButtonBrush, ScrollBarRectangle.X - (ScrollBarRectangle.Width) + 10, ScrollBarRectangle.Y + (intScrollbarHeight * atakem), (ScrollBarRectangle.Width * 2) - 20, intScrollbarHeight);
                    break;
                }
            }
        }

        // The PictureBox is given ConstantBitmap itself, so Refresh is what makes the changed
        // pixels appear.
        BackGroundPictureBox.Image = ConstantBitmap;

        BackGroundPictureBox.Refresh();
    }

    /// <summary>
    /// Returns the value at an index, where true means the ball is in the true column. An index
    /// outside 0 to NumberOfItems - 1 throws IndexOutOfRangeException.
    /// </summary>
    public bool ReturnItemBool(int iItemNumberIncoming)
    {
        return ItemBoolArray[iItemNumberIncoming];
    }

    /// <summary>
    /// Sets every value first, then redraws once.
    /// </summary>
    public void SetAllItems(bool valueToSet)
    {
        for (int i = 0; i < ItemBoolArray.Length; i++)
        {
            ItemBoolArray[i] = valueToSet;
        }
        DrawListBox();
    }
}
