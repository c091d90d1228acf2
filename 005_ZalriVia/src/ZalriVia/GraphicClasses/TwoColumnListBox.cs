/*
 * Draws a paged two-column list onto an off-screen bitmap that becomes the image of a form's
 * picture box, and turns mouse-up clicks on that picture box into page changes and row selections.
 * Rows are added in pairs through AddItem and AddItemSecondColum; once the rows outgrow the list
 * height, AddItem sets how many rows a page holds. Setting SelectedIndex or ChosenItem raises
 * SelectedIndexChanged, which the instance handles itself by moving to the page of the selection
 * and calling DrawListBox. DrawListBox repaints background, frame, rows, arrows, scroll bar and
 * optional overlays on one shared Graphics, then hands the bitmap to the picture box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZalriVia.MainMenu;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using IxraVo;
using IxraVo.SizeAndLocation;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors;
using ZalriVia.MainMenu.GnssManagement;

namespace ZalriVia.GraphicClasses
{
    /// <summary>
    /// Holds its own paging state: iFirstShown is the first row of the current page, iLastShown is
    /// one past its last row, and iNumberVisible is the number of rows per page. Mouse handling and
    /// drawing both read these, so any code that moves the page must recompute iLastShown and clamp
    /// it to iNumberOfItems the way the existing handlers do.
    /// </summary>
    class TwoColumnListBox
    {
        /// <summary>
        /// Set only inside the non-empty branch of DrawListBox, so after the list becomes empty
        /// they keep whatever the last drawing left in them, and the arrow buttons are painted
        /// according to those values.
        /// </summary>
        bool bUpButtonVisible = false;
        bool bDownButtonVisible = false;

        /// <summary>
        /// Frame drawn around the list on every redraw; its position depends on which constructor
        /// ran, since the heading variants push the list further down.
        /// </summary>
        Rectangle FrameRectangle;

        Color colSelectedForeColor = ColorDP.ZalriViaGreen;
        Color colForeColor = ColorDP.ZalriViaWhite;

        /// <summary>
        /// Parallel arrays: index i of ItemArray is the first column of row i, and index i of
        /// SecondColumnItemArray is its second column. DrawListBox reads both with the same index,
        /// so every row needs an entry in each before it is drawn, or the array access throws.
        /// </summary>
        string[] ItemArray;
        string[] SecondColumnItemArray;

        /// <summary>
        /// True once the rows need more height than iHeight; it enables the arrow buttons, the
        /// scroll bar and paging. AddItem sets it, DrawListBox clears it when everything fits
        /// again, and RemoveAllItems resets it.
        /// </summary>
        bool bBiggerThanList = false;
        /// <summary>
        /// Whether the orange marker is drawn at iChosenItem; the ChosenItem setter turns it on for
        /// an index in range and off for any other value.
        /// </summary>
        bool bChosen = false;

        /// <summary>
        /// Graphics over ConstantBitmap, so drawing calls paint into that bitmap rather than onto
        /// the screen. It is also handed to the battery icon and to the small-heading helpers.
        /// </summary>
        internal Graphics DrawingGraphics;
        /// <summary>
        /// Off-screen canvas sized like the form's bitmap. DrawListBox clears and repaints it on
        /// each call and then assigns it as the picture box image, so the same object is shown
        /// every time.
        /// </summary>
        Bitmap ConstantBitmap;
        /// <summary>
        /// Scaled copy of the orange ball image at ChosenBitmapSize, rebuilt on each valid
        /// ChosenItem assignment. It stays null until then, and the marker is drawn only while
        /// bChosen is true.
        /// </summary>
        Bitmap ChosenBitmap;       

        SolidBrush SelectedAreaBrush;
        SolidBrush LineBrush;

        System.Drawing.Imaging.ImageAttributes imageattr;

        Size ChosenBitmapSize;

        /// <summary>
        /// Layout values in screen pixels after AdjustToScreenSize, plus the paging counters. The
        /// row at page position k starts at pLocation.Y + k * (iTextHeight +
        /// iDistanceBetweenItems).
        /// </summary>
        int iSecondColumnDistanceFromSide, iWidth, iHeight,
            iDistanceBetweenItems, iSelectedAreaHeight, iSelectedAreaWidth,
            iTextDistanceFromSide, iChosenDistanceFromSide, iSelectedAreaBeforeText,
            iSelectedAreaOverText, iTextHeight, iNumberVisible, iSecondToLast,
            iLastShown, iFirstShown, iNumberOfItems, iNumberOfItemsSecondColumn,
            iChosenItem;

        /// <summary>
        /// -3 marks that nothing is selected. The SelectedIndex setter accepts only 0 to
        /// iNumberOfItems - 1, so once a row has been selected this value does not come back, not
        /// even through RemoveAllItems.
        /// </summary>
        int iSelectedIndex = -3;

        /// <summary>
        /// Top-left corner of the list area. Clicks count as row clicks only inside the area from
        /// pLocation spanning iWidth by iHeight.
        /// </summary>
        Point pLocation;
        Font TextFont;

        Brush TextBrush;
        Brush SelectedTextBrush;

        /// <summary>
        /// With a heading constructor, sHeading is drawn above a non-empty list and sWarningMessage
        /// is drawn in WarningMessageRectangle when the list is empty; both pass through
        /// GetOnlyMachineNames first.
        /// </summary>
        string sHeading;
        string sWarningMessage;
        Font HeadingFont;
        Point pHeadingStartPoint;
        bool bHeading;
        /// <summary>
        /// The form's own bitmap object, not a copy, painted as the background at the start of each
        /// redraw.
        /// </summary>
        Bitmap BackGroundBitmap;
        RectangleF WarningMessageRectangle;

        MainMenuForm mainMenuForm;
        private PictureBox BackGroundPictureBox;
        private SolidBrush FadedTextBrush = new SolidBrush(Color.LightGray);
        /// <summary>
        /// Row indices whose text DrawStringInternal draws in light gray, selected or not;
        /// RemoveAllItems leaves this list as it is, so the indices carry over to the next set of
        /// rows.
        /// </summary>
        internal List<int> fadedItems = new List<int>();
        private SolidBrush FadedSelectedAreaBrush = new SolidBrush(Color.LightGray);
        private SolidBrush FadedSelectedTextBrush = new SolidBrush(ColorDP.ZalriViaGreen);

        /// <summary>
        /// One tag object per row, in row order, for callers that need more than the text. The
        /// typed AddItem and AddItems overloads add the tag themselves and pass skipItemTag as
        /// true, so tags and rows stay aligned only while each row adds exactly one tag.
        /// </summary>
        internal List<object> itemTag = new List<object>();

        #region Scroll Bar Definition

        Pen ScrollbarPen = new Pen(ColorDP.ZalriViaWhite, 5);
        /// <summary>
        /// The scroll bar is a vertical line at X running Height pixels down; its hit area and its
        /// caps reach Width pixels to each side of that line. The constructors replace these
        /// initial values with screen-adjusted ones.
        /// </summary>
        Rectangle ScrollBarRectangle = new Rectangle(575, 180, 29, 90);

        SolidBrush ButtonBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        /// <summary>
        /// Hit and drawing areas of the page arrows. Hits are tested with strict bounds, so a click
        /// exactly on an edge misses the button.
        /// </summary>
        Rectangle pUpButtonRectangle = new Rectangle(540, 100, 70, 70);
        Rectangle pDownButtonRectangle = new Rectangle(540, 280, 70, 70);

        /// <summary>
        /// Arrow images; DrawListBox makes the colour of each image's top-left pixel transparent
        /// when it draws them.
        /// </summary>
        Bitmap DownButtonImage = CalriLio.PNGImageNamed.navigate_down_128x128();
        Bitmap UpButtonImage = CalriLio.PNGImageNamed.navigate_up_128x128();

        BatteryPowerIcon batteryPowerIcon;
        enumBatteryPowerStatus enumStatus;
        /// <summary>
        /// One-shot flag: DrawBatteryIcon sets it, and the next DrawListBox draws the icon and
        /// clears it, so later redraws leave the icon out unless it is requested again.
        /// </summary>
        bool bDrawIcon = false;

        /// <summary>
        /// While true, every DrawListBox paints the no-contact box over the list.
        /// </summary>
        bool bDrawNoContact = false;

        #endregion Scroll Bar Definition

        /// <summary>
        /// Empty by default, so the heading helpers receive an empty string unless a caller sets a
        /// value through the matching property.
        /// </summary>
        private string firstSmallHeading = string.Empty;
        private string secondSmallHeading = string.Empty;
        private string thirdSmallHeading = string.Empty;

        #region Constructor List Box With Heading

        /// <summary>
        /// Heading layout: the list begins lower, at (10, 130) before scaling, with 230 pixels of
        /// height inside a frame at (5, 100), which leaves room for the heading at (20, 48). Each
        /// value goes through AdjustToScreenSize so the design coordinates match the actual screen.
        /// </summary>
        internal TwoColumnListBox(ZalriViaForm digFormIncoming, string sHeadingIncoming, 
            string sWarningMessageIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;

            ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90),SizeAndLocationClass.AdjustMentType.Location);

            iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);

            WarningMessageRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 120, 400, 600));

            sHeading = sHeadingIncoming;
            sWarningMessage = sWarningMessageIncoming;
            bHeading = true;        
            


            HeadingFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f);
            pHeadingStartPoint = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 48));

            pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);

            iSecondColumnDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(340, true);

            
            iSelectedAreaBeforeText = SizeAndLocationClass.AdjustToScreenSize(20);
            iSelectedAreaOverText = SizeAndLocationClass.AdjustToScreenSize(5);
            // Replaces the 450 assigned above; in this variant the highlight bar is 480 wide while
            // rows stay 450 wide.
            iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(480, true);
            iSelectedAreaHeight = SizeAndLocationClass.AdjustToScreenSize(40);
            iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(5);
            iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            iHeight = SizeAndLocationClass.AdjustToScreenSize(230);
            iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(50);
            iChosenDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(30);
            
            pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 130));
            FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 100, 520, 275), SizeAndLocationClass.AdjustMentType.Width);
            ChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(20, 20));

            iChosenItem = 0;
            iNumberOfItems = 0;
            iNumberOfItemsSecondColumn = 0;


            colSelectedForeColor = ColorDP.ZalriViaGreen;
            colForeColor = ColorDP.ZalriViaWhite;
            SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);

            TextBrush = new SolidBrush(colForeColor);
            SelectedTextBrush = new SolidBrush(colSelectedForeColor);
            LineBrush = new SolidBrush(Color.Green);

            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;

            // The canvas matches the form bitmap's size so that drawing the background at (0, 0)
            // covers it completely.
            ConstantBitmap = new Bitmap(digFormIncoming.Bitmap_ZalriViaForm.Width,
                digFormIncoming.Bitmap_ZalriViaForm.Height);
            DrawingGraphics = Graphics.FromImage(ConstantBitmap);
            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawingGraphics, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(10, 10, 540, 400), SizeAndLocationClass.AdjustMentType.Width), true);
           
            BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

            // Row height comes from measuring a sample string in TextFont and rounding; row
            // positions, the fit test and click hit-testing all use it.
            iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", TextFont).Height);

            // Empty arrays rather than null, so the Length checks and copies in AddItem and
            // AddItemSecondColum work for the first row.
            ItemArray = new string[0];
            SecondColumnItemArray = new string[0];

            // Clicks reach this list through the form's picture box; Unhook and HookOn let a
            // caller detach and reattach this handler, and Dispose removes it.
            BackGroundPictureBox.MouseUp += new MouseEventHandler(BackGroundPictureBox_MouseUp);

            // The list listens to its own event, so a selection or chosen-item change moves to the
            // right page and redraws.
            SelectedIndexChanged += new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);

            // Has to follow the creation of DrawingGraphics, because the icon is built with that
            // Graphics.
            InitiliazeBatteryPowerIcon();
        }

        /// <summary>
        /// Draws a framed box with the no-contact text over the list area. DrawListBox calls it
        /// near the end, so it covers the rows drawn before it; a new brush is created on each
        /// call.
        /// </summary>
        private void DrawNoContactWarning()
        {
            this.mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.DrawingGraphics, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(60, 190, 520, 100),SizeAndLocationClass.AdjustMentType.Width), true);
            this.DrawingGraphics.DrawString(UsefulStringMethods.GetNoNMEAString(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f),
                           new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(100, 200, 540, 600),SizeAndLocationClass.AdjustMentType.Width));
        }

        #endregion Constructor List Box With Heading

        #region Constructor List Box Without Heading

        /// <summary>
        /// Layout without a heading: the list starts near the top at (10, 58), gets 315 pixels of
        /// height inside a frame at (5, 53), and the highlight bar is 490 wide. bHeading is false,
        /// so DrawListBox draws neither sHeading nor the empty-list warning, and the small-heading
        /// helpers receive false.
        /// </summary>
        internal TwoColumnListBox(ZalriViaForm digFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;

            ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90), SizeAndLocationClass.AdjustMentType.Location);

            iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);

            WarningMessageRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 120, 400, 600));

            bHeading = false;
            pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);

            iSecondColumnDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(340, true);

            iSelectedAreaBeforeText = SizeAndLocationClass.AdjustToScreenSize(20);
            iSelectedAreaOverText = SizeAndLocationClass.AdjustToScreenSize(5);
            iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(490, true);
            iSelectedAreaHeight = SizeAndLocationClass.AdjustToScreenSize(40);
            iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(5);
            iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            // With 315 pixels and, for example, 30-pixel rows and 5-pixel gaps, nine rows fit (9 *
            // 35 - 5 = 310) before paging starts.
            iHeight = SizeAndLocationClass.AdjustToScreenSize(315);
            iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(50);
            iChosenDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(30);

            pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 58));
            FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 53, 520, 322), SizeAndLocationClass.AdjustMentType.Width);
            ChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(20, 20));

            iChosenItem = 0;
            iNumberOfItems = 0;
            iNumberOfItemsSecondColumn = 0;


            colSelectedForeColor = ColorDP.ZalriViaGreen;
            colForeColor = ColorDP.ZalriViaWhite;
            SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);

            TextBrush = new SolidBrush(colForeColor);
            SelectedTextBrush = new SolidBrush(colSelectedForeColor);
            LineBrush = new SolidBrush(Color.Green);

            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;

            ConstantBitmap = new Bitmap(digFormIncoming.Bitmap_ZalriViaForm.Width,
                digFormIncoming.Bitmap_ZalriViaForm.Height);
            DrawingGraphics = Graphics.FromImage(ConstantBitmap);

            BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

            iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", TextFont).Height);

            ItemArray = new string[0];
            SecondColumnItemArray = new string[0];

            BackGroundPictureBox.MouseUp += new MouseEventHandler(BackGroundPictureBox_MouseUp);

            SelectedIndexChanged += new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);

            InitiliazeBatteryPowerIcon();
        }

        /// <summary>
        /// Heading layout like the first constructor but narrower: rows and highlight bar are both
        /// 410 wide, and no frame is drawn onto the canvas here. iDummyInt is not read; it only
        /// tells this overload apart from the first one.
        /// </summary>
        internal TwoColumnListBox(ZalriViaForm digFormIncoming, string sHeadingIncoming,
            string sWarningMessageIncoming, MainMenuForm mainMenuFormIncoming, int iDummyInt)
        {
            mainMenuForm = mainMenuFormIncoming;

            ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90), SizeAndLocationClass.AdjustMentType.Location);

            iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);

            WarningMessageRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 120, 400, 600));

            pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);

            sHeading = sHeadingIncoming;
            sWarningMessage = sWarningMessageIncoming;
            bHeading = true;
            
            HeadingFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f);
            pHeadingStartPoint = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 48));

            iSecondColumnDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(340, true);

            iSelectedAreaBeforeText = SizeAndLocationClass.AdjustToScreenSize(20);
            iSelectedAreaOverText = SizeAndLocationClass.AdjustToScreenSize(5);
            iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(410, true);
            iSelectedAreaHeight = SizeAndLocationClass.AdjustToScreenSize(40);
            iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(5);
            iWidth = SizeAndLocationClass.AdjustToScreenSize(410, true);
            iHeight = SizeAndLocationClass.AdjustToScreenSize(230);
            iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(50);
            iChosenDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(30);

            pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 130));
            FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 100, 520, 275), SizeAndLocationClass.AdjustMentType.Width);
            ChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(20, 20));

            iChosenItem = 0;
            iNumberOfItems = 0;
            iNumberOfItemsSecondColumn = 0;


            colSelectedForeColor = ColorDP.ZalriViaGreen;
            colForeColor = ColorDP.ZalriViaWhite;
            SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);

            TextBrush = new SolidBrush(colForeColor);
            SelectedTextBrush = new SolidBrush(colSelectedForeColor);
            LineBrush = new SolidBrush(Color.Green);

            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;

            ConstantBitmap = new Bitmap(digFormIncoming.Bitmap_ZalriViaForm.Width,
                digFormIncoming.Bitmap_ZalriViaForm.Height);
            DrawingGraphics = Graphics.FromImage(ConstantBitmap);

            BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

            iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", TextFont).Height);

            ItemArray = new string[0];
            SecondColumnItemArray = new string[0];

            BackGroundPictureBox.MouseUp += new MouseEventHandler(BackGroundPictureBox_MouseUp);

            SelectedIndexChanged += new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);

            InitiliazeBatteryPowerIcon();
        }

        #endregion

        /// <summary>
        /// The icon is placed at (340, 136) before scaling and starts in the Low_1 state;
        /// DrawBatteryIcon later supplies the state that is actually drawn.
        /// </summary>
        private void InitiliazeBatteryPowerIcon()
        {
            Point pBasePoint = SizeAndLocationClass.AdjustToScreenSize(new Point(340,136), true);
            batteryPowerIcon = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1,this.DrawingGraphics, pBasePoint);
        }

        /// <summary>
        /// Only records the status; nothing is drawn until the next DrawListBox, which draws the
        /// icon once.
        /// </summary>
        internal void DrawBatteryIcon(enumBatteryPowerStatus enumStatusIncoming)
        {
            this.enumStatus = enumStatusIncoming;
            this.bDrawIcon = true;
        }

        /// <summary>
        /// This clears items and tags and resets the page state and bBiggerThanList; the selection
        /// is kept. New items after a clear compute the visible count again.
        /// </summary>
        internal void RemoveAllItems()
        {
            itemTag.Clear();

            ItemArray = new string[0];
            SecondColumnItemArray = new string[0];
            iNumberOfItems = 0;
            iNumberOfItemsSecondColumn = 0;
            bBiggerThanList = false;
            iNumberVisible = 0;
            iFirstShown = 0;
            iLastShown = 0;
            iSecondToLast = 0;
        }

        /// <summary>
        /// Index of the first row on the current page; the paging code moves it in steps of
        /// iNumberVisible.
        /// </summary>
        internal int FirstShown
        {
            get { return iFirstShown; }
        }

        /// <summary>
        /// Brings the page to the selection, then recomputes the page end and redraws. With no
        /// selection (-3) it does nothing, so ChosenItem changes made before any selection are not
        /// drawn until DrawListBox is called.
        /// </summary>
        void ListBoxWithScrollbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iC = 0;

            if (SelectedIndex != -3)
            {
                #region while to make sure we are on same page as selected item

                // Tries pages starting at 0, iNumberVisible, 2 * iNumberVisible and so on until
                // the selection falls inside one. Example: with 6 rows per page and SelectedIndex
                // 14, the starts are 0, then 6, then 12, where 14 lies in 12 to 17 and the loop
                // stops. If the selection is already on the current page the loop body does not
                // run.
                while (SelectedIndex < iFirstShown || SelectedIndex >= iFirstShown + iNumberVisible)
                {
                    if (iC == 0)
                    {
                        iFirstShown = 0;
                    }

                    iFirstShown = iC * iNumberVisible;
                    iC++;

                    // Caps the search at 21 pages. When iNumberVisible is 0, as after
                    // RemoveAllItems, no page can contain the selection, and this cap is what ends
                    // the loop.
                    if (iC > 20)
                    {
                        break;
                    }
                }

                #endregion while to make sure we are on same page as selected item

                #region Update Indices and "pages"

                // iLastShown is one past the last visible row, clamped to the row count: with 12
                // as first row, 6 rows per page and 15 rows in total it becomes 15 rather than 18.
                iLastShown = iFirstShown + iNumberVisible;
                iSecondToLast = iLastShown - 1;
                if (iLastShown >= iNumberOfItems)
                {
                    iLastShown = iNumberOfItems;
                    iSecondToLast = iLastShown - 1;
                }

                #endregion Update Indices and "pages"

                DrawListBox();
            }
        }

        internal string GetItemNameSecondColumn(int iNumberIncoming)
        {
            return SecondColumnItemArray[iNumberIncoming];
        }

        internal void Unhook_BackGroundPictureBox_MouseUp()
        {
            if (this.BackGroundPictureBox!= null)
            {
                this.BackGroundPictureBox.MouseUp -= new MouseEventHandler(BackGroundPictureBox_MouseUp);
            }
        }

        internal void HookOn_BackGroundPictureBox_MouseUp()
        {
            this.BackGroundPictureBox.MouseUp += new MouseEventHandler(BackGroundPictureBox_MouseUp);
        }

        /// <summary>
        /// Handles clicks in three zones: the arrow buttons and the scroll bar, which act only
        /// while bBiggerThanList is true, and the row area, which is checked on every click. The
        /// zones are tested independently, so one click is matched against each of them.
        /// </summary>
        void BackGroundPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (bBiggerThanList)
            {
                #region Buttons Scollbar

                if (e.X > pUpButtonRectangle.X && e.X < pUpButtonRectangle.X + pUpButtonRectangle.Width
                    && e.Y > pUpButtonRectangle.Y && e.Y < pUpButtonRectangle.Y + pUpButtonRectangle.Height)
                {
                    // The up arrow does nothing on the first page; otherwise it goes back one page
                    // and clamps the page end as elsewhere.
                    if (iFirstShown != 0)
                    {
                        iFirstShown -= iNumberVisible;

                        #region Update Indices and "pages"

                        iLastShown = iFirstShown + iNumberVisible;
                        iSecondToLast = iLastShown - 1;
                        if (iLastShown >= iNumberOfItems)
                        {
                            iLastShown = iNumberOfItems;
                            iSecondToLast = iLastShown - 1;
                        }

                        #endregion Update Indices and "pages"

                        DrawListBox();
                    }
                }
                else if (e.X > pDownButtonRectangle.X && e.X < pDownButtonRectangle.X + pDownButtonRectangle.Width
                    && e.Y > pDownButtonRectangle.Y && e.Y < pDownButtonRectangle.Y + pDownButtonRectangle.Height)
                {
                    // The down arrow does nothing when the page already ends at the last row.
                    if (iLastShown != iNumberOfItems)
                    {
                        // Moves one page forward; the clamp keeps iLastShown at the row count on a
                        // shorter last page. Example: with 15 rows at 6 per page, going forward
                        // from rows 6 to 11 shows 12 to 14 with iLastShown 15.
                        iFirstShown += iNumberVisible;

                        #region Update Indices and "pages"

                        iLastShown = iFirstShown + iNumberVisible;
                        iSecondToLast = iLastShown - 1;
                        if (iLastShown >= iNumberOfItems)
                        {
                            iLastShown = iNumberOfItems;
                            iSecondToLast = iLastShown - 1;
                        }

                        #endregion Update Indices and "pages"

                        DrawListBox();
                    }
                }

                #endregion Buttons Scollbar

                #region Scroll Bar

                // The hit area spans ScrollBarRectangle.Width pixels on each side of the bar's
                // line at X, matching how the caps are drawn.
                if (e.Y > ScrollBarRectangle.Y && e.Y < ScrollBarRectangle.Y + ScrollBarRectangle.Height
                    && ScrollBarRectangle.X - ScrollBarRectangle.Width < e.X
                    && ScrollBarRectangle.X + ScrollBarRectangle.Width > e.X)
                {
                    // The page count is the ceiling of rows over rows per page, rounded to three
                    // decimals first, so a quotient less than 0.0005 above a whole number counts
                    // as that number. Example: 13 rows at 6 per page give 2.167, so 3 pages, and a
                    // 90-pixel bar gives 30 pixels per page.
                    int iNumberOfPages = (int)Math.Ceiling(Math.Round((double)iNumberOfItems / (double)iNumberVisible, 3));
                    int iHeightPerSection = (int)Math.Round((double)ScrollBarRectangle.Height / (double)iNumberOfPages);

                    // Finds the section under the click. Both bounds are inclusive, so a click
                    // exactly on a boundary goes to the earlier page. Example: with 30-pixel
                    // sections, a click 45 pixels below the bar top falls in section 1 and shows
                    // rows from 6 on at 6 per page.
                    for (int iC = 0; iC < iNumberOfPages + 1; iC++)
                    {
                        if (e.Y >= ScrollBarRectangle.Y + iHeightPerSection * iC &&
                            e.Y <= ScrollBarRectangle.Y + iHeightPerSection * (iC + 1))
                        {
                            iFirstShown = iC * iNumberVisible;

                            #region Update Indices and "pages"

                            iLastShown = iFirstShown + iNumberVisible;
                            iSecondToLast = iLastShown - 1;
                            if (iLastShown >= iNumberOfItems)
                            {
                                iLastShown = iNumberOfItems;
                                iSecondToLast = iLastShown - 1;
                            }

                            #endregion Update Indices and "pages"

                            DrawListBox();
                            break;
                        }
                    }
                }

                #endregion Scroll Bar
            }

            #region ListBox Items Click

            // Row hit-testing runs even when the list fits, and looks only at the visible range
            // iFirstShown to iFirstShown + iNumberVisible.
            if (e.X > pLocation.X && e.X < pLocation.X + iWidth &&
                e.Y > pLocation.Y && e.Y < pLocation.Y + iHeight)
            {
                for (int iC = iFirstShown; iC < NumberOfItems && iC < iFirstShown + iNumberVisible; iC++)
                {
                    // Picks the first visible row whose bottom edge lies below the click, so a
                    // click in the gap under a row counts for the next row. Example: 30-pixel
                    // rows, 5-pixel gaps and pLocation.Y 130 give bottoms at 160, 195 and 230; a
                    // click at y 170 selects the second visible row.
                    if ((iC - iFirstShown + 1) * iTextHeight + (iC - iFirstShown) * iDistanceBetweenItems + pLocation.Y > e.Y)
                    {
                        // While nothing is selected, row clicks are ignored; the first selection
                        // has to be made in code through SelectedIndex.
                        if (SelectedIndex == -3)
                        {
                            break;
                        }

                        // Goes through the setter, which raises SelectedIndexChanged and so leads
                        // to a redraw.
                        SelectedIndex = iC;
                        break;
                    }
                }
            }

            #endregion ListBox Items Click
        }

        /// <summary>
        /// Shortens text to fit its column. The first column keeps up to 20 characters and
        /// otherwise shows 19 plus three dots; the second keeps up to 12 and otherwise shows 10
        /// plus three dots, and an empty second-column text becomes a dash. Example: a 25-character
        /// name is drawn as 22 characters. Any exception, such as one from a null string, yields an
        /// empty string.
        /// </summary>
        string TextToWriteIfWordLongerThanSpace(bool bFirstColumnIncoming, string sStringToWriteIncoming)
        {
            try
            {
                if (bFirstColumnIncoming)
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

                        return sStringToWriteIncoming;
                    }
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Repaints the whole canvas in a fixed order, with later layers drawn over earlier ones:
        /// background and frame, heading or empty-list warning, rows, arrow buttons, scroll bar,
        /// battery icon, no-contact box and small headings. The bitmap is then set as the picture
        /// box image and refreshed, so callers need to call this after changing items,
        /// second-column text, headings or flags.
        /// </summary>
        internal void DrawListBox()
        {
            // When everything fits, the page end is the row count, so the page loop below covers
            // all rows.
            if (iNumberOfItems <= iNumberVisible)
            {
                iLastShown = iNumberOfItems;
            }

            // Empty list: only background and frame, plus the warning message with a heading
            // constructor; the arrow-button flags are not updated in this branch.
            if (NumberOfItems == 0)
            {
                DrawingGraphics.Clear(Color.Blue);

                DrawingGraphics.DrawImage(BackGroundBitmap, 0, 0);
                mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawingGraphics, FrameRectangle, true);


                // Only the heading constructors show the empty-list warning; the list without a
                // heading shows just the frame.
                if (bHeading)
                {
                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(sWarningMessage),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new SolidBrush(colForeColor), WarningMessageRectangle);
                }

            }
            else
            {
                DrawingGraphics.Clear(Color.Blue);
                DrawingGraphics.DrawImage(BackGroundBitmap, 0, 0);
                mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawingGraphics, FrameRectangle, true);
                

                #region Heading

                // The heading is drawn only for a non-empty list; an empty list shows the warning
                // message in its place.
                if (bHeading)
                {
                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(sHeading), 
                        HeadingFont, TextBrush,
                        pHeadingStartPoint.X, pHeadingStartPoint.Y);
                }

                #endregion Heading

                #region Listbox Items

                // Fit test: n rows need n * iTextHeight + (n - 1) * iDistanceBetweenItems pixels.
                // When they fit, paging is switched off and all rows are drawn at positions
                // counted from row 0.
                if (iHeight >= NumberOfItems * iTextHeight + (NumberOfItems - 1) * iDistanceBetweenItems)
                {
                    bBiggerThanList = false;

                    #region List Box Not Bigger Than List

                    // With no selection the rows are drawn without a highlight; the separator line
                    // under each row is drawn in both cases.
                    if (SelectedIndex == -3)
                    {
                        for (int iC = 0; iC < NumberOfItems; iC++)
                        {
                            // Separator below row iC: it sits at the row's bottom edge and is
                            // iDistanceBetweenItems thick, filling the gap to the next row.
                            DrawingGraphics.FillRectangle(LineBrush, pLocation.X,
                                   (iC - iFirstShown + 1) * iTextHeight + iDistanceBetweenItems * (iC - iFirstShown) + pLocation.Y,
                                   iWidth, iDistanceBetweenItems);

                            if (iC == 0)
                            {
                                DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                    TextFont, TextBrush, iTextDistanceFromSide, iC * iTextHeight + pLocation.Y, iC);
                                DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                    TextFont, TextBrush, iSecondColumnDistanceFromSide, iC * iTextHeight + pLocation.Y, iC);

                                if (iC == iChosenItem && bChosen)
                                {
                                    // Centres the marker on the row by adding half the row height
                                    // and subtracting half the marker height. Example: a 30-pixel
                                    // row and a 20-pixel marker put the marker 5 pixels below the
                                    // row top.
                                    DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(
                                        iChosenDistanceFromSide,
                                        (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0)
                                        + pLocation.Y,
                                        ChosenBitmapSize.Width, ChosenBitmapSize.Height), 0, 0, ChosenBitmap.Width, ChosenBitmap.Height, GraphicsUnit.Pixel, imageattr);
                                }
                            }
                            else
                            {
                                DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                    TextFont, TextBrush, iTextDistanceFromSide, (iC * iTextHeight + iC * iDistanceBetweenItems)
                                    + pLocation.Y, iC);

                                DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                    TextFont, TextBrush, iSecondColumnDistanceFromSide, (iC * iTextHeight + iC * iDistanceBetweenItems)
                                    + pLocation.Y, iC);

                                if (iC == iChosenItem && bChosen)
                                {
                                    DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(
                                        iChosenDistanceFromSide,
                                        iC * iTextHeight + iC * iDistanceBetweenItems
                                        + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0)
                                        + pLocation.Y,
                                        ChosenBitmapSize.Width, ChosenBitmapSize.Height), 0, 0, ChosenBitmap.Width, ChosenBitmap.Height, GraphicsUnit.Pixel, imageattr);
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int iC = 0; iC < NumberOfItems; iC++)
                        {
                            DrawingGraphics.FillRectangle(LineBrush, pLocation.X,
                                     (iC - iFirstShown + 1) * iTextHeight + iDistanceBetweenItems * (iC - iFirstShown) + pLocation.Y,
                                     iWidth, iDistanceBetweenItems);

                            if (iC == 0)
                            {
                                if (iC == SelectedIndex)
                                {
                                    // The highlight starts iSelectedAreaBeforeText left of the
                                    // text and iSelectedAreaOverText above the row, with width and
                                    // height set by the constructor; the selected text is then
                                    // drawn in the selected colour over it.
                                    DrawingGraphics.FillRectangle(SelectedAreaBrush, iTextDistanceFromSide - iSelectedAreaBeforeText,
                                      iC * iTextHeight + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                                    DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                        TextFont, SelectedTextBrush, iTextDistanceFromSide, iC * iTextHeight + pLocation.Y, iC);
                                    DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                        TextFont, SelectedTextBrush, iSecondColumnDistanceFromSide, iC * iTextHeight + pLocation.Y, iC);
                                }
                                else
                                {
                                    DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                        TextFont, TextBrush, iTextDistanceFromSide, iC * iTextHeight + pLocation.Y, iC);
                                    DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                        TextFont, TextBrush, iSecondColumnDistanceFromSide, iC * iTextHeight + pLocation.Y, iC);
                                }

                                if (iC == iChosenItem && bChosen)
                                {
                                    DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(
                                        iChosenDistanceFromSide,
                                        (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0)
                                        + pLocation.Y,
                                        ChosenBitmapSize.Width, ChosenBitmapSize.Height), 0, 0, ChosenBitmap.Width, ChosenBitmap.Height, GraphicsUnit.Pixel, imageattr);
                                }
                            }
                            else
                            {
                                if (iC == SelectedIndex)
                                {
                                    DrawingGraphics.FillRectangle(SelectedAreaBrush, iTextDistanceFromSide - iSelectedAreaBeforeText,
                                        iC * iDistanceBetweenItems + iC * iTextHeight + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                                    DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                        TextFont, SelectedTextBrush, iTextDistanceFromSide, (iC * iTextHeight + iC * iDistanceBetweenItems)
                                        + pLocation.Y, iC);

                                    DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                        TextFont, SelectedTextBrush, iSecondColumnDistanceFromSide, (iC * iTextHeight + iC * iDistanceBetweenItems)
                                        + pLocation.Y, iC);
                                }
                                else
                                {
                                    DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                        TextFont, TextBrush, iTextDistanceFromSide, (iC * iTextHeight + iC * iDistanceBetweenItems)
                                        + pLocation.Y, iC);

                                    DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                        TextFont, TextBrush, iSecondColumnDistanceFromSide, (iC * iTextHeight + iC * iDistanceBetweenItems)
                                        + pLocation.Y, iC);
                                }

                                if (iC == iChosenItem && bChosen)
                                {
                                    DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(
                                        iChosenDistanceFromSide,
                                        iC * iTextHeight + iC * iDistanceBetweenItems
                                        + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0)
                                        + pLocation.Y,
                                        ChosenBitmapSize.Width, ChosenBitmapSize.Height), 0, 0, ChosenBitmap.Width, ChosenBitmap.Height, GraphicsUnit.Pixel, imageattr);
                                }
                            }

                            
                        }
                    }


                    #endregion List Box Not Bigger Than List
                }

                // Draws the current page, rows iFirstShown up to but not including iLastShown,
                // with positions counted from the page's first row. It also runs when the list
                // fits, and then covers all rows from iFirstShown.
                for (int iC = iFirstShown; iC < iLastShown; iC++)
                {
                    #region If List Box Bigger Than List

                    if (iC != iLastShown)
                    {
                        DrawingGraphics.FillRectangle(LineBrush, pLocation.X,
                              (iC - iFirstShown + 1) * iTextHeight + iDistanceBetweenItems * (iC - iFirstShown) + pLocation.Y,
                              iWidth, iDistanceBetweenItems);
                    }

                    // Row 0 can only appear when the page starts at 0, so its top is pLocation.Y
                    // with no gap term.
                    if (iC == 0)
                    {
                        if (iC == SelectedIndex)
                        {
                            DrawingGraphics.FillRectangle(SelectedAreaBrush, iTextDistanceFromSide - iSelectedAreaBeforeText,
                                (iC - iFirstShown) * iTextHeight + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                            DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                TextFont, SelectedTextBrush, iTextDistanceFromSide, (iC - iFirstShown) * iTextHeight + pLocation.Y, iC);

                            DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                TextFont, SelectedTextBrush, iSecondColumnDistanceFromSide, (iC - iFirstShown) * iTextHeight + pLocation.Y, iC);
                        }
                        else
                        {
                            DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                TextFont, TextBrush, iTextDistanceFromSide, (iC - iFirstShown) * iTextHeight + pLocation.Y, iC);

                            DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                TextFont, TextBrush, iSecondColumnDistanceFromSide, (iC - iFirstShown) * iTextHeight + pLocation.Y, iC);
                        }

                        if (iC == iChosenItem && bChosen)
                        {
                            DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(
                                iChosenDistanceFromSide,
                                (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0)
                                + pLocation.Y,
                                ChosenBitmapSize.Width, ChosenBitmapSize.Height), 0, 0, ChosenBitmap.Width, ChosenBitmap.Height, GraphicsUnit.Pixel, imageattr);
                        }
                    }
                    else
                    {
                        if (iC == SelectedIndex)
                        {
                            // Page position k = iC - iFirstShown gives the top at k * (iTextHeight
                            // + iDistanceBetweenItems) + pLocation.Y. Example: on a page starting
                            // at row 6, row 8 is drawn at position 2.
                            DrawingGraphics.FillRectangle(SelectedAreaBrush, iTextDistanceFromSide - iSelectedAreaBeforeText,
                                (iC - iFirstShown) * iTextHeight + iDistanceBetweenItems * (iC - iFirstShown) + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                            DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                TextFont, SelectedTextBrush, iTextDistanceFromSide, (iC - iFirstShown) * iTextHeight
                                + iDistanceBetweenItems * (iC - iFirstShown) + pLocation.Y, iC);

                            DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                TextFont, SelectedTextBrush, iSecondColumnDistanceFromSide, (iC - iFirstShown) * iTextHeight
                                + iDistanceBetweenItems * (iC - iFirstShown) + pLocation.Y, iC);
                        }
                        else
                        {
                            DrawStringInternal(TextToWriteIfWordLongerThanSpace(true, UsefulStringMethods.GetOnlyMachineNames(ItemArray[iC])),
                                TextFont, TextBrush, iTextDistanceFromSide, (iC - iFirstShown) * iTextHeight
                                + iDistanceBetweenItems * (iC - iFirstShown) + pLocation.Y, iC);

                            DrawStringInternal(TextToWriteIfWordLongerThanSpace(false, UsefulStringMethods.GetOnlyMachineNames(SecondColumnItemArray[iC])),
                                TextFont, TextBrush, iSecondColumnDistanceFromSide, (iC - iFirstShown) * iTextHeight
                                + iDistanceBetweenItems * (iC - iFirstShown) + pLocation.Y, iC);
                        }

                        if (iC == iChosenItem && bChosen)
                        {
                            DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(
                                iChosenDistanceFromSide,
                                (iC - iFirstShown) * iTextHeight + (iC - iFirstShown) * iDistanceBetweenItems
                                + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0)
                                + pLocation.Y,
                                ChosenBitmapSize.Width, ChosenBitmapSize.Height), 0, 0, ChosenBitmap.Width, ChosenBitmap.Height, GraphicsUnit.Pixel, imageattr);
                        }
                    }

                    #endregion If List Box Bigger Than List
                }



                #endregion Listbox Items



                #region Buttons Scroll Bar

                // The up arrow is hidden on the first page and the down arrow when the page ends
                // at the last row; both show in between. These flags are set whether or not paging
                // is on, so a list that fits on one page starting at row 0 hides both.
                if (this.ItemArray.Length > 0)
                {
                    this.bUpButtonVisible = true;
                    this.bDownButtonVisible = true;

                    if (this.iFirstShown == 0)
                    {
                        this.bUpButtonVisible = false;
                    }

                    if (this.iLastShown == this.iNumberOfItems)
                    {
                        this.bDownButtonVisible = false;
                    }

                }
            }
                

            if (this.bUpButtonVisible)
            {
                // The top-left pixel's colour is made transparent, and the arrow is drawn over a
                // filled rectangle so that the rectangle shows through as the button face.
                System.Drawing.Imaging.ImageAttributes NewAttribAn = new System.Drawing.Imaging.ImageAttributes();
                NewAttribAn.SetColorKey(UpButtonImage.GetPixel(0, 0), UpButtonImage.GetPixel(0, 0));

                DrawingGraphics.FillRectangle(ButtonBrush, new Rectangle(
                    pUpButtonRectangle.X, pUpButtonRectangle.Y, pUpButtonRectangle.Width, pUpButtonRectangle.Height));

                DrawingGraphics.DrawImage(UpButtonImage, pUpButtonRectangle,
                    0, 0, UpButtonImage.Width, UpButtonImage.Height, GraphicsUnit.Pixel, NewAttribAn);
            }
                

            if (this.bDownButtonVisible)
            {
                System.Drawing.Imaging.ImageAttributes NewAttribAn = new System.Drawing.Imaging.ImageAttributes();
                NewAttribAn.SetColorKey(DownButtonImage.GetPixel(0, 0), DownButtonImage.GetPixel(0, 0));                   

                DrawingGraphics.FillRectangle(ButtonBrush, new Rectangle(
                    pDownButtonRectangle.X, pDownButtonRectangle.Y, pDownButtonRectangle.Width, pDownButtonRectangle.Height));

                DrawingGraphics.DrawImage(DownButtonImage, pDownButtonRectangle,
                    0, 0, DownButtonImage.Width, DownButtonImage.Height, GraphicsUnit.Pixel, NewAttribAn);
            }

            // The scroll bar
            if (bBiggerThanList)
            {
                # region Draw Scroll Bar

                // Drawn only while paging: a vertical line plus two horizontal caps, each cap
                // reaching ScrollBarRectangle.Width to both sides of the line.
                DrawingGraphics.DrawLine(ScrollbarPen,
                       ScrollBarRectangle.X, ScrollBarRectangle.Y,
                       ScrollBarRectangle.X, ScrollBarRectangle.Y + ScrollBarRectangle.Height);


                // Same page count and section height as the click handler, so the highlighted
                // section for a page matches the section that selects it.
                int iNumberOfPages = (int)Math.Ceiling(Math.Round((double)iNumberOfItems / (double)iNumberVisible, 3));
                int iHeightPerSection = (int)Math.Round((double)ScrollBarRectangle.Height / (double)iNumberOfPages);

                DrawingGraphics.DrawLine(ScrollbarPen,
                        ScrollBarRectangle.X - ScrollBarRectangle.Width, ScrollBarRectangle.Y,
                        ScrollBarRectangle.X + ScrollBarRectangle.Width, ScrollBarRectangle.Y);
                DrawingGraphics.DrawLine(ScrollbarPen,
                        ScrollBarRectangle.X - ScrollBarRectangle.Width, ScrollBarRectangle.Y + ScrollBarRectangle.Height,
                        ScrollBarRectangle.X + ScrollBarRectangle.Width, ScrollBarRectangle.Y + ScrollBarRectangle.Height);

                // Finds the page whose range contains the current one and fills its section, inset
                // 10 pixels from each cap end. Example: with 6 rows per page and rows 6 to 11
                // showing (iFirstShown 6, iLastShown 12), the match is at iC 1. The loop bound is
                // the row count, but it stops at the first match.
                for (int iC = 0; iC < iNumberOfItems; iC++)
                {
                    if (iFirstShown >= iNumberVisible * iC && iLastShown <= iNumberVisible * iC + iNumberVisible)
                    {
                        DrawingGraphics.FillRectangle(ButtonBrush, ScrollBarRectangle.X - ScrollBarRectangle.Width + 10, ScrollBarRectangle.Y + iHeightPerSection * iC,
                            2 * ScrollBarRectangle.Width - 20, iHeightPerSection);

                        break;
                    }
                }

                # endregion Draw Scroll Bar
            }

            #endregion Buttons Scroll Bar

                #region Battery Power

            // Drawn once per DrawBatteryIcon request; clearing the flag means the next redraw,
            // which clears the canvas, leaves the icon out.
            if (bDrawIcon)
            {
                batteryPowerIcon.DrawBatteryIcon(enumStatus);
                bDrawIcon = false;
            }

            #endregion Battery Power

            #region Handle no nmea

            if (this.bDrawNoContact)
            {
                DrawNoContactWarning();
            }

            #endregion Handle no nmea

            // Small headings are drawn last, over everything else, and each helper also receives
            // bHeading.
            this.DrawFirstSmallHeading();
            this.DrawSecondSmallHeading();
            this.DrawThirdSmallHeading();

            // Assigning the bitmap and refreshing makes the picture box repaint from the new
            // canvas contents.
            BackGroundPictureBox.Image = ConstantBitmap;
            BackGroundPictureBox.Refresh();
        }

        /// <summary>
        /// Draws one cell's text. Rows listed in fadedItems use the light-gray brush instead of the
        /// passed brush, so a faded selected row loses its selected text colour but keeps the
        /// highlight bar.
        /// </summary>
        private void DrawStringInternal(string p, Font TextFont, Brush SelectedTextBrush,
            int iTextDistanceFromSide, int p_5,int counter)
        {
            if (this.fadedItems.IndexOf(counter)>=0)
            {
                this.DrawingGraphics.DrawString(p, TextFont, this.FadedTextBrush,iTextDistanceFromSide, p_5);                
            }
            else
            {
                this.DrawingGraphics.DrawString(p, TextFont, SelectedTextBrush, iTextDistanceFromSide, p_5);
            }
        }

        /// <summary>
        /// Setting this does not redraw; the change shows on the next DrawListBox.
        /// </summary>
        internal bool DrawNoContact
        {
            get { return bDrawNoContact; }
            set { this.bDrawNoContact = value; }
        }

        /// <summary>
        /// Requires a selection: while SelectedIndex is -3, or after RemoveAllItems has emptied the
        /// array while keeping the index, the array access throws.
        /// </summary>
        internal string SelectedItemName
        {
            get
            {
                return ItemArray[SelectedIndex];
            }
        }

        internal int NumberOfItems
        {
            get
            {
                return iNumberOfItems;
            }
        }

        internal int SelectedIndex
        {
            get
            {
                return iSelectedIndex;
            }
            // Values outside 0 to iNumberOfItems - 1 are ignored without an event. A value in
            // range raises SelectedIndexChanged even when it equals the current one, which redraws
            // the list.
            set
            {
                if (value < iNumberOfItems && value >= 0)
                {
                    iSelectedIndex = value;

                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the SelectedIndex and ChosenItem setters; the list's own handler, attached in
        /// each constructor, redraws, and any other subscribers are called as well.
        /// </summary>
        internal event EventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            EventHandler handler = SelectedIndexChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Row for a plan: the name goes in the first column and a localized project label in the
        /// second, and the plan itself becomes the row's tag.
        /// </summary>
        internal void AddItem(ClassDefinitions.PlanClass plan)
        {
            this.itemTag.Add(plan);
            AddItem(plan.Name,true);
            AddItemSecondColum(mainMenuForm.allTextStrings.Project_Project);            
        }

        /// <summary>
        /// Row for a folder: the name goes in the first column and a localized folder label in the
        /// second, with the folder as tag.
        /// </summary>
        internal void AddItem(ClassDefinitions.FolderStructureClass.FolderStructure folder)
        {
            this.itemTag.Add(folder);
            AddItem(folder.Name,true);
            AddItemSecondColum(mainMenuForm.allTextStrings.Project_Folder);            
        }

        /// <summary>
        /// Adds a first-column entry and uses the text as its tag; a second-column entry must
        /// follow through AddItemSecondColum before the next DrawListBox.
        /// </summary>
        internal void AddItem(string sText)
        {
            AddItem(sText, false);
        }

        /// <summary>
        /// Appends to ItemArray by copying into a new array one element longer, then updates
        /// paging. skipItemTag lets the typed overloads store their own tag instead of the text.
        /// </summary>
        internal void AddItem(string sText, bool skipItemTag)
        {
            if (!skipItemTag)
            {
                this.itemTag.Add(sText);
            }

            iNumberOfItems += 1;

            string[] NewItemArray = new string[iNumberOfItems];

            if (ItemArray.Length != 0)
            {
                for (int iC = 0; iC < ItemArray.Length; iC++)
                {
                    NewItemArray[iC] = ItemArray[iC];
                }
            }

            NewItemArray[iNumberOfItems - 1] = sText;

            ItemArray = NewItemArray;


            #region Check if bigger than list

            // The first time the rows overflow iHeight, the page size becomes the count that still
            // fitted, one less than now, and paging starts at row 0. Example: 230 pixels with
            // 30-pixel rows and 5-pixel gaps fit 6 rows (205 pixels); the 7th needs 240, so a page
            // holds 6 rows. Later additions leave the page size alone.
            if (iHeight < NumberOfItems * iTextHeight + (NumberOfItems - 1) * iDistanceBetweenItems && !bBiggerThanList)
            {
                bBiggerThanList = true;
                iNumberVisible = NumberOfItems - 1;
                iSecondToLast = NumberOfItems - 2;
                iFirstShown = 0;
                iLastShown = iNumberOfItems - 1;
            }

            #endregion Check if bigger than list

            // Until paging starts, a page is the whole list.
            if (!bBiggerThanList)
            {
                iNumberVisible = iNumberOfItems;
            }
        }

        /// <summary>
        /// Appends to SecondColumnItemArray the same way; its counter is separate from
        /// iNumberOfItems and has no effect on paging.
        /// </summary>
        internal void AddItemSecondColum(string sText)
        {
            iNumberOfItemsSecondColumn += 1;

            string[] NewItemArray = new string[iNumberOfItemsSecondColumn];

            if (SecondColumnItemArray.Length != 0)
            {
                for (int iC = 0; iC < SecondColumnItemArray.Length; iC++)
                {
                    NewItemArray[iC] = SecondColumnItemArray[iC];
                }
            }

            NewItemArray[iNumberOfItemsSecondColumn - 1] = sText;

            SecondColumnItemArray = NewItemArray;
        }

        internal int ChosenItem
        {
            get
            {
                return iChosenItem;
            }
            // A valid index turns the marker on, rebuilds the marker bitmap with the green colour
            // set to become transparent when drawn, stores the index and raises
            // SelectedIndexChanged. Any other value hides the marker, keeps the old index and
            // still raises the event. A redraw follows only if a row is selected.
            set
            {
                if (value < iNumberOfItems && value >= 0)
                {
                    bChosen = true;

                    imageattr = new System.Drawing.Imaging.ImageAttributes();
                    imageattr.SetColorKey(ColorDP.ZalriViaGreen, ColorDP.ZalriViaGreen);

                    ChosenBitmap = new Bitmap(ChosenBitmapSize.Width, ChosenBitmapSize.Height);
                    Graphics tempGraphics = Graphics.FromImage(ChosenBitmap);

                    // Scales the orange ball image from its full size down to ChosenBitmapSize.
                    tempGraphics.DrawImage(CalriLio.PNGImageNamed.Plain_Orange_BallWBackGround_48x48(), new Rectangle(0, 0, ChosenBitmapSize.Width, ChosenBitmapSize.Height),
                        new Rectangle(0, 0, CalriLio.PNGImageNamed.Plain_Orange_BallWBackGround_48x48().Width, CalriLio.PNGImageNamed.Plain_Orange_BallWBackGround_48x48().Height), GraphicsUnit.Pixel);

                    tempGraphics.Dispose();
           

                    iChosenItem = value;

                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
                else
                {
                    bChosen = false;

                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces a second-column text without redrawing; the index must lie within the array.
        /// </summary>
        internal void ChangeItemSecondColumn(int iItemNumberIncoming, string sValueToChangeTo)
        {
            SecondColumnItemArray[iItemNumberIncoming] = sValueToChangeTo;
        }

        /// <summary>
        /// Returns the stored text, not the shortened form drawn on screen.
        /// </summary>
        internal string ItemName(int iItemNumber)
        {
            return ItemArray[iItemNumber];
        }

        /// <summary>
        /// Detaches both handlers that the constructors attach, then disposes the drawing objects.
        /// It also disposes the picture box taken from the form, so that form's picture box cannot
        /// be used after this list is disposed.
        /// </summary>
        internal void Dispose()
        {
            if(BackGroundPictureBox != null)
            {
                this.BackGroundPictureBox.MouseUp -= new MouseEventHandler(BackGroundPictureBox_MouseUp);
            }

            if (this != null)
            {
                this.SelectedIndexChanged -= new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);
            }

            if (BackGroundPictureBox != null)
            {
                this.BackGroundPictureBox.MouseUp -= new MouseEventHandler(BackGroundPictureBox_MouseUp);
            }

            if (this != null)
            {
                this.SelectedIndexChanged -= new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);
            }

            if (BackGroundPictureBox != null)
            {
                this.BackGroundPictureBox.Dispose();
            }
            if (DrawingGraphics!= null)
            {
                this.DrawingGraphics.Dispose();
            }
            if (ConstantBitmap!= null)
            {
                this.ConstantBitmap.Dispose();
            }
            if (ChosenBitmap!= null)
            {
                this.ChosenBitmap.Dispose();
            }
            if (UpButtonImage!= null)
            {
                this.UpButtonImage.Dispose();
            }
            if (SelectedAreaBrush!= null)
            {
                this.SelectedAreaBrush.Dispose();
            }
            if (LineBrush!= null)
            {
                this.LineBrush.Dispose();
            }
            if (DownButtonImage!= null)
            {
                this.DownButtonImage.Dispose();
            }
            if (TextBrush!= null)
            {
                this.TextBrush.Dispose();
            }
            if (SelectedTextBrush!= null)
            {
                this.SelectedTextBrush.Dispose();
            }
            if (ScrollbarPen!= null)
            {
                this.ScrollbarPen.Dispose();
            }
            if (ButtonBrush!= null)
            {
                this.ButtonBrush.Dispose();
            }
            if (DownButtonImage!= null)
            {
                this.DownButtonImage.Dispose();
            }
            if (UpButtonImage!= null)
            {
                this.UpButtonImage.Dispose();
            }
            if (BackGroundPictureBox!= null)
            {
                this.BackGroundPictureBox.Dispose();
            }
            if (DrawingGraphics != null)
            {
                this.DrawingGraphics.Dispose();
            }
            if (ConstantBitmap != null)
            {
                this.ConstantBitmap.Dispose();
            }
            if (ChosenBitmap!= null)
            {
                this.ChosenBitmap.Dispose();
            }
            if (SelectedAreaBrush!= null)
            {
                this.SelectedAreaBrush.Dispose();
            }
            if (LineBrush!= null)
            {
                this.LineBrush.Dispose();
            }           
            if (TextBrush!= null)
            {
                this.TextBrush.Dispose();
            }
            if (SelectedTextBrush!= null)
            {
                this.SelectedTextBrush.Dispose();
            }
        }

        /// <summary>
        /// As with the other two small headings, a value set here appears only at the next
        /// DrawListBox.
        /// </summary>
        internal string FirstSmallHeading
        {
            get { return this.firstSmallHeading; }
            set { this.firstSmallHeading = value; }
        }

        internal string SecondSmallHeading
        {
            get { return this.secondSmallHeading; }
            set { this.secondSmallHeading = value; }
        }

        internal string ThirdSmallHeading
        {
            get { return this.thirdSmallHeading; }
            set
            {
                this.thirdSmallHeading = value;
            }
        }

        /// <summary>
        /// Each small heading goes through its own helper together with the shared Graphics and
        /// bHeading.
        /// </summary>
        private void DrawFirstSmallHeading()
        {
            this.mainMenuForm.gmc.drawStringMet.DrawFirstHeadingListBox(this.firstSmallHeading, this.DrawingGraphics, this.bHeading);
        }

        private void DrawSecondSmallHeading()
        {
            this.mainMenuForm.gmc.drawStringMet.DrawSecondHeadingListBox(this.secondSmallHeading, this.DrawingGraphics, this.bHeading);
        }

        private void DrawThirdSmallHeading()
        {
            this.mainMenuForm.gmc.drawStringMet.DrawThirdHeadingListBox(this.thirdSmallHeading, this.DrawingGraphics, this.bHeading);
        }

        /// <summary>
        /// Row for a code list entry: the category goes in the first column and the description
        /// followed by the code in parentheses in the second; for example, description Road and
        /// code 12 give Road(12).
        /// </summary>
        internal void AddItem(ClassDefinitions.CodeListClass.SingleCodeList singleCodeList)
        {
            this.itemTag.Add(singleCodeList);
            AddItem(singleCodeList.Category, true);
            AddItemSecondColum(singleCodeList.Description + "(" + singleCodeList.Code + ")");
        }

        /// <summary>
        /// Adds one row per file, tagged with the file info. The first column is the position in
        /// this array as text, starting at 0 on each call rather than at the current row count; the
        /// second is the upload time converted to local time and formatted by ToString in the
        /// current culture.
        /// </summary>
        internal void AddItems(ClassDefinitions.FileInfoClass[] fileInfo)
        {
            int i;

            for (i = 0; i < fileInfo.Length; i++)
            {
                this.itemTag.Add(fileInfo[i]);
                AddItem(i.ToString(), true);
                this.AddItemSecondColum(fileInfo[i].TimeUpLoaded.LocalDateTime.ToString());
            }
        }

        /// <summary>
        /// Adds one row per rotation sensor, tagged with the sensor, showing its display name and
        /// its serial number.
        /// </summary>
        internal void AddItems(ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass[] rotationSensorClass)
        {
            int i;

            for (i = 0; i < rotationSensorClass.Length; i++)
            {
                this.itemTag.Add(rotationSensorClass[i]);
                AddItem(rotationSensorClass[i].DisplayName, true);
                this.AddItemSecondColum(rotationSensorClass[i].SerialNumber);
            }
        }
    }
}
