/*
 * Paints a scrollable two-column list into an off-screen bitmap the size of the form's background
 * and shows it through the form's PictureBox. The AddItem overloads append rows by growing
 * ItemArray, SecondColumnItemArray and itemTag in step. Once the rows no longer fit the list
 * height, the list switches to pages of iNumberVisible rows, with up and down buttons and a paged
 * scroll bar. Mouse releases on the PictureBox page the list or, once a SelectedIndex has been
 * set, select the row under the pointer. Setting SelectedIndex or ChosenItem raises
 * SelectedIndexChanged, which the class handles itself by moving to the page that holds the
 * selection and redrawing. Nothing is shown until DrawListBox runs, and each run repaints the
 * whole bitmap, starting from the background.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using FileInfoClass = ClassDefinitions.FileInfoClass;
using FolderStructureClass = ClassDefinitions.FolderStructureClass;
using PlanClass = ClassDefinitions.PlanClass;
using SingleCodeList = ZalriVia.Business.Entities.CodeList.SingleCodeList;
using static ZalriVia.Business.Entities.CodeList;


namespace TorlaLin.DrawingClasses.GraphicClasses
{
    /// <summary>
    /// Holds the list contents, the paging position, the selection and the chosen marker, plus the
    /// GDI+ objects used to draw them. Dispose is a plain public method rather than an IDisposable
    /// implementation, so it has to be called explicitly to detach from the PictureBox and free
    /// those objects.
    /// </summary>
    public class TwoColumnListBox
    {
        /// <summary>
        /// The form's own PictureBox: it receives ConstantBitmap after every draw and delivers the
        /// MouseUp events used for paging and selection.
        /// </summary>
        private readonly PictureBox BackGroundPictureBox;
        /// <summary>
        /// Created with DrawingGraphics, so it paints onto the same bitmap as the list; it is
        /// painted only when DrawBatteryIcon has requested it.
        /// </summary>
        private BatteryPowerIcon batteryPowerIcon;
        /// <summary>
        /// X position of the second-column text, measured from the left edge of the bitmap.
        /// </summary>
        private readonly int iSecondColumnDistanceFromSide;
        private readonly MainMenuForm mainMenuForm;

        /// <summary>
        /// Both button flags are set by DrawListBox after the rows are painted and are read by the
        /// same call to decide whether to paint the buttons.
        /// </summary>
        private bool bUpButtonVisible = false;
        private bool bDownButtonVisible = false;
        /// <summary>
        /// Width of the clickable list area that starts at pLocation; the item hit test in
        /// BackGroundPictureBox_MouseUp uses it.
        /// </summary>
        private readonly int iWidth;
        /// <summary>
        /// Height available for rows; AddItem and DrawListBox compare it with the total row height
        /// to decide whether paging is needed.
        /// </summary>
        private readonly int iHeight;
        /// <summary>
        /// Vertical gap between rows, which is also the thickness of the separator line painted in
        /// that gap.
        /// </summary>
        private readonly int iDistanceBetweenItems;
        /// <summary>
        /// Height of the white highlight behind the selected row.
        /// </summary>
        private readonly int iSelectedAreaHeight;

        /// <summary>
        /// Width of the highlight; the constructors assign it twice and the later value is the one
        /// kept.
        /// </summary>
        private readonly int iSelectedAreaWidth;

        /// <summary>
        /// X position of the first-column text; subtracting iSelectedAreaBeforeText gives the left
        /// edge of the highlight.
        /// </summary>
        private readonly int iTextDistanceFromSide;
        /// <summary>
        /// X position of the chosen-item marker, to the left of the first-column text.
        /// </summary>
        private readonly int iChosenDistanceFromSide;
        /// <summary>
        /// How far the highlight reaches left of the text.
        /// </summary>
        private readonly int iSelectedAreaBeforeText;
        /// <summary>
        /// How far the highlight reaches above the top of the text.
        /// </summary>
        private readonly int iSelectedAreaOverText;
        /// <summary>
        /// Row text height, measured once in the constructor; every row position and the fit test
        /// are built on it.
        /// </summary>
        private readonly int iTextHeight;
        /// <summary>
        /// Rows per page. When everything fits it equals NumberOfItems; after the first overflow
        /// AddItem fixes it at the count that still fitted.
        /// </summary>
        private int iNumberVisible;
        /// <summary>
        /// Kept at one below iLastShown wherever the page is moved.
        /// </summary>
        private int iSecondToLast;
        /// <summary>
        /// Exclusive end of the visible page, clamped to NumberOfItems wherever it is recomputed.
        /// </summary>
        private int iLastShown;
        /// <summary>
        /// Outline of the green frame drawn around the list on every redraw.
        /// </summary>
        private readonly Rectangle FrameRectangle;
        private readonly Color colSelectedForeColor;
        private readonly Color colForeColor;
        /// <summary>
        /// First-column texts, indexed by item number; replaced by a one-longer copy on each
        /// AddItem.
        /// </summary>
        private string[] ItemArray;
        /// <summary>
        /// Second-column texts, kept in parallel with ItemArray but counted separately by
        /// iNumberOfItemsSecondColumn.
        /// </summary>
        private string[] SecondColumnItemArray;
        /// <summary>
        /// Grows only through AddItemSecondColum, independently of NumberOfItems.
        /// </summary>
        private int iNumberOfItemsSecondColumn;
        /// <summary>
        /// True while the rows overflow iHeight; it turns on the scroll bar and the handling of
        /// paging clicks.
        /// </summary>
        private bool bBiggerThanList;
        /// <summary>
        /// Whether the chosen marker is painted at iChosenItem.
        /// </summary>
        private bool bChosen;

        /// <summary>
        /// Graphics over ConstantBitmap; all painting in this class, including the battery icon,
        /// goes through it.
        /// </summary>
        public Graphics DrawingGraphics;
        /// <summary>
        /// Off-screen buffer that is cleared, repainted and then assigned to the PictureBox on each
        /// DrawListBox.
        /// </summary>
        private readonly Bitmap ConstantBitmap;
        /// <summary>
        /// Scaled marker image built by the ChosenItem setter; it stays null until an in-range
        /// ChosenItem has been assigned.
        /// </summary>
        private Bitmap ChosenBitmap;
        /// <summary>
        /// Row that carries the marker; an out-of-range ChosenItem leaves it unchanged.
        /// </summary>
        private int iChosenItem;
        private readonly SolidBrush SelectedAreaBrush;
        private readonly SolidBrush LineBrush;
        /// <summary>
        /// Colour-key attributes used when painting ChosenBitmap; they are created together with
        /// it.
        /// </summary>
        private ImageAttributes imageattr;
        /// <summary>
        /// Target size of the marker, scaled to the screen.
        /// </summary>
        private Size ChosenBitmapSize;

        /// <summary>
        /// -3 means no selection yet: rows are painted without a highlight, and clicking a row does
        /// not select it until a caller assigns an in-range SelectedIndex.
        /// </summary>
        private int iSelectedIndex = -3;
        /// <summary>
        /// Top-left corner of the first visible row; both the row positions and the hit test are
        /// offset from it.
        /// </summary>
        private Point pLocation;
        private readonly Font TextFont;
        private readonly Brush TextBrush;
        private readonly Brush SelectedTextBrush;
        /// <summary>
        /// Page title, drawn only in the heading layout and only while the list has items.
        /// </summary>
        private readonly string sHeading;
        /// <summary>
        /// Text drawn instead of the rows when the list is empty in the heading layout.
        /// </summary>
        private readonly string sWarningMessage;
        private readonly Font HeadingFont;
        /// <summary>
        /// Screen-scaled position of sHeading.
        /// </summary>
        private Point pHeadingStartPoint;
        /// <summary>
        /// Set by the constructor that was used; it selects between the two layouts and is passed
        /// to the small-heading helpers.
        /// </summary>
        private readonly bool bHeading;
        /// <summary>
        /// The form's background image, copied to 0,0 at the start of every redraw.
        /// </summary>
        private readonly Bitmap BackGroundBitmap;
        /// <summary>
        /// White pen for the scroll track and its end caps.
        /// </summary>
        private readonly Pen ScrollbarPen = new Pen(ColorDP.ZalriViaWhite, 5);
        /// <summary>
        /// Starting value only; both constructors replace it with a screen-scaled rectangle. X is
        /// the centre line of the track and Width is its reach to each side, so the track spans X -
        /// Width to X + Width.
        /// </summary>
        private Rectangle ScrollBarRectangle = new Rectangle(575, 180, 29, 90);
        private readonly SolidBrush ButtonBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        /// <summary>
        /// Starting values only; both constructors replace these with screen-scaled rectangles,
        /// which serve as the paint areas and the click areas.
        /// </summary>
        private Rectangle pUpButtonRectangle = new Rectangle(540, 100, 70, 70);
        private Rectangle pDownButtonRectangle = new Rectangle(540, 280, 70, 70);
        /// <summary>
        /// Both arrow images are drawn with their top-left pixel colour keyed out.
        /// </summary>
        private readonly Bitmap DownButtonImage = ImageFileRetriever.navigate_down_128x128();
        private readonly Bitmap UpButtonImage = ImageFileRetriever.navigate_up_128x128();
        /// <summary>
        /// Light grey brush that replaces the normal or selected brush for rows listed in
        /// fadedItems.
        /// </summary>
        private readonly SolidBrush FadedTextBrush = new SolidBrush(Color.LightGray);
        /// <summary>
        /// Area in which sWarningMessage wraps.
        /// </summary>
        private readonly RectangleF WarningMessageRectangle;
        /// <summary>
        /// Status recorded by DrawBatteryIcon for the next redraw.
        /// </summary>
        private enumBatteryPowerStatus enumStatus;
        /// <summary>
        /// One-shot request flag; DrawListBox paints the icon and clears the flag.
        /// </summary>
        private bool bDrawIcon;

        /// <summary>
        /// Item indexes whose text is painted grey; DrawStringInternal checks this list for every
        /// string it paints.
        /// </summary>
        public List<int> fadedItems = new List<int>();
        /// <summary>
        /// One object per row, kept in the same order as ItemArray by every AddItem overload.
        /// </summary>
        public List<object> itemTag = new List<object>();

        /// <summary>
        /// The three small headings are drawn on each redraw through mainMenuForm helpers, with
        /// bHeading passed along.
        /// </summary>
        public string FirstSmallHeading { get; set; } = string.Empty;

        public string SecondSmallHeading { get; set; } = string.Empty;

        public string ThirdSmallHeading { get; set; } = string.Empty;

        // ####################################################################################################
        public TwoColumnListBox(ZalriViaForm digFormIncoming, string sHeadingIncoming, string sWarningMessageIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Heading layout: compared with the other constructor, the list starts lower (y 130
            // instead of 58) and is shorter (230 instead of 315), and an empty list shows
            // sWarningMessage.
            mainMenuForm = mainMenuFormIncoming;

            // The field-initializer values of ScrollBarRectangle and the button rectangles are
            // replaced by their screen-scaled versions.
            this.ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90), SizeAndLocationClass.AdjustMentType.Location);
            // These two are assigned again further down, and the later assignments are the ones
            // kept.
            this.iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            this.iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            this.WarningMessageRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 120, 400, 600));

            this.sHeading = sHeadingIncoming;
            this.sWarningMessage = sWarningMessageIncoming;
            this.bHeading = true;
            this.HeadingFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f);
            this.pHeadingStartPoint = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 48), false);
            this.pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            this.pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            this.iSecondColumnDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(340, true);
            this.iSelectedAreaBeforeText = SizeAndLocationClass.AdjustToScreenSize(20, false);
            this.iSelectedAreaOverText = SizeAndLocationClass.AdjustToScreenSize(5, false);
            // This 480 replaces the 450 assigned above as the highlight width.
            this.iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(480, true);
            this.iSelectedAreaHeight = SizeAndLocationClass.AdjustToScreenSize(40, false);
            this.iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(5, false);
            this.iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            this.iHeight = SizeAndLocationClass.AdjustToScreenSize(230, false);
            this.iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(50, false);
            this.iChosenDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(30, false);
            this.pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 130), false);
            this.FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 100, 520, 275), SizeAndLocationClass.AdjustMentType.Width);
            this.ChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(20, 20), false);
            // A new list starts empty, with the marker row set to 0 but not shown, because bChosen
            // is still false.
            this.iChosenItem = 0;
            this.NumberOfItems = 0;
            this.iNumberOfItemsSecondColumn = 0;

            this.colSelectedForeColor = ColorDP.ZalriViaGreen;
            this.colForeColor = ColorDP.ZalriViaWhite;

            this.SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            this.TextBrush = new SolidBrush(this.colForeColor);
            this.SelectedTextBrush = new SolidBrush(this.colSelectedForeColor);
            this.LineBrush = new SolidBrush(Color.Green);
            this.TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            // ConstantBitmap is made the same size as the form's bitmap, so the background can be
            // copied at 0,0 and the result swapped in as the PictureBox image.
            this.BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;
            this.ConstantBitmap = new Bitmap(digFormIncoming.Bitmap_ZalriViaForm.Width, digFormIncoming.Bitmap_ZalriViaForm.Height);
            this.DrawingGraphics = Graphics.FromImage(this.ConstantBitmap);

            // DrawListBox clears the bitmap before it paints, so this frame lasts only until the
            // first draw.
            this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.DrawingGraphics, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(10, 10, 540, 400),
                SizeAndLocationClass.AdjustMentType.Width), true);

            this.BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

            // The height of a sample string in TextFont, rounded to whole pixels, becomes the row
            // height used by all layout arithmetic.
            this.iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", this.TextFont).Height);

            // Empty arrays rather than null, so the Length checks and the copy loops in the add
            // methods work before the first item is added.
            this.ItemArray = new string[0];
            this.SecondColumnItemArray = new string[0];

            // Each instance adds one MouseUp subscription to the form's PictureBox; Dispose or
            // Unhook_BackGroundPictureBox_MouseUp removes it.
            this.BackGroundPictureBox.MouseUp += this.BackGroundPictureBox_MouseUp;
            // Subscribing to its own event means that every accepted SelectedIndex or ChosenItem
            // assignment moves the page and repaints.
            this.SelectedIndexChanged += this.ListBoxWithScrollbar_SelectedIndexChanged;


            // This must come after DrawingGraphics is created, because the icon is handed that
            // Graphics.
            InitiliazeBatteryPowerIcon();
        }

        // ####################################################################################################
        public TwoColumnListBox(ZalriViaForm digFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Layout without a heading: the list starts near the top at y 58 with 315 pixels of
            // height, no frame is drawn during construction, and an empty list shows only the
            // frame.
            mainMenuForm = mainMenuFormIncoming;

            this.ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90), SizeAndLocationClass.AdjustMentType.Location);
            this.iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            this.iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            this.WarningMessageRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 120, 400, 600));

            // sHeading, sWarningMessage, HeadingFont and pHeadingStartPoint remain unset in this
            // layout; they are read only when bHeading is true.
            this.bHeading = false;
            this.pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            this.pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            this.iSecondColumnDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(340, true);
            this.iSelectedAreaBeforeText = SizeAndLocationClass.AdjustToScreenSize(20, false);
            this.iSelectedAreaOverText = SizeAndLocationClass.AdjustToScreenSize(5, false);
            // This 490 replaces the 450 assigned above as the highlight width.
            this.iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(490, true);
            this.iSelectedAreaHeight = SizeAndLocationClass.AdjustToScreenSize(40, false);
            this.iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(5, false);
            this.iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            // With 315 pixels instead of 230, more rows fit on a page before paging starts.
            this.iHeight = SizeAndLocationClass.AdjustToScreenSize(315, false);
            this.iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(50, false);
            this.iChosenDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(30, false);
            this.pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 58), false);
            this.FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 53, 520, 322), SizeAndLocationClass.AdjustMentType.Width);
            this.ChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(20, 20), false);
            this.iChosenItem = 0;

            this.NumberOfItems = 0;
            this.iNumberOfItemsSecondColumn = 0;

            this.colSelectedForeColor = ColorDP.ZalriViaGreen;
            this.colForeColor = ColorDP.ZalriViaWhite;

            this.SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            this.TextBrush = new SolidBrush(this.colForeColor);
            this.SelectedTextBrush = new SolidBrush(this.colSelectedForeColor);
            this.LineBrush = new SolidBrush(Color.Green);
            this.TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            this.BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;
            this.ConstantBitmap = new Bitmap(digFormIncoming.Bitmap_ZalriViaForm.Width, digFormIncoming.Bitmap_ZalriViaForm.Height);
            this.DrawingGraphics = Graphics.FromImage(this.ConstantBitmap);

            this.BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

            this.iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", this.TextFont).Height);

            this.ItemArray = new string[0];
            this.SecondColumnItemArray = new string[0];

            // The same event wiring as in the heading constructor, so clicks and selection changes
            // behave identically in both layouts.
            this.BackGroundPictureBox.MouseUp += this.BackGroundPictureBox_MouseUp;
            this.SelectedIndexChanged += this.ListBoxWithScrollbar_SelectedIndexChanged;


            InitiliazeBatteryPowerIcon();
        }



        /// <summary>
        /// Index of the first row on the current page. Paging clicks, the selection handler and
        /// RemoveAllItems change it; it is always a multiple of iNumberVisible.
        /// </summary>
        public int FirstShown { get; private set; }

        /// <summary>
        /// While true, every DrawListBox paints the no-contact box over the list.
        /// </summary>
        public bool DrawNoContact { get; set; }


        //#########################################################################################################
        private void DrawNoContactWarning()
        {
            // Painted after the rows, so the framed box and its text cover whatever lies beneath
            // them; a new white brush is created for each call.
            this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.DrawingGraphics,
                SizeAndLocationClass.AdjustToScreenSize(new Rectangle(60, 190, 520, 100),
                    SizeAndLocationClass.AdjustMentType.Width), true);
            this.DrawingGraphics.DrawString(UsefulStringMethods.GetNoNMEAString(this.mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(
                    FontClass.Font_Regular_30f), new SolidBrush(ColorDP.ZalriViaWhite),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(100, 200, 540, 600),
                    SizeAndLocationClass.AdjustMentType.Width));
        }


        /// <summary>
        /// Reads ItemArray directly, so it throws IndexOutOfRangeException while SelectedIndex is
        /// still -3 or after RemoveAllItems has emptied the list.
        /// </summary>
        public string SelectedItemName
        {
            get { return this.ItemArray[this.SelectedIndex]; }
        }


        /// <summary>
        /// Count of first-column items; only AddItem and RemoveAllItems change it.
        /// </summary>
        public int NumberOfItems { get; private set; }


        /// <summary>
        /// Only values from 0 to NumberOfItems - 1 are accepted; anything else is ignored without
        /// an error or an event, so once set, the selection cannot be returned to -3 through this
        /// property.
        /// </summary>
        public int SelectedIndex
        {
            get { return this.iSelectedIndex; }
            set
            {
                if (value < this.NumberOfItems && value >= 0)
                {
                    this.iSelectedIndex = value;
                    // Fires even when the value is unchanged, so assigning the current index again
                    // still repaints.
                    this.SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// An in-range value shows the marker on that row; an out-of-range value such as -1 hides
        /// the marker but leaves iChosenItem as it was.
        /// </summary>
        public int ChosenItem
        {
            get { return this.iChosenItem; }
            set
            {
                if (value < this.NumberOfItems && value >= 0)
                {
                    this.bChosen = true;

                    // The attributes and the scaled marker bitmap are rebuilt on every in-range
                    // assignment.
                    this.imageattr = new ImageAttributes();
                    // Pixels in ZalriViaGreen are drawn transparent when the marker is painted.
                    this.imageattr.SetColorKey(ColorDP.ZalriViaGreen, ColorDP.ZalriViaGreen);

                    this.ChosenBitmap = new Bitmap(this.ChosenBitmapSize.Width, this.ChosenBitmapSize.Height);
                    Graphics gra = Graphics.FromImage(this.ChosenBitmap);

                    // The orange-ball image is scaled from its full pixel size down to
                    // ChosenBitmapSize, so later draws copy the small bitmap at 1:1.
                    gra.DrawImage(ImageFileRetriever.Plain_Orange_BallWBackGround_48x48(), new Rectangle(0, 0, this.ChosenBitmapSize.Width, this.ChosenBitmapSize.Height),
                        0, 0, ImageFileRetriever.Plain_Orange_BallWBackGround_48x48().Width, ImageFileRetriever.Plain_Orange_BallWBackGround_48x48().Height, GraphicsUnit.Pixel);

                    gra.Dispose();

                    this.iChosenItem = value;
                    // The handler repaints only when SelectedIndex is not -3; with no selection
                    // yet, a caller has to call DrawListBox to show the marker.
                    this.SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    this.bChosen = false;
                    this.SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }


        //#########################################################################################################
        public void RemoveAllItems()
        {
            // Clears the contents and the paging state. SelectedIndex, iChosenItem, bChosen and
            // fadedItems are kept, and nothing is repainted until DrawListBox is called.
            this.itemTag.Clear();
            this.ItemArray = new string[0];
            this.SecondColumnItemArray = new string[0];
            this.NumberOfItems = 0;
            this.iNumberOfItemsSecondColumn = 0;
            this.bBiggerThanList = false;
            this.iNumberVisible = 0;
            this.FirstShown = 0;
            this.iLastShown = 0;
            this.iSecondToLast = 0;
        }


        //#########################################################################################################
        private void ListBoxWithScrollbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the page that holds the selection by trying page starts 0, v, 2v and so on,
            // where v is iNumberVisible. Example: v = 6 and SelectedIndex = 14 gives tries of 0
            // and 6, both missed, then 12, which covers 12 to 17.
            int i = 0;
            if (this.SelectedIndex != -3)
            {
                while ((this.SelectedIndex < this.FirstShown || this.SelectedIndex >= (this.FirstShown + this.iNumberVisible)))
                {
                    if (i == 0)
                    {
                        this.FirstShown = 0;
                    }
                    this.FirstShown = (i * this.iNumberVisible);
                    i++;
                    // Caps the search at 21 tries, so FirstShown never goes past 20 *
                    // iNumberVisible here; the cap also ends the loop when iNumberVisible is 0 and
                    // every try gives 0.
                    if (i > 20)
                    {
                        break;
                    }
                }
                // Clamp example: 14 items with FirstShown 12 and v = 6 gives 18, which is cut back
                // to 14.
                this.iLastShown = this.FirstShown + this.iNumberVisible;
                this.iSecondToLast = this.iLastShown - 1;

                if (this.iLastShown >= this.NumberOfItems)
                {
                    this.iLastShown = this.NumberOfItems;
                    this.iSecondToLast = this.iLastShown - 1;
                }
                this.DrawListBox();
            }
        }


        /// <summary>
        /// Direct array access, so an index outside 0 to iNumberOfItemsSecondColumn - 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string GetItemNameSecondColumn(int iNumberIncoming)
        {
            return this.SecondColumnItemArray[iNumberIncoming];
        }


        /// <summary>
        /// Detaches the click handler, for example while another control uses the same PictureBox;
        /// the list keeps its state.
        /// </summary>
        public void Unhook_BackGroundPictureBox_MouseUp()
        {
            if (this.BackGroundPictureBox != null)
            {
                this.BackGroundPictureBox.MouseUp -= this.BackGroundPictureBox_MouseUp;
            }
        }


        /// <summary>
        /// Each call adds another subscription. The constructors already subscribe, so calling this
        /// without a prior Unhook makes each click run the handler twice.
        /// </summary>
        public void HookOn_BackGroundPictureBox_MouseUp()
        {
            this.BackGroundPictureBox.MouseUp += this.BackGroundPictureBox_MouseUp;
        }


        //#########################################################################################################
        private void BackGroundPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // The buttons and the scroll track react only while the list overflows; item clicks
            // below are handled in both modes.
            if (this.bBiggerThanList)
            {
                // All the hit tests use strict inequalities, so the exact border pixels of a
                // rectangle do not count as hits.
                if (e.X > pUpButtonRectangle.X && e.X < pUpButtonRectangle.X + pUpButtonRectangle.Width
                                               && e.Y > pUpButtonRectangle.Y && e.Y < pUpButtonRectangle.Y + pUpButtonRectangle.Height)
                {
                    // Moving up by one page from the first page is blocked; any other page start
                    // moves back by exactly iNumberVisible.
                    if (this.FirstShown != 0)
                    {
                        this.FirstShown -= this.iNumberVisible;
                        this.iLastShown = this.FirstShown + this.iNumberVisible;
                        this.iSecondToLast = this.iLastShown - 1;
                        if (this.iLastShown >= this.NumberOfItems)
                        {
                            this.iLastShown = this.NumberOfItems;
                            this.iSecondToLast = this.iLastShown - 1;
                        }
                        this.DrawListBox();
                    }
                }
                else if (
                    e.X > pDownButtonRectangle.X && e.X < pDownButtonRectangle.X + pDownButtonRectangle.Width
                                                 && e.Y > pDownButtonRectangle.Y && e.Y < pDownButtonRectangle.Y + pDownButtonRectangle.Height)
                {
                    // Moving down is blocked when the last item is already on the page; the clamp
                    // keeps iLastShown at NumberOfItems on a short final page.
                    if (this.iLastShown != this.NumberOfItems)
                    {
                        this.FirstShown += this.iNumberVisible;
                        this.iLastShown = this.FirstShown + this.iNumberVisible;
                        this.iSecondToLast = this.iLastShown - 1;
                        if (this.iLastShown >= this.NumberOfItems)
                        {
                            this.iLastShown = this.NumberOfItems;
                            this.iSecondToLast = this.iLastShown - 1;
                        }
                        this.DrawListBox();
                    }
                }

                // The clickable track spans ScrollBarRectangle.X - Width to X + Width
                // horizontally, the same area that DrawListBox paints the thumb across.
                if ((e.Y > this.ScrollBarRectangle.Y) && (e.Y < (this.ScrollBarRectangle.Y + this.ScrollBarRectangle.Height)) &&
                    ((this.ScrollBarRectangle.X - this.ScrollBarRectangle.Width) < (e.X)
                     && (this.ScrollBarRectangle.X + this.ScrollBarRectangle.Width) > (e.X)))
                {
                    // Number of pages, rounded to three decimals before the ceiling. Example: 13
                    // items at 6 per page gives 2.1667, rounded to 2.167, so 3 pages; a 90-pixel
                    // track then has 30-pixel segments.
                    int iNumberoOfScrollDisplayParts = (int)Math.Ceiling(Math.Round((this.NumberOfItems / (double)this.iNumberVisible), 3));
                    int pScrollDisplayHeight = (int)Math.Round(this.ScrollBarRectangle.Height / (double)iNumberoOfScrollDisplayParts);

                    // Both segment edges are inclusive and the loop stops at the first match, so a
                    // click exactly on a boundary selects the upper segment. Example: with
                    // 30-pixel segments, a click at Y + 40 lands in segment 1 and FirstShown
                    // becomes 6.
                    for (int i = 0; i < iNumberoOfScrollDisplayParts + 1; i++)
                    {
                        if ((e.Y >= (this.ScrollBarRectangle.Y + (pScrollDisplayHeight) * i))
                            && (e.Y <= (this.ScrollBarRectangle.Y + (pScrollDisplayHeight) * (i + 1))))
                        {
                            this.FirstShown = i * this.iNumberVisible;
                            this.iLastShown = this.FirstShown + this.iNumberVisible;
                            this.iSecondToLast = this.iLastShown - 1;

                            if (this.iLastShown >= this.NumberOfItems)
                            {
                                this.iLastShown = this.NumberOfItems;
                                this.iSecondToLast = this.iLastShown - 1;
                            }
                            this.DrawListBox();
                            break;
                        }
                    }
                }
            }


            // Item hit test within the list area, checking only the rows of the current page.
            if (e.X > pLocation.X && e.X < pLocation.X + this.iWidth && e.Y > pLocation.Y && e.Y < pLocation.Y + iHeight)
            {
                for (int i = this.FirstShown; i < this.NumberOfItems && i < this.FirstShown + this.iNumberVisible; i++)
                {
                    // The hit row is the first whose text bottom lies below the click, so a click
                    // in the gap counts as the next row. Example: rows 30 high with a 5-pixel gap
                    // at pLocation.Y 130 have bottoms at 160 and 195, so y = 170 picks row 1.
                    if (((i - this.FirstShown + 1) * this.iTextHeight) + ((i - this.FirstShown) * this.iDistanceBetweenItems) + pLocation.Y > e.Y)
                    {
                        // Clicks select rows only after a caller has set SelectedIndex; the setter
                        // then raises the event, which repaints the list.
                        if (this.SelectedIndex != -3)
                        {
                            this.SelectedIndex = i;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Shortens a cell to fit its column. A first-column text over 20 characters keeps 19
        /// characters plus "...", so 25 characters become 22. A second-column text over 12
        /// characters keeps 10 plus "...", and an empty second-column text becomes "-".
        /// </summary>
        private string TextToWriteIfWordLongerThanSpace(bool bFirstColumnIncoming, string sStringToWriteIncoming)
        {
            try
            {
                if (bFirstColumnIncoming == true)
                {
                    if (sStringToWriteIncoming.Length > 20)
                    {
                        return sStringToWriteIncoming.Substring(0, 19) + "...";
                    }
                    else
                    {
                        return sStringToWriteIncoming;
                    }
                }
                else
                {
                    if (sStringToWriteIncoming.Length > 12)
                    {
                        return sStringToWriteIncoming.Substring(0, 10) + "...";
                    }
                    else
                    {
                        if (sStringToWriteIncoming.Length == 0)
                        {
                            return "-";
                        }
                        else
                        {
                            return sStringToWriteIncoming;
                        }
                    }
                }
            }
            catch
            {
                return "";
            }
        }


        //#########################################################################################################
        public void DrawListBox()
        {
            // When everything fits, the page end covers every item, so the page loop below paints
            // them all.
            if (this.NumberOfItems <= this.iNumberVisible)
            {
                this.iLastShown = this.NumberOfItems;
            }
            // Empty list: background and frame only, plus the warning message in the heading
            // layout; no heading and no rows are drawn.
            if (this.NumberOfItems == 0)
            {
                this.DrawingGraphics.Clear(Color.Blue);
                this.DrawingGraphics.DrawImage(this.BackGroundBitmap, 0, 0);
                this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.DrawingGraphics, this.FrameRectangle, true);
                if (this.bHeading)
                {
                    this.DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(this.sWarningMessage),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new SolidBrush(this.colForeColor),
                        this.WarningMessageRectangle);
                }
            }
            else
            {
                // Every redraw starts from the form's background, so nothing painted earlier
                // (heading, highlight, icon, no-contact box) survives unless it is painted again
                // below.
                this.DrawingGraphics.Clear(Color.Blue);
                this.DrawingGraphics.DrawImage(this.BackGroundBitmap, 0, 0);
                this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.DrawingGraphics, this.FrameRectangle, true);
                if (this.bHeading)
                {
                    this.DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(this.sHeading),
                        this.HeadingFont, this.TextBrush,
                        this.pHeadingStartPoint.X, this.pHeadingStartPoint.Y);
                }
                // Recomputes the fit on each draw with the same formula as AddItem: n rows need n
                // * iTextHeight plus (n - 1) gaps.
                if (iHeight >= (NumberOfItems * iTextHeight + (NumberOfItems - 1) * iDistanceBetweenItems))
                {
                    this.bBiggerThanList = false;
                    // With no selection, every row is painted in the normal brush and without a
                    // highlight.
                    if (this.SelectedIndex == -3)
                    {
                        for (int i1 = 0; i1 < NumberOfItems; i1++)
                        {
                            // Separator line in the gap under the row. Example: with text height
                            // 30 and gap 5, row 1 has its line at 65 below pLocation.Y, and the
                            // line is 5 pixels thick.
                            this.DrawingGraphics.FillRectangle(this.LineBrush, pLocation.X, (i1 - FirstShown + 1) * iTextHeight + iDistanceBetweenItems * (i1 - FirstShown) + pLocation.Y,
                                iWidth, iDistanceBetweenItems);

                            // Row 0 has its own branch, but its position is the general formula i1
                            // * (iTextHeight + gap) evaluated at 0.
                            if (i1 == 0)
                            {
                                this.DrawStringInternal(
                                    TextToWriteIfWordLongerThanSpace(true,
                                        UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])),
                                    TextFont,
                                    TextBrush, iTextDistanceFromSide,
                                    (i1 * iTextHeight) + pLocation.Y, i1);



                                this.DrawStringInternal(
                                    TextToWriteIfWordLongerThanSpace(false,
                                        UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])),
                                    TextFont, TextBrush, iSecondColumnDistanceFromSide,
                                    (i1 * iTextHeight) + pLocation.Y, i1);

                                // The marker is centred vertically on the row. Example: with text
                                // height 30 and a 20-pixel marker, it starts 15 - 10 = 5 pixels
                                // below the top of the row.
                                if (i1 == iChosenItem)
                                {
                                    if (this.bChosen)
                                    {
                                        this.DrawingGraphics.DrawImage(this.ChosenBitmap,
                                            new Rectangle(iChosenDistanceFromSide,
                                                ((int)Math.Round(iTextHeight / 2.0) - (int)Math.Round(this.ChosenBitmap.Height / 2.0) + pLocation.Y),
                                                this.ChosenBitmapSize.Width, ChosenBitmapSize.Height),
                                            0, 0, this.ChosenBitmap.Width, this.ChosenBitmap.Height,
                                            GraphicsUnit.Pixel, this.imageattr);
                                    }
                                }
                            }
                            else
                            {
                                this.DrawStringInternal(
                                    TextToWriteIfWordLongerThanSpace(true,
                                        UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])),
                                    TextFont, TextBrush, iTextDistanceFromSide,
                                    (i1 * iTextHeight + i1 * iDistanceBetweenItems) + pLocation.Y, i1);

                                this.DrawStringInternal(
                                    TextToWriteIfWordLongerThanSpace(false,
                                        UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])),
                                    TextFont, TextBrush, iSecondColumnDistanceFromSide,
                                    (i1 * iTextHeight + i1 * iDistanceBetweenItems) + pLocation.Y, i1);

                                if (i1 == iChosenItem)
                                {
                                    if (this.bChosen)
                                    {
                                        this.DrawingGraphics.DrawImage(this.ChosenBitmap,
                                            new Rectangle(iChosenDistanceFromSide,
                                                ((i1 * iTextHeight) + (i1 * iDistanceBetweenItems) +
                                                 ((int)Math.Round(iTextHeight / 2.0) - (int)Math.Round(this.ChosenBitmap.Height / 2.0) + pLocation.Y)),
                                                this.ChosenBitmapSize.Width, this.ChosenBitmapSize.Height),
                                            0, 0, this.ChosenBitmap.Width,
                                            this.ChosenBitmap.Height, GraphicsUnit.Pixel, this.imageattr);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same rows as above, but the row equal to SelectedIndex gets a white
                        // highlight, painted first so that its green text lands on top.
                        for (int i1 = 0; i1 < NumberOfItems; i1++)
                        {
                            this.DrawingGraphics.FillRectangle(this.LineBrush, pLocation.X, (i1 - FirstShown + 1) * iTextHeight + iDistanceBetweenItems * (i1 - FirstShown) + pLocation.Y, iWidth, iDistanceBetweenItems);

                            if (i1 == 0)
                            {
                                if (i1 == this.SelectedIndex)
                                {
                                    this.DrawingGraphics.FillRectangle(this.SelectedAreaBrush, iTextDistanceFromSide - iSelectedAreaBeforeText,
                                        ((i1 * iTextHeight) + pLocation.Y - iSelectedAreaOverText), this.iSelectedAreaWidth, iSelectedAreaHeight);
                                    this.DrawStringInternal(
                                        TextToWriteIfWordLongerThanSpace(true,
                                            UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])),
                                        TextFont,
                                        SelectedTextBrush, iTextDistanceFromSide,
                                        (i1 * iTextHeight) + pLocation.Y, i1);

                                    this.DrawStringInternal(
                                        TextToWriteIfWordLongerThanSpace(false,
                                            UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])),
                                        TextFont,
                                        SelectedTextBrush, iSecondColumnDistanceFromSide,
                                        (i1 * iTextHeight) + pLocation.Y, i1);
                                }
                                else
                                {
                                    this.DrawStringInternal(
                                        TextToWriteIfWordLongerThanSpace(true,
                                            UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])),
                                        TextFont,
                                        TextBrush, iTextDistanceFromSide,
                                        (i1 * iTextHeight) + pLocation.Y, i1);

                                    this.DrawStringInternal(
                                        TextToWriteIfWordLongerThanSpace(false,
                                            UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])),
                                        TextFont, TextBrush,
                                        iSecondColumnDistanceFromSide, (i1 * iTextHeight) + pLocation.Y, i1);
                                }

                                if (i1 == iChosenItem)
                                {
                                    if (this.bChosen)
                                    {
                                        this.DrawingGraphics.DrawImage(this.ChosenBitmap,
                                            new Rectangle(iChosenDistanceFromSide,
                                                ((int)Math.Round(iTextHeight / 2.0) - (int)Math.Round(this.ChosenBitmap.Height / 2.0) + pLocation.Y),
                                                this.ChosenBitmapSize.Width, this.ChosenBitmapSize.Height),
                                            0, 0, this.ChosenBitmap.Width, this.ChosenBitmap.Height, GraphicsUnit.Pixel, this.imageattr);
                                    }
                                }
                            }
                            else
                            {
                                if (i1 == this.SelectedIndex)
                                {
                                    this.DrawingGraphics.FillRectangle(this.SelectedAreaBrush, iTextDistanceFromSide - iSelectedAreaBeforeText,
                                        ((i1 * iDistanceBetweenItems) + (i1 * iTextHeight) + pLocation.Y - iSelectedAreaOverText),
                                        this.iSelectedAreaWidth, iSelectedAreaHeight);
                                    this.DrawStringInternal(
                                        TextToWriteIfWordLongerThanSpace(true,
                                            UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])),
                                        TextFont,
                                        SelectedTextBrush, iTextDistanceFromSide,
                                        (i1 * iTextHeight + i1 * iDistanceBetweenItems) + pLocation.Y, i1);

                                    this.DrawStringInternal(
                                        TextToWriteIfWordLongerThanSpace(false,
                                            UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])),
                                        TextFont,
                                        SelectedTextBrush, iSecondColumnDistanceFromSide,
                                        (i1 * iTextHeight + i1 * iDistanceBetweenItems) + pLocation.Y, i1);
                                }
                                else
                                {
                                    this.DrawStringInternal(
                                        TextToWriteIfWordLongerThanSpace(true,
                                            UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])),
                                        TextFont,
                                        TextBrush, iTextDistanceFromSide,
                                        (i1 * iTextHeight + i1 * iDistanceBetweenItems) + pLocation.Y, i1);
                                    this.DrawStringInternal(
                                        TextToWriteIfWordLongerThanSpace(false,
                                            UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])),
                                        TextFont,
                                        TextBrush, iSecondColumnDistanceFromSide,
                                        (i1 * iTextHeight + i1 * iDistanceBetweenItems) + pLocation.Y, i1);
                                }

                                if (i1 == iChosenItem)
                                {
                                    if (this.bChosen)
                                    {
                                        this.DrawingGraphics.DrawImage(this.ChosenBitmap,
                                            new Rectangle(iChosenDistanceFromSide,
                                                ((i1 * iTextHeight) + (i1 * iDistanceBetweenItems) +
                                                 ((int)Math.Round(iTextHeight / 2.0) - (int)Math.Round(this.ChosenBitmap.Height / 2.0) + pLocation.Y)),
                                                this.ChosenBitmapSize.Width, this.ChosenBitmapSize.Height),
                                            0, 0, this.ChosenBitmap.Width, this.ChosenBitmap.Height, GraphicsUnit.Pixel, this.imageattr);
                                    }
                                }
                            }
                        }
                    }
                }

                // Paints the current page for both fitting and overflowing lists, placing rows
                // relative to FirstShown. Example: with FirstShown 6, row 8 is the third slot, at
                // 2 * (iTextHeight + gap) below pLocation.Y.
                for (int i1 = this.FirstShown; i1 < this.iLastShown; i1++)
                {
                    if (i1 != this.iLastShown)
                    {
                        // Separator under every row of the page, at the same offset as in the fit
                        // loop but counted from FirstShown.
                        this.DrawingGraphics.FillRectangle(this.LineBrush, pLocation.X,
                            ((i1 - this.FirstShown + 1) * this.iTextHeight + this.iDistanceBetweenItems * (i1 - this.FirstShown) + pLocation.Y),
                            this.iWidth, this.iDistanceBetweenItems);
                    }
                    // Item 0 appears only on the first page, where FirstShown is 0 and the row
                    // slot is 0.
                    if (i1 == 0)
                    {
                        if (i1 == this.SelectedIndex)
                        {
                            this.DrawingGraphics.FillRectangle(this.SelectedAreaBrush,
                                this.iTextDistanceFromSide - iSelectedAreaBeforeText, ((i1 - this.FirstShown) * iTextHeight) + pLocation.Y - this.iSelectedAreaOverText,
                                this.iSelectedAreaWidth, this.iSelectedAreaHeight);
                            this.DrawStringInternal(
                                TextToWriteIfWordLongerThanSpace(true,
                                    UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])), TextFont,
                                SelectedTextBrush, this.iTextDistanceFromSide,
                                ((i1 - this.FirstShown) * this.iTextHeight) + pLocation.Y, i1);

                            this.DrawStringInternal(
                                TextToWriteIfWordLongerThanSpace(false,
                                    UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])), TextFont,
                                SelectedTextBrush, this.iSecondColumnDistanceFromSide,
                                ((i1 - this.FirstShown) * this.iTextHeight) + pLocation.Y, i1);
                        }
                        else
                        {
                            this.DrawStringInternal(
                                TextToWriteIfWordLongerThanSpace(true,
                                    UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])), TextFont,
                                TextBrush, this.iTextDistanceFromSide,
                                ((i1 - this.FirstShown) * this.iTextHeight) + pLocation.Y, i1);

                            this.DrawStringInternal(
                                TextToWriteIfWordLongerThanSpace(false,
                                    UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])), TextFont,
                                TextBrush, this.iSecondColumnDistanceFromSide,
                                ((i1 - this.FirstShown) * this.iTextHeight) + pLocation.Y, i1);
                        }

                        if (i1 == this.iChosenItem)
                        {
                            if (this.bChosen)
                            {
                                this.DrawingGraphics.DrawImage(this.ChosenBitmap,
                                    new Rectangle(this.iChosenDistanceFromSide,
                                        ((int)Math.Round(this.iTextHeight / 2.0) - (int)Math.Round(this.ChosenBitmap.Height / 2.0) + pLocation.Y),
                                        this.ChosenBitmapSize.Width, this.ChosenBitmapSize.Height),
                                    0, 0, this.ChosenBitmap.Width, this.ChosenBitmap.Height, GraphicsUnit.Pixel, this.imageattr);
                            }
                        }
                    }
                    else
                    {
                        if (i1 == this.SelectedIndex)
                        {
                            this.DrawingGraphics.FillRectangle(this.SelectedAreaBrush,
                                this.iTextDistanceFromSide - this.iSelectedAreaBeforeText,
                                ((i1 - this.FirstShown) * this.iTextHeight + (this.iDistanceBetweenItems * (i1 - this.FirstShown)) + pLocation.Y - this.iSelectedAreaOverText),
                                this.iSelectedAreaWidth, this.iSelectedAreaHeight);
                            this.DrawStringInternal(
                                TextToWriteIfWordLongerThanSpace(true,
                                    UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])), TextFont,
                                SelectedTextBrush, iTextDistanceFromSide,
                                ((i1 - FirstShown) * iTextHeight + (iDistanceBetweenItems * (i1 - FirstShown))) + pLocation.Y, i1);

                            this.DrawStringInternal(
                                TextToWriteIfWordLongerThanSpace(false,
                                    UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])), TextFont,
                                SelectedTextBrush, this.iSecondColumnDistanceFromSide,
                                ((i1 - FirstShown) * this.iTextHeight + (this.iDistanceBetweenItems * (i1 - this.FirstShown))) + pLocation.Y, i1);
                        }
                        else
                        {
                            this.DrawStringInternal(
                                TextToWriteIfWordLongerThanSpace(true,
                                    UsefulStringMethods.GetOnlyMachineNames(ItemArray[i1])), TextFont, TextBrush,
                                this.iTextDistanceFromSide,
                                ((i1 - FirstShown) * iTextHeight + (iDistanceBetweenItems * (i1 - FirstShown))) + pLocation.Y,
                                i1);

                            this.DrawStringInternal(
                                TextToWriteIfWordLongerThanSpace(false,
                                    UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[i1])), TextFont, TextBrush,
                                this.iSecondColumnDistanceFromSide,
                                ((i1 - this.FirstShown) * this.iTextHeight + (this.iDistanceBetweenItems * (i1 - this.FirstShown))) + pLocation.Y,
                                i1);
                        }

                        if (i1 == iChosenItem)
                        {
                            if (this.bChosen)
                            {
                                this.DrawingGraphics.DrawImage(this.ChosenBitmap,
                                    new Rectangle(this.iChosenDistanceFromSide,
                                        ((i1 - this.FirstShown) * this.iTextHeight) + ((i1 - this.FirstShown) * this.iDistanceBetweenItems) + (int)Math.Round(this.iTextHeight / 2.0) -
                                        (int)Math.Round(this.ChosenBitmap.Height / 2.0) + pLocation.Y, this.ChosenBitmapSize.Width, this.ChosenBitmapSize.Height),
                                    0, 0, this.ChosenBitmap.Width, this.ChosenBitmap.Height, GraphicsUnit.Pixel, this.imageattr);
                            }
                        }
                    }
                }
                // Shows an up button unless the first page is shown, and a down button unless the
                // last item is on the page.
                if (this.ItemArray.Length != 0)
                {
                    this.bUpButtonVisible = true;
                    this.bDownButtonVisible = true;
                    if (this.FirstShown == 0)
                    {
                        this.bUpButtonVisible = false;
                    }
                    if (this.iLastShown == this.NumberOfItems)
                    {
                        this.bDownButtonVisible = false;
                    }
                }
            }

            if (this.bUpButtonVisible)
            {
                // The arrow's top-left pixel colour is keyed out, so the arrow is drawn over a
                // white square rather than over its own background.
                ImageAttributes xx = new ImageAttributes();
                xx.SetColorKey(this.UpButtonImage.GetPixel(0, 0), this.UpButtonImage.GetPixel(0, 0));
                this.DrawingGraphics.FillRectangle(this.ButtonBrush,
                    new Rectangle(this.pUpButtonRectangle.X, this.pUpButtonRectangle.Y, this.pUpButtonRectangle.Width, this.pUpButtonRectangle.Height));
                this.DrawingGraphics.DrawImage(this.UpButtonImage, this.pUpButtonRectangle,
                    0, 0, this.UpButtonImage.Width, this.UpButtonImage.Height,
                    GraphicsUnit.Pixel, xx);
            }

            if (this.bDownButtonVisible)
            {
                ImageAttributes xx = new ImageAttributes();
                xx.SetColorKey(this.DownButtonImage.GetPixel(0, 0), this.DownButtonImage.GetPixel(0, 0));
                this.DrawingGraphics.FillRectangle(this.ButtonBrush,
                    new Rectangle(this.pDownButtonRectangle.X, this.pDownButtonRectangle.Y, this.pDownButtonRectangle.Width, this.pDownButtonRectangle.Height));
                this.DrawingGraphics.DrawImage(this.DownButtonImage, this.pDownButtonRectangle,
                    0, 0, this.DownButtonImage.Width, this.DownButtonImage.Height,
                    GraphicsUnit.Pixel, xx);
            }

            if (this.bBiggerThanList)
            {
                // Vertical track line with horizontal caps at its top and bottom ends, each
                // spanning twice ScrollBarRectangle.Width.
                this.DrawingGraphics.DrawLine(this.ScrollbarPen, this.ScrollBarRectangle.X,
                    this.ScrollBarRectangle.Y,
                    this.ScrollBarRectangle.X,
                    this.ScrollBarRectangle.Y + this.ScrollBarRectangle.Height);

                // Uses the same page count and segment height as the scroll-click test, so the
                // painted segments line up with the click areas.
                int iNumberOfScrollDisplay_Parts = (int)Math.Ceiling(Math.Round((this.NumberOfItems / (double)this.iNumberVisible), 3));
                int iScrollDisplayHeight = (int)Math.Round(this.ScrollBarRectangle.Height / (double)iNumberOfScrollDisplay_Parts);
                this.DrawingGraphics.DrawLine(this.ScrollbarPen, this.ScrollBarRectangle.X - this.ScrollBarRectangle.Width, this.ScrollBarRectangle.Y,
                    this.ScrollBarRectangle.X + this.ScrollBarRectangle.Width,
                    this.ScrollBarRectangle.Y);
                this.DrawingGraphics.DrawLine(this.ScrollbarPen, this.ScrollBarRectangle.X - this.ScrollBarRectangle.Width, (this.ScrollBarRectangle.Y + this.ScrollBarRectangle.Height),
                    this.ScrollBarRectangle.X + this.ScrollBarRectangle.Width,
                    (this.ScrollBarRectangle.Y + this.ScrollBarRectangle.Height));
                // The thumb goes in the first segment whose page range contains the current page.
                // Example: FirstShown 6, iLastShown 12 and 6 per page fail at segment 0 (12 > 6)
                // and match at segment 1, which is drawn 30 pixels down a 90-pixel track.
                for (int i1 = 0; i1 < this.NumberOfItems; i1++)
                {
                    if (this.FirstShown >= (this.iNumberVisible * i1) && (this.iLastShown <= (this.iNumberVisible * i1 + this.iNumberVisible)))
                    {
                        this.DrawingGraphics.FillRectangle(this.ButtonBrush, this.ScrollBarRectangle.X - this.ScrollBarRectangle.Width + 10, this.ScrollBarRectangle.Y + iScrollDisplayHeight * i1,
                            (2 * this.ScrollBarRectangle.Width) - 20, iScrollDisplayHeight);
                        break;
                    }
                }
            }

            // The icon is painted only on the draw that follows a DrawBatteryIcon call; the next
            // redraw clears the bitmap, and the icon is gone unless it is requested again.
            if (this.bDrawIcon)
            {
                this.batteryPowerIcon.DrawBatteryIcon(this.enumStatus);
                this.bDrawIcon = false;
            }

            // Painted last among the list parts, so the warning covers the rows.
            if (DrawNoContact) { DrawNoContactWarning(); }

            // The small headings are drawn on every redraw, after the list and the warning.
            this.DrawFirstSmallHeading();
            this.DrawSecondSmallHeading();
            this.DrawThirdSmallHeading();

            // Refresh invalidates the PictureBox and repaints it at once, so the new bitmap shows
            // before the method returns.
            this.BackGroundPictureBox.Image = this.ConstantBitmap;
            this.BackGroundPictureBox.Refresh();
        }


        /// <summary>
        /// The parameters share names with fields and shadow them here. counter is the item index,
        /// looked up in fadedItems with a linear search for each string painted.
        /// </summary>
        private void DrawStringInternal(string p, Font TextFont, Brush SelectedTextBrush, int iTextDistanceFromSide, float p_5, int counter)
        {
            // A faded row keeps its position but always uses the grey brush, even when it is the
            // selected row.
            if (this.fadedItems.IndexOf(counter) >= 0)
            {
                this.DrawingGraphics.DrawString(p, TextFont, this.FadedTextBrush, iTextDistanceFromSide, p_5);
                return;
            }

            this.DrawingGraphics.DrawString(p, TextFont, SelectedTextBrush, iTextDistanceFromSide, p_5);
        }


        /// <summary>
        /// The tag is added first and skipItemTag stops the string overload from adding a second
        /// one, so itemTag[i] stays the object for row i.
        /// </summary>
        public void AddItem(PlanClass plan)
        {
            this.itemTag.Add(plan);
            this.AddItem(plan.Name, skipItemTag: true);
            this.AddItemSecondColum(this.mainMenuForm.allTextStrings.Project_Project);
        }


        public void AddItem(FolderStructureClass.FolderStructure folder)
        {
            this.itemTag.Add(folder);
            this.AddItem(folder.Name, skipItemTag: true);
            this.AddItemSecondColum(this.mainMenuForm.allTextStrings.Project_Folder);
        }


        /// <summary>
        /// Must be called once for every first-column item; DrawListBox reads
        /// SecondColumnItemArray[i1] for each item and throws IndexOutOfRangeException if this
        /// array is shorter.
        /// </summary>
        public void AddItemSecondColum(string sText)
        {
            this.iNumberOfItemsSecondColumn++;

            // The array grows by copying into a new one, one element longer, on every call, so
            // adding n items costs on the order of n squared copies.
            string[] tempString = new string[this.iNumberOfItemsSecondColumn];
            if (this.SecondColumnItemArray.Length != 0)
            {
                for (int i1 = 0; i1 < this.SecondColumnItemArray.Length; i1++)
                {
                    tempString[i1] = this.SecondColumnItemArray[i1];
                }
            }
            tempString[this.iNumberOfItemsSecondColumn - 1] = sText;
            this.SecondColumnItemArray = tempString;
        }


        /// <summary>
        /// Replaces the text in place without redrawing; call DrawListBox to show the change.
        /// </summary>
        public void ChangeItemSecondColumn(int iItemNumberIncoming, string sValueToChangeTo)
        {
            this.SecondColumnItemArray[iItemNumberIncoming] = sValueToChangeTo;
        }


        /// <summary>
        /// Direct array access, so an out-of-range index throws IndexOutOfRangeException.
        /// </summary>
        public string ItemName(int iItemNumber)
        {
            return this.ItemArray[iItemNumber];
        }


        /// <summary>
        /// Detaches both handlers and releases the drawing objects. The PictureBox disposed here is
        /// the form's PictureBox_ZalriViaForm, so the form cannot show it afterwards, and
        /// DrawListBox cannot be used on this instance once its Graphics and bitmap are disposed.
        /// </summary>
        public void Dispose()
        {
            if (this.BackGroundPictureBox != null)
            {
                this.BackGroundPictureBox.MouseUp -= this.BackGroundPictureBox_MouseUp;
            }
            if (this != null)
            {
                this.SelectedIndexChanged -= this.ListBoxWithScrollbar_SelectedIndexChanged;
            }

            if (this.BackGroundPictureBox != null)
            {
                this.BackGroundPictureBox.MouseUp -= this.BackGroundPictureBox_MouseUp;
            }
            if (this != null)
            {
                this.SelectedIndexChanged -= this.ListBoxWithScrollbar_SelectedIndexChanged;
            }

            if (this.BackGroundPictureBox != null)
            {
                this.BackGroundPictureBox.Dispose();
            }

            if (this.DrawingGraphics != null)
            {
                this.DrawingGraphics.Dispose();
            }

            if (this.ConstantBitmap != null)
            {
                this.ConstantBitmap.Dispose();
            }

            if (this.ChosenBitmap != null)
            {
                this.ChosenBitmap.Dispose();
            }

            if (this.UpButtonImage != null)
            {
                this.UpButtonImage.Dispose();
            }

            if (this.SelectedAreaBrush != null)
            {
                this.SelectedAreaBrush.Dispose();
            }

            if (this.LineBrush != null)
            {
                this.LineBrush.Dispose();
            }

            if (this.DownButtonImage != null)
            {
                this.DownButtonImage.Dispose();
            }

            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }

            if (this.SelectedTextBrush != null)
            {
                this.SelectedTextBrush.Dispose();
            }


            if (this.ScrollbarPen != null)
            {
                this.ScrollbarPen.Dispose();
            }

            if (this.ButtonBrush != null)
            {
                this.ButtonBrush.Dispose();
            }

            if (this.DownButtonImage != null)
            {
                this.DownButtonImage.Dispose();
            }

            if (this.UpButtonImage != null)
            {
                this.UpButtonImage.Dispose();
            }


            if (this.BackGroundPictureBox != null)
            {
                this.BackGroundPictureBox.Dispose();
            }

            if (this.DrawingGraphics != null)
            {
                this.DrawingGraphics.Dispose();
            }

            if (this.ConstantBitmap != null)
            {
                this.ConstantBitmap.Dispose();
            }

            if (this.ChosenBitmap != null)
            {
                this.ChosenBitmap.Dispose();
            }

            if (this.SelectedAreaBrush != null)
            {
                this.SelectedAreaBrush.Dispose();
            }

            if (this.LineBrush != null)
            {
                this.LineBrush.Dispose();
            }

            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }

            if (this.SelectedTextBrush != null)
            {
                this.SelectedTextBrush.Dispose();
            }
        }


        private void DrawFirstSmallHeading()
        {
            // Draws onto this list's bitmap and passes bHeading, so the helper knows which of the
            // two layouts is in use.
            this.mainMenuForm.gmc.drawStringMet.DrawFirstHeadingListBox(this.FirstSmallHeading, this.DrawingGraphics, this.bHeading);
        }


        private void DrawSecondSmallHeading()
        {
            this.mainMenuForm.gmc.drawStringMet.DrawSecondHeadingListBox(this.SecondSmallHeading, this.DrawingGraphics, this.bHeading);
        }


        private void DrawThirdSmallHeading()
        {
            this.mainMenuForm.gmc.drawStringMet.DrawThirdHeadingListBox(this.ThirdSmallHeading, this.DrawingGraphics, this.bHeading);
        }


        /// <summary>
        /// First column shows Category; second shows Description followed by Code in brackets with
        /// no space, for example "Pump(7)". The second column is then shortened to 10 characters
        /// plus "..." when over 12.
        /// </summary>
        public void AddItem(SingleCodeList singleCodeList)
        {
            this.itemTag.Add(singleCodeList);
            this.AddItem(singleCodeList.Category, skipItemTag: true);
            this.AddItemSecondColum(singleCodeList.Description + "(" + singleCodeList.Code + ")");
        }


        /// <summary>
        /// The first column shows the array position as a number starting at 0 on every call, not
        /// the overall row number; the second shows TimeUpLoaded.LocalDateTime formatted by
        /// ToString.
        /// </summary>
        public void AddItems(FileInfoClass[] fileInfo)
        {
            for (int i = 0; i < fileInfo.Length; i++)
            {
                this.itemTag.Add(fileInfo[i]);
                this.AddItem(i.ToString(), skipItemTag: true);
                this.AddItemSecondColum(fileInfo[i].TimeUpLoaded.LocalDateTime.ToString());
            }
        }


        /// <summary>
        /// Adds one row per sensor, with DisplayName in the first column, SerialNumber in the
        /// second and the sensor as the tag.
        /// </summary>
        public void AddItems(RotationSensorClass[] rotationSensorClass)
        {
            for (int i = 0; i < rotationSensorClass.Length; i++)
            {
                this.itemTag.Add(rotationSensorClass[i]);
                this.AddItem(rotationSensorClass[i].DisplayName, skipItemTag: true);
                this.AddItemSecondColum(rotationSensorClass[i].SerialNumber);
            }
        }


        private void InitiliazeBatteryPowerIcon()
        {
            // Screen-scaled position of the icon, passed to BatteryPowerIcon together with a
            // starting status of Low_1.
            Point sScreenRatio = SizeAndLocationClass.AdjustToScreenSize(new Point(340, 136), true);

            this.batteryPowerIcon = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1, this.DrawingGraphics, sScreenRatio);
        }


        /// <summary>
        /// Only records the request; the icon is painted by the next DrawListBox, once.
        /// </summary>
        public void DrawBatteryIcon(enumBatteryPowerStatus enumStatusIncoming)
        {
            this.enumStatus = enumStatusIncoming;
            this.bDrawIcon = true;
        }


        /// <summary>
        /// Raised by the SelectedIndex and ChosenItem setters. The class's own handler, added in
        /// the constructor, is in the list first, so the page is moved and redrawn before handlers
        /// added later run.
        /// </summary>
        public event EventHandler SelectedIndexChanged;


        /// <summary>
        /// Raises SelectedIndexChanged with the given arguments, through the same handler list as
        /// the property setters.
        /// </summary>
        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            this.SelectedIndexChanged?.Invoke(this, e);
        }

        //#########################################################################################################
        public void AddItem(string sText)
        {
            // The text itself becomes the row's tag.
            AddItem(sText, skipItemTag: false);
        }

        /// <summary>
        /// With skipItemTag true, the caller has already added the tag, which keeps itemTag aligned
        /// with ItemArray.
        /// </summary>
        public void AddItem(string sText, bool skipItemTag)
        {
            if (!skipItemTag)
            {
                this.itemTag.Add(sText);
            }

            // The count is raised first so the new array has room for the added text at index
            // NumberOfItems - 1.
            this.NumberOfItems += 1;

            string[] tempString = new string[this.NumberOfItems];
            if (this.ItemArray.Length != 0)
            {
                for (int i1 = 0; i1 < this.ItemArray.Length; i1++)
                {
                    tempString[i1] = this.ItemArray[i1];
                }
            }
            tempString[this.NumberOfItems - 1] = sText;
            this.ItemArray = tempString;
            // The switch to paging happens once, on the first item that overflows. Example: a
            // height of 230, text 30 high and a gap of 5 need 35n - 5 pixels; 6 rows need 205 and
            // fit, 7 rows need 240, so iNumberVisible becomes 6.
            if (iHeight < (this.NumberOfItems * this.iTextHeight + (this.NumberOfItems - 1) * iDistanceBetweenItems) && this.bBiggerThanList == false)
            {
                this.bBiggerThanList = true;

                this.iNumberVisible = this.NumberOfItems - 1;
                this.iSecondToLast = this.NumberOfItems - 2;
                this.FirstShown = 0;
                // The first page now ends before the row just added, which appears on a later
                // page.
                this.iLastShown = this.NumberOfItems - 1;
            }
            // While the list fits, every item is on the single page; after overflow iNumberVisible
            // stays fixed until RemoveAllItems.
            if (this.bBiggerThanList == false)
            {
                this.iNumberVisible = this.NumberOfItems;
            }
        }
    }
}
