/*
 * Draws a one-column, pageable list of text rows onto an off-screen bitmap the size of the form's
 * background, then hands that bitmap to the form's picture box. Items come in as strings, or as
 * objects whose display strings come from the menu form, and a parallel array marks rows as faded.
 * Paging state (first and last shown row, rows per page) is set when items are added and is moved
 * by selection changes, the up and down buttons and clicks on the scroll bar. Setting
 * SelectedIndex or ChosenItem raises SelectedIndexChanged, which the class handles itself to bring
 * the selection onto the visible page and redraw, so callers normally add items and then set a
 * selection or call DrawListBox. Dispose releases the drawing objects and the picture box and
 * detaches both handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using ClassDefinitions;
using ZalriViaIOMethods;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using CalriLio;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.GraphicClasses
{
    //Denne klassen lager en grafisk boks, med valgt størrelse og legger til items på plass
    //dette gjør at brukeren kan velge gjennom knapper og tastatur gjennom denne meny-boksen
    internal class OneColumnListBox
    {
        /// <summary>
        /// Width of the separator lines and of the clickable row area; the constructors overwrite
        /// this default with the screen-adjusted value, as they do for the other geometry fields
        /// given defaults here.
        /// </summary>
        private int iWidth = 450;
        /// <summary>
        /// Used only for the highlight rectangle behind the selected row; separators and the row
        /// click test use iWidth instead.
        /// </summary>
        private int iSelectedAreaWidth = 450;
        /// <summary>
        /// -3 stands for no selected row and returns to -3 only in RemoveAllItems, because the
        /// SelectedIndex setter accepts only 0 up to NumberOfItems - 1. While it is -3 no highlight
        /// is drawn, the fitting layout draws no separator lines, and clicks on rows do not select
        /// anything.
        /// </summary>
        private int iSelectedIndex = -3;

        /// <summary>
        /// Set in the scrolling branch of DrawListBox: up is hidden while the first page is shown,
        /// down while the page ends at the last item.
        /// </summary>
        private bool bUpButtonVisible;
        private bool bDownButtonVisible;

        private Color colSelectedForeColor;
        private Color colForeColor;

        /// <summary>
        /// Stored texts in list order, replaced by a new array on each add or remove; saFadedItems
        /// is kept at the same index positions so row k's fade mark is entry k.
        /// </summary>
        private string[] ItemArray;

        /// <summary>
        /// Pen for the scroll bar line and its end ticks, and the brush for the button squares and
        /// the scroll thumb.
        /// </summary>
        private Pen ScrollbarPen = new Pen(ColorDP.ZalriViaWhite, 5);
        private SolidBrush ButtonBrush = new SolidBrush(ColorDP.ZalriViaWhite);

        //Det er visse items som vil bli nedtonet for å vise at de ikke er tilgjendelige.
        //Brukeren skal kunne føle at det kun er de urørbare elementene som blir tonet ned.
        //Vi skal ikke kunne velge disse med knappene, kun med tastaturet
        private string[] saFadedItems = new string[0];
        /// <summary>
        /// Brushes for faded rows: plain faded text, the highlight behind a faded selected row, and
        /// the text drawn on that highlight.
        /// </summary>
        private SolidBrush FadedTextBrush = new SolidBrush(Color.LightGray);
        private SolidBrush FadedSelectedAreaBrush = new SolidBrush(Color.LightGray);
        private SolidBrush FadedSelectedTextBrush = new SolidBrush(ColorDP.ZalriViaGreen);

        //Knapper
        private Rectangle pUpButtonRectangle = new Rectangle(540, 100, 70, 70);
        /// <summary>
        /// With these unscaled values the scroll bar rectangle's y range 180–270 lies between the
        /// up button's 100–170 and the down button's 280–350, so a click can hit at most one of
        /// them.
        /// </summary>
        private Rectangle pDownButtonRectangle = new Rectangle(540, 280, 70, 70);
        /// <summary>
        /// The bar is drawn as a vertical line at X; its ticks, thumb and click area reach Width to
        /// each side of that line, so the strip in use is twice Width wide.
        /// </summary>
        private Rectangle ScrollBarRectangle = new Rectangle(575, 180, 29, 90);

        //Pictures
        private Bitmap DownButtonImage = PNGImageNamed.navigate_down_128x128();
        /// <summary>
        /// Arrow images for the buttons; when drawn, the colour of their top-left pixel is made
        /// transparent.
        /// </summary>
        private Bitmap UpButtonImage = PNGImageNamed.navigate_up_128x128();

        /// <summary>
        /// DrawingGraphics draws on ConstantBitmap, the single frame rebuilt on each DrawListBox
        /// call and handed to the picture box. ChosenBitmap holds the small marker drawn beside
        /// chosen or warned rows and stays null until the warning constructor or a valid ChosenItem
        /// creates it.
        /// </summary>
        private Graphics DrawingGraphics;
        private Bitmap ConstantBitmap;
        private Bitmap ChosenBitmap;

        //Variabler jeg knapt bruker
        private SolidBrush SelectedAreaBrush;

        /// <summary>
        /// Colour-key attributes for drawing ChosenBitmap; the code that creates ChosenBitmap also
        /// sets this, so the key matches the current marker image.
        /// </summary>
        private ImageAttributes imageattr;

        //En linje mellom de ulike itemene
        private SolidBrush LineBrush;

        //Størrelse på feltet for når man har trykket inn på det
        private Size ChosenBitmapSize;

        //Størrelse 
        private int iHeight;
        
        
        //Avstand mellom ulike items 
        private int iDistanceBetweenItems;
        
        //Størrelse på det firkantede valgte feltet
        private int iSelectedAreaHeight;
        /// <summary>
        /// Text starts iTextDistanceFromSide from the left and the marker iChosenDistanceFromSide;
        /// the highlight begins iSelectedAreaBeforeText left of the text and iSelectedAreaOverText
        /// above the row top.
        /// </summary>
        private int iTextDistanceFromSide;
        private int iChosenDistanceFromSide;
        private int iSelectedAreaBeforeText;
        private int iSelectedAreaOverText;
        
        
        //Venstre hjørne
        private int iTextHeight;
        
        //Antall som kan vises samtidig i listen.
        //Brukes med up down knappene
        private int iNumberVisible;
        /// <summary>
        /// Kept equal to iLastShown - 1 wherever the visible window is moved.
        /// </summary>
        private int iSecondToLast;
        
        //Hvilken skal vises sist i listen
        private int iLastShown;
        
        //Hvilken skal vises først i listen
        private int iFirstShown;

        //Antall items som er lagt til i listen
        private int iNumberOfItems;

        //hvilket item er det brukeren har valgt
        private int iChosenItem;

        //Scrollbar
        private bool bBiggerThanList;

        //Sjekk om valgt
        private bool bChosen;
        
        //Punktet av venstre hjørne
        private Point pLocation;

        //delskjerme som kommer opp
        private MainMenuForm mainMenuForm;

        /// <summary>
        /// The heading fields are set only by the constructor that takes a heading. bHeading makes
        /// DrawListBox draw the heading above a filled list, or the warning message in an empty
        /// one.
        /// </summary>
        private Font TextFont;
        private Brush TextBrush;
        private Brush SelectedTextBrush;
        private string sHeading;
        private Font HeadingFont;
        private Point pHeadingStartPoint;
        private bool bHeading = false;

        //Kontruktøren har lite ansvar, all kontroll bør ligge i graffunksjonene til DBL

        private string sWarningMessage;
        /// <summary>
        /// Area for sWarningMessage, drawn instead of rows when the list is empty and the heading
        /// constructor was used.
        /// </summary>
        private RectangleF WarningMessageRectangle;

        /// <summary>
        /// When true, every drawn row gets the ChosenBitmap marker whatever ChosenItem is; only the
        /// second constructor sets it.
        /// </summary>
        private bool bWarningsSign = false;//Viser bare røde krysser

        //Bakgrunnene
        private Bitmap BackGroundBitmap;
        /// <summary>
        /// The green frame is drawn here on each redraw; its size differs between the constructors
        /// to match their list heights.
        /// </summary>
        private Rectangle FrameRectangle;
        /// <summary>
        /// The form's picture box: the list is shown through it and reads its MouseUp events, and
        /// Dispose disposes it.
        /// </summary>
        private PictureBox BackGroundPictureBox;

        //Internal
        internal OneColumnListBox(ZalriViaForm digFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Full-height layout without heading or warnings: rows start at (10, 58) with 315
            // units of height inside a frame from y 53. ChosenBitmap and imageattr are left unset
            // here; the marker is drawn only when bChosen is set, and the ChosenItem setter
            // creates both first.
            mainMenuForm = mainMenuFormIncoming;
            
            //DBL/Sted avhenginge
            ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90), SizeAndLocationClass.AdjustMentType.Location);
            iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);

            WarningMessageRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 120, 400, 600));
            
            pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);

            //Skjerm avhenginge
            iSelectedAreaBeforeText = SizeAndLocationClass.AdjustToScreenSize(5, false);
            iSelectedAreaOverText = SizeAndLocationClass.AdjustToScreenSize(5, false);
            iSelectedAreaHeight = SizeAndLocationClass.AdjustToScreenSize(40, false);
            
            iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(5, false);
            
            iHeight = SizeAndLocationClass.AdjustToScreenSize(315, false);
            
            iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(45, false);
            iChosenDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(15, false);

            pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 58), false);
            FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 53, 520, 322), SizeAndLocationClass.AdjustMentType.Width);
            ChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(20, 20), false);

            // A fresh list has no chosen row (bChosen is false) and no items; SelectedIndex starts
            // at -3 from its field default.
            iChosenItem = 0;
            iNumberOfItems = 0;

            //Style
            colSelectedForeColor = ColorDP.ZalriViaGreen;
            colForeColor = ColorDP.ZalriViaWhite;
            SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            TextBrush = new SolidBrush(colForeColor);
            SelectedTextBrush = new SolidBrush(colSelectedForeColor);
            LineBrush = new SolidBrush(System.Drawing.Color.Green);

            //Fonts
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            //Bakgrunner og grafikk
            BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;
            // The frame bitmap matches the background bitmap in size, so drawing that background
            // at the origin covers the whole frame on each redraw.
            ConstantBitmap = new Bitmap(digFormIncoming.Bitmap_ZalriViaForm.Width, digFormIncoming.Bitmap_ZalriViaForm.Height); //Hele bakgrunnsbildet
            DrawingGraphics = Graphics.FromImage(ConstantBitmap);

            //PictureBoksen som tar imot bildene fra 
            BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

            ItemArray = new string[0];

            //DBL-events
            BackGroundPictureBox.MouseUp += new MouseEventHandler(BackGroundPictureBox_MouseUp);
            // The list listens to its own SelectedIndexChanged, which is how setting SelectedIndex
            // or ChosenItem leads to paging and a redraw. The MouseUp handler on the shared
            // picture box stays attached until Dispose removes it.
            this.SelectedIndexChanged += new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);

            // Row height comes from measuring a sample string in TextFont on the frame's Graphics,
            // so this must run after DrawingGraphics exists. Every row position, the paging sizes
            // and the click mapping use this value.
            iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", TextFont).Height);
        }
        
        /// <summary>
        /// Warning variant: a shorter list (230 units, rows from y 115) in which bWarningsSign puts
        /// a warning icon beside each drawn row. The icon bitmap is built at once by scaling the
        /// 128×128 warning image down to ChosenBitmapSize.
        /// </summary>
        internal OneColumnListBox(ZalriViaForm digFormIncoming, bool bWarningSignsIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            
            //DBL/Sted avhenginge
            ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90), SizeAndLocationClass.AdjustMentType.Location);
            iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);

            WarningMessageRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 120, 400, 600));
            
            pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            
            bWarningsSign = bWarningSignsIncoming;

            //Skjerm avhenginge
            iSelectedAreaBeforeText = SizeAndLocationClass.AdjustToScreenSize(5, false);
            iSelectedAreaOverText = SizeAndLocationClass.AdjustToScreenSize(5, false);
            iSelectedAreaHeight = SizeAndLocationClass.AdjustToScreenSize(40, false);
            
            iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(5, false);
            
            iHeight = SizeAndLocationClass.AdjustToScreenSize(230, false);
            
            iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(45, false);
            iChosenDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(15, false);

            pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 115), false);
            FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 100, 520, 275), SizeAndLocationClass.AdjustMentType.Width);
            ChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(20, 20), false);

            iChosenItem = 0;
            iNumberOfItems = 0;

            //Style
            colSelectedForeColor = ColorDP.ZalriViaGreen;
            colForeColor = ColorDP.ZalriViaWhite;
            SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            TextBrush = new SolidBrush(colForeColor);
            SelectedTextBrush = new SolidBrush(colSelectedForeColor);
            LineBrush = new SolidBrush(System.Drawing.Color.Green);

            //Fonts
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            //Bakgrunner og grafikk
            BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;
            ConstantBitmap = new Bitmap(digFormIncoming.Bitmap_ZalriViaForm.Width, digFormIncoming.Bitmap_ZalriViaForm.Height); //Hele bakgrunnsbildet
            DrawingGraphics = Graphics.FromImage(ConstantBitmap);
            
            BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

            ItemArray = new string[0];

            //DBL-events
            BackGroundPictureBox.MouseUp += new MouseEventHandler(BackGroundPictureBox_MouseUp);
            this.SelectedIndexChanged += new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);

            iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", TextFont).Height);

            //Tegne bildene
            imageattr = new ImageAttributes();
            // Pixels of exactly this one colour in ChosenBitmap are drawn transparent; the low and
            // high keys are equal, so no wider range of colours is affected.
            imageattr.SetColorKey(Color.FromArgb(93, 137, 198), Color.FromArgb(93, 137, 198));

            // The marker is drawn once into a small bitmap so each row only copies it; a later
            // valid ChosenItem replaces both this bitmap and the colour key with the orange ball.
            ChosenBitmap = new Bitmap(ChosenBitmapSize.Width, ChosenBitmapSize.Height);
            Graphics GFX = Graphics.FromImage(ChosenBitmap);
            GFX.DrawImage(PNGImageNamed.warning_128x128_wBackGroundBitmap(), new Rectangle(0, 0, ChosenBitmapSize.Width, ChosenBitmapSize.Height), new Rectangle(0, 0, 128, 128), GraphicsUnit.Pixel);
        }

        //Dette konstruktøren tegner hele boksen, OGSÅ HEADINGEN!
        internal OneColumnListBox(ZalriViaForm digFormIncoming, string sHeadingIncoming, string sWarningMessageIncoming, 
            MainMenuForm mainMenuFormIncoming)
        {
            // Heading variant: rows start at y 130 under a heading drawn at (20, 48) in
            // HeadingFont, and an empty list shows the warning message instead of rows.
            mainMenuForm = mainMenuFormIncoming;
            
            //DBL/Sted avhenginge
            ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90), SizeAndLocationClass.AdjustMentType.Location);
            iWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);
            iSelectedAreaWidth = SizeAndLocationClass.AdjustToScreenSize(450, true);

            WarningMessageRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 120, 400, 600));
            
            pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            
            sWarningMessage = sWarningMessageIncoming;
            sHeading = sHeadingIncoming;
            HeadingFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f);
            bHeading = true;
            pHeadingStartPoint = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 48), false);

            //Skjerm avhenginge
            iSelectedAreaBeforeText = SizeAndLocationClass.AdjustToScreenSize(5, false);
            iSelectedAreaOverText = SizeAndLocationClass.AdjustToScreenSize(5, false);
            iSelectedAreaHeight = SizeAndLocationClass.AdjustToScreenSize(40, false);
            
            iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(5, false);
            
            iHeight = SizeAndLocationClass.AdjustToScreenSize(230, false);
            
            iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(45, false);
            iChosenDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(15, false);

            pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 130), false);
            FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 100, 520, 275), SizeAndLocationClass.AdjustMentType.Width);
            ChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(20, 20), false);

            iChosenItem = 0;
            iNumberOfItems = 0;

            //Style
            colSelectedForeColor = ColorDP.ZalriViaGreen;
            colForeColor = ColorDP.ZalriViaWhite;
            SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            TextBrush = new SolidBrush(colForeColor);
            SelectedTextBrush = new SolidBrush(colSelectedForeColor);
            LineBrush = new SolidBrush(System.Drawing.Color.Green);

            //Fonts
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            //Bakgrunner og grafikk
            BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;
            ConstantBitmap = new Bitmap(digFormIncoming.Bitmap_ZalriViaForm.Width, digFormIncoming.Bitmap_ZalriViaForm.Height); //Hele bakgrunnsbildet
            DrawingGraphics = Graphics.FromImage(ConstantBitmap);
            // This frame is drawn before any rows exist; the first DrawListBox clears the bitmap
            // and draws its own frame at FrameRectangle.
            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawingGraphics, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(10, 10, 540, 400), SizeAndLocationClass.AdjustMentType.Width), true);

            //PictureBoksen som tar imot bildene fra 
            BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

            ItemArray = new string[0];

            //DBL-events
            BackGroundPictureBox.MouseUp += new MouseEventHandler(BackGroundPictureBox_MouseUp);
            this.SelectedIndexChanged += new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);

            iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", TextFont).Height);
        }

        /// <summary>
        /// Empties the items, fade marks and stored objects and returns to the no-selection state,
        /// so SelectedIndexChanged no longer redraws until a new selection is set. It does not
        /// redraw; call DrawListBox to show the empty list.
        /// </summary>
        internal void RemoveAllItems()
        {
            this.ItemArray = new string[0];
            iNumberOfItems = 0;
            saFadedItems = new string[0];
            itemsAdded.Clear();
            iSelectedIndex = -3;
            bBiggerThanList = false;
            iFirstShown = 0;
            iLastShown = 0;
        }

        //Funksjon pga DBLenes struktur
        private void ListBoxWithScrollbar_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Runs after each SelectedIndex or ChosenItem assignment. When the selected row lies
            // outside the window [iFirstShown, iFirstShown + iNumberVisible), it steps through
            // page starts 0, iNumberVisible, 2·iNumberVisible and so on until one contains the
            // selection. The search restarts at page 0 whatever page was showing, so the pages
            // picked here begin at multiples of iNumberVisible.
            int iCounter = 0;
            // -3 means no row is highlighted. The SelectedIndex setter only accepts 0..count-1, so
            // this branch is skipped until a real selection is made, and after that the value
            // only returns to -3 when all items are removed.
            if (SelectedIndex != -3)
            {
                // Example: 13 items, 5 per page, selection 12 while the first page shows. Passes
                // set iFirstShown to 0, then 5, then 10; 12 lies in [10, 15), so the loop stops,
                // iLastShown becomes 15 and is clamped to 13 below.
                while (this.SelectedIndex < iFirstShown || this.SelectedIndex >= iFirstShown + iNumberVisible)
                {
                    if (iCounter == 0)
                    {
                        //Samme posisjon
                        iFirstShown = 0;
                    }
                    iFirstShown = iCounter * iNumberVisible;
                    iCounter++;
                    // Guard for a selection that no page start reaches: once the start passes the
                    // item count, the window falls back to the first page.
                    if (iFirstShown > iNumberOfItems)
                    {
                        iFirstShown = 0;
                        break;
                    }
                }
                // iLastShown is exclusive, since the rows drawn are iFirstShown up to iLastShown -
                // 1; the clamp below makes a short last page end at the final item.
                iLastShown = iFirstShown + iNumberVisible;//Siste fonn = første fonn + antall som kan vises
                iSecondToLast = iLastShown - 1;
                if (iLastShown >= iNumberOfItems)
                {
                    iLastShown = iNumberOfItems;
                    iSecondToLast = iLastShown - 1;
                }

                // The redraw happens on every handled change, even when the page did not move, so
                // the new highlight or marker appears.
                DrawListBox();
            }
        }

        /// <summary>
        /// Handles one click on the whole picture box: paging controls first, only while the list
        /// scrolls, then a row hit. The hit tests use strict comparisons, so a click exactly on a
        /// rectangle's edge misses it.
        /// </summary>
        private void BackGroundPictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Marksekk opp
            if (bBiggerThanList)
            {
                //Opp
                if (
                    e.X > pUpButtonRectangle.X && e.X < pUpButtonRectangle.X + pUpButtonRectangle.Width
                    && e.Y > pUpButtonRectangle.Y && e.Y < pUpButtonRectangle.Y + pUpButtonRectangle.Height
                    )
                {
                    // Up goes back one whole page and does nothing on the first page. Because
                    // pages start at multiples of iNumberVisible, the start does not drop below
                    // zero.
                    if (iFirstShown != 0)
                    {
                        iFirstShown -= iNumberVisible;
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

                //Marksekk ned
                else if (
                    e.X > pDownButtonRectangle.X && e.X < pDownButtonRectangle.X + pDownButtonRectangle.Width
                    && e.Y > pDownButtonRectangle.Y && e.Y < pDownButtonRectangle.Y + pDownButtonRectangle.Height
                    )
                {
                    // Down advances one page unless the current page already ends at the last
                    // item, and the clamp shortens the final page. Example: 13 items, 5 per page:
                    // page 5–9 becomes 10–14, clamped to end at 13.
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

                //ScrollBar
                if (
                    e.Y > ScrollBarRectangle.Y && e.Y < (ScrollBarRectangle.Y + ScrollBarRectangle.Height)
                    && (ScrollBarRectangle.X - ScrollBarRectangle.Width) < e.X
                    && (ScrollBarRectangle.X + ScrollBarRectangle.Width) > e.X
                    )
                {
                    // Page count is items divided by rows per page, rounded to three decimals
                    // before the ceiling so a quotient that should be whole is not pushed up by
                    // floating-point error. Example: 13 items with 5 per page gives 2.6, so 3
                    // pages.
                    int iNumberOfListObjects = (int)Math.Ceiling(Math.Round((((double)iNumberOfItems / (double)iNumberVisible)), 3));
                    
                    // Each page gets an equal slice of the bar's height. Example: a bar 90 high
                    // with 3 pages gives slices of 30.
                    int iScrollBarHeight = (int)Math.Round(((double)ScrollBarRectangle.Height / (double)iNumberOfListObjects));

                    // The slice a click falls in picks the page start. Example: bar top at 180,
                    // slices of 30, click at y 225: slice 0 spans 180–210 and slice 1 spans
                    // 210–240, so iFirstShown becomes 5. Slice ends are inclusive, so a click on a
                    // boundary takes the earlier slice, the first one matched.
                    for (int iListCounter = 0; iListCounter < (iNumberOfListObjects + 1); iListCounter++)
                    {
                        if (e.Y >= ScrollBarRectangle.Y + iScrollBarHeight * iListCounter && e.Y <= ScrollBarRectangle.Y + iScrollBarHeight * (iListCounter + 1))
                        {
                            this.iFirstShown = iListCounter * iNumberVisible;
                            iLastShown = iFirstShown + iNumberVisible;//Siste fonn = første fonn + antall som kan vises
                            iSecondToLast = iLastShown - 1;
                            
                            if (iLastShown >= iNumberOfItems)
                            {
                                iLastShown = iNumberOfItems;
                                iSecondToLast = iLastShown - 1;
                            }

                            DrawListBox();

                            //Funksjonen beveger gjennom listen.
                            break;
                        }
                    }
                }
            }

            //Valg i selve listeboksen
            if (e.X > pLocation.X && e.X < pLocation.X + iWidth && e.Y > pLocation.Y && e.Y < pLocation.Y + iHeight)
            {
                // Row hit test: a visible row's bottom edge is (r + 1)·iTextHeight +
                // r·iDistanceBetweenItems below pLocation.Y, with r its place on the page. The
                // first row whose bottom lies below the click wins, so a click in the gap under a
                // row selects the next row. Example: row height 30, gap 5, pLocation.Y 58: a click
                // at y 100 misses row 0 (bottom 88) and hits row 1 (bottom 123).
                for (int iVAC = iFirstShown; iVAC < NumberOfItems && iVAC < iFirstShown + iNumberVisible; iVAC++)
                {
                    if ((((iVAC - iFirstShown) + 1) * iTextHeight + (iDistanceBetweenItems * (iVAC - iFirstShown))) + pLocation.Y > e.Y)
                    {
                        // A click only moves an existing selection; while SelectedIndex is -3 it
                        // is ignored, so the first selection must be set in code. Setting it
                        // raises SelectedIndexChanged, which redraws.
                        if (SelectedIndex != -3)
                        {
                            SelectedIndex = iVAC;
                        }
                        // Stops at the first matching row; a click below the last visible row
                        // matches none and changes nothing.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole frame in ConstantBitmap (background, frame, heading, rows, buttons,
        /// scroll bar) and then hands it to the picture box. Of the paging state it changes only
        /// iLastShown, when all items fit on a page, and bBiggerThanList, which it clears when the
        /// rows fit in iHeight.
        /// </summary>
        internal void DrawListBox()
        {
            // When every item fits on a page, the window must end at the last item, so an end left
            // over from an earlier, longer list does not carry over.
            if (iNumberOfItems <= iNumberVisible)
            {
                iLastShown = iNumberOfItems;
            }

            // Empty list: background and frame only, plus the warning message when the heading
            // constructor was used; no rows, heading or buttons are drawn.
            if (NumberOfItems == 0) //Nothing entered in listbox
            {
                // Clearing first means any transparent part of the background shows this colour
                // rather than the previous frame.
                DrawingGraphics.Clear(Color.Blue);
                DrawingGraphics.DrawImage(BackGroundBitmap, 0, 0);
                mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawingGraphics, FrameRectangle, true);

                if (bHeading)
                {
                    // A new brush and a screen-adjusted font are made on each call for this
                    // message.
                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(sWarningMessage),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(colForeColor), WarningMessageRectangle);//SW
                 }
            }

            else //Listbox gets values entered in the listbox
            {
                DrawingGraphics.Clear(Color.Blue);
                DrawingGraphics.DrawImage(BackGroundBitmap, 0, 0);

                mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawingGraphics, FrameRectangle, true);

                // The heading is drawn only for a non-empty list, at pHeadingStartPoint above the
                // rows.
                if (bHeading)
                {
                    //New optimed draw
                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(sHeading),
                        HeadingFont, this.TextBrush, pHeadingStartPoint.X, pHeadingStartPoint.Y);
                }

                //Tegner listen med items og halvgjennomsiktige bakgrunner for markerte felt

                //Tegnefunksjonen sjekker først om listen er for stor til å tegnes på dette områder,
                //Videre prøves det å tegne hele listen
                //Dernest tegnes delvis liste ut gjennom kompliserte funksjoner
                if (this.iHeight >= (NumberOfItems * iTextHeight) + ((NumberOfItems - 1) * iDistanceBetweenItems))
                {
                    // Rows need n·iTextHeight + (n − 1)·iDistanceBetweenItems. When that fits in
                    // iHeight, all items are drawn from index 0 and the paging controls are turned
                    // off. Example: row height 30, gap 5 and iHeight 315 fit up to 9 rows (310).
                    bBiggerThanList = false;

                    // Without a selection the rows are drawn plainly, with no separator lines or
                    // highlight.
                    if (SelectedIndex == -3)
                    {
                        for (int iCounter = 0; iCounter < NumberOfItems; iCounter++)
                        {
                            if (iCounter == 0)
                            {
                                // A null entry in saFadedItems means normal text; any non-null
                                // entry draws the row with the faded brush.
                                if (saFadedItems[iCounter] == null)
                                {
                                    // Labels pass through GetOnlyMachineNames only for display;
                                    // the stored strings returned by SelectedItemName and ItemName
                                    // are not changed.
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), 
                                        this.TextFont, 
                                        this.TextBrush, 
                                        (float)iTextDistanceFromSide, 
                                        (float)((iCounter) * iTextHeight) + pLocation.Y);
                                }
                                else //Tone ut fordi valget ikke er aktuelt
                                {
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), this.TextFont, this.FadedTextBrush, (float)iTextDistanceFromSide, (float)((iCounter) * iTextHeight) + pLocation.Y);
                                }
                                // The condition groups as (this row is chosen and bChosen) or
                                // bWarningsSign, so in the warning variant every drawn row gets
                                // the icon.
                                if (iCounter == iChosenItem && bChosen || bWarningsSign)
                                {
                                    // Centres the marker on the row: row top + round(iTextHeight /
                                    // 2) − round(marker height / 2). Example: row height 30 and a
                                    // 20-pixel marker put it 5 pixels below the row top.
                                    DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(iChosenDistanceFromSide, (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0) + pLocation.Y, ChosenBitmapSize.Width, ChosenBitmapSize.Height), 0, 0, ChosenBitmap.Width, ChosenBitmap.Height, GraphicsUnit.Pixel, imageattr);//SW
                                }
                            }
                            else
                            {
                                if (saFadedItems[iCounter] == null)
                                {
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), this.TextFont, this.TextBrush, (float)iTextDistanceFromSide, (float)((iCounter) * iTextHeight + iCounter * iDistanceBetweenItems) + pLocation.Y);
                                }
                                else //Tone ut fordi valget ikke er aktuelt
                                {
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), this.TextFont, this.FadedTextBrush, (float)iTextDistanceFromSide, (float)((iCounter) * iTextHeight + iCounter * iDistanceBetweenItems) + pLocation.Y);
                                }
                                if (iCounter == iChosenItem && bChosen || bWarningsSign)
                                {
                                    DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(
                                        iChosenDistanceFromSide, 
                                        (iCounter * iTextHeight) + (iCounter * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0) + pLocation.Y, 
                                        ChosenBitmapSize.Width, 
                                        ChosenBitmapSize.Height), 
                                        0, 
                                        0, 
                                        ChosenBitmap.Width, 
                                        ChosenBitmap.Height, 
                                        GraphicsUnit.Pixel, 
                                        imageattr); //SW
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a selection, each row also gets a separator line, and the selected
                        // row gets a filled highlight drawn before its text so the text lands on
                        // top.
                        for (int iCounter = 0; iCounter < this.NumberOfItems; iCounter++)
                        {
                            //Streker mellom items
                            if (iCounter < this.NumberOfItems - 1)//SW
                            {
                                // The separator fills the gap under a row: it starts at the row's
                                // bottom edge and is iDistanceBetweenItems tall, and the last row
                                // gets none. Example: row 1 with height 30, gap 5, pLocation.Y 58
                                // and iFirstShown 0 gets a line from y 123 to 128.
                                DrawingGraphics.FillRectangle(this.LineBrush, this.pLocation.X, (((iCounter - iFirstShown) + 1) * iTextHeight) + (iDistanceBetweenItems * (iCounter - iFirstShown)) + pLocation.Y, iWidth, iDistanceBetweenItems);
                            }
                            if (iCounter == 0)
                            {
                                // Row 0 has no gaps above it, so this branch drops the gap terms;
                                // a selected row 0 gets the normal highlight and selected-text
                                // brushes, or the faded pair when it is faded.
                                if (iCounter == SelectedIndex)
                                {
                                    if (saFadedItems[iCounter] == null)
                                    {
                                        //Firkantet markering
                                        DrawingGraphics.FillRectangle(this.SelectedAreaBrush, this.iTextDistanceFromSide - iSelectedAreaBeforeText, iCounter * iDistanceBetweenItems + ((iCounter) * iTextHeight) + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);
                                        
                                        //Tegn involverte tekst
                                        DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), 
                                            this.TextFont, 
                                            this.SelectedTextBrush, 
                                            (float)iTextDistanceFromSide, 
                                            (float)((iCounter) * iTextHeight) + pLocation.Y);
                                    }
                                    else
                                    {
                                        //Firkantet markering
                                        DrawingGraphics.FillRectangle(this.FadedSelectedAreaBrush, this.iTextDistanceFromSide - iSelectedAreaBeforeText, iCounter * iDistanceBetweenItems + ((iCounter) * iTextHeight) + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);
                                        
                                        //Tegn involverte tekst
                                        DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), 
                                            this.TextFont, this.FadedSelectedTextBrush, (float)iTextDistanceFromSide, (float)((iCounter) * iTextHeight) + pLocation.Y);
                                    }
                                }
                                else
                                {
                                    if (saFadedItems[iCounter] == null)
                                    {
                                        DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), this.TextFont, this.TextBrush, (float)iTextDistanceFromSide, (float)((iCounter) * iTextHeight) + pLocation.Y);
                                    }
                                    else //Tone ut fordi valget ikke er aktuelt
                                    {
                                        DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), this.TextFont, this.FadedTextBrush, (float)iTextDistanceFromSide, (float)((iCounter) * iTextHeight) + pLocation.Y);
                                    }
                                }

                                if (iCounter == iChosenItem && bChosen || bWarningsSign)
                                {
                                    DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(iChosenDistanceFromSide, (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0) + pLocation.Y, ChosenBitmapSize.Width, ChosenBitmapSize.Height), 0, 0, ChosenBitmap.Width, ChosenBitmap.Height, GraphicsUnit.Pixel, imageattr);//SW
                                }
                            }
                            else
                            {

                                // Rows after the first: top = (i − iFirstShown)·(iTextHeight +
                                // iDistanceBetweenItems) + pLocation.Y, and the highlight starts
                                // iSelectedAreaOverText above that top. Example: row 2 with height
                                // 30, gap 5 and pLocation.Y 58 has its top at 128.
                                if (iCounter == SelectedIndex)
                                {

                                    if (saFadedItems[iCounter] == null)
                                    {
                                        //Firkantet markering
                                        DrawingGraphics.FillRectangle(this.SelectedAreaBrush, this.iTextDistanceFromSide - iSelectedAreaBeforeText, ((iCounter - iFirstShown) * iTextHeight) + iDistanceBetweenItems * (iCounter - iFirstShown) + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                                        //Tegn involverte tekst
                                        DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), 
                                            this.TextFont, 
                                            this.SelectedTextBrush, 
                                            (float)iTextDistanceFromSide, 
                                            (float)(((iCounter - iFirstShown) * iTextHeight) + (iDistanceBetweenItems * (iCounter - iFirstShown))) + pLocation.Y);
                                    }
                                    else
                                    {
                                        //Firkantet markering
                                        DrawingGraphics.FillRectangle(this.FadedSelectedAreaBrush, this.iTextDistanceFromSide - iSelectedAreaBeforeText, ((iCounter - iFirstShown) * iTextHeight) + iDistanceBetweenItems * (iCounter - iFirstShown) + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                                        //Tegn involverte tekst
                                        DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), 
                                            this.TextFont, 
                                            this.FadedSelectedTextBrush, (float)iTextDistanceFromSide, (float)(((iCounter - iFirstShown) * iTextHeight) + (iDistanceBetweenItems * (iCounter - iFirstShown))) + pLocation.Y);
                                    }

                                }
                                else
                                {
                                    if (saFadedItems[iCounter] == null)
                                    {
                                        DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), this.TextFont, this.TextBrush, (float)iTextDistanceFromSide, (float)(((iCounter - iFirstShown) * iTextHeight) + iDistanceBetweenItems * (iCounter - iFirstShown)) + pLocation.Y);
                                    }
                                    else //Tone ut fordi valget ikke er aktuelt
                                    {
                                        DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[iCounter]), this.TextFont, this.FadedTextBrush, (float)iTextDistanceFromSide, (float)(((iCounter - iFirstShown) * iTextHeight) + iDistanceBetweenItems * (iCounter - iFirstShown)) + pLocation.Y);
                                    }
                                }

                                //Tegne at valget går videre hvis man velger
                                if (iCounter == iChosenItem && bChosen || bWarningsSign)
                                {
                                    DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(iChosenDistanceFromSide,
                                        (iCounter * iTextHeight) + ((iCounter - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0) + pLocation.Y,
                                        ChosenBitmapSize.Width,
                                        ChosenBitmapSize.Height),
                                        0,
                                        0,
                                        ChosenBitmap.Width,
                                        ChosenBitmap.Height,
                                        GraphicsUnit.Pixel,
                                        imageattr);//SW
                                }
                            }
                        }
                    }
                }
                //Tegner items i listen gjennom scroll
                else
                {
                    // Scrolling layout: only rows iFirstShown to iLastShown − 1 are drawn, each
                    // placed by its offset from iFirstShown, so the page always starts at
                    // pLocation.Y.
                    for (int a = iFirstShown; a < this.iLastShown; a++)
                    {
                        // This test holds on every pass because the loop stops before iLastShown,
                        // so each drawn row, the last on the page included, gets a separator.
                        if (a != iLastShown)
                        {
                            DrawingGraphics.FillRectangle(this.LineBrush, this.pLocation.X, (((a - iFirstShown) + 1) * iTextHeight) + (iDistanceBetweenItems * (a - iFirstShown)) + pLocation.Y, iWidth, iDistanceBetweenItems);
                        }

                        // Index 0 can only be drawn on the first page, where its offset is zero,
                        // so this branch uses the plain row-0 positions.
                        if (a == 0)
                        {
                            if (a == SelectedIndex)
                            {
                                if (saFadedItems[a] == null)
                                {
                                    //Firkantet markering
                                    DrawingGraphics.FillRectangle(this.SelectedAreaBrush, this.iTextDistanceFromSide - iSelectedAreaBeforeText, ((a - iFirstShown) * iTextHeight) + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                                    //Tegn involverte tekst
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[a]), 
                                        this.TextFont, 
                                        this.SelectedTextBrush, 
                                        (float)iTextDistanceFromSide, 
                                        (float)((a - iFirstShown) * iTextHeight) + pLocation.Y);
                                }
                                else
                                {
                                    //Firkantet markering
                                    DrawingGraphics.FillRectangle(this.FadedSelectedAreaBrush, this.iTextDistanceFromSide - iSelectedAreaBeforeText, ((a - iFirstShown) * iTextHeight) + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                                    //Tegn involverte tekst
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[a]), 
                                        this.TextFont, 
                                        this.FadedSelectedTextBrush, 
                                        (float)iTextDistanceFromSide, 
                                        (float)((a - iFirstShown) * iTextHeight) + pLocation.Y);
                                }
                            }
                            else
                            {
                                if (saFadedItems[a] == null)
                                {
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[a]), this.TextFont, this.TextBrush, (float)iTextDistanceFromSide, (float)((a - iFirstShown) * iTextHeight) + pLocation.Y);
                                }
                                else //Tone ut fordi valget ikke er aktuelt
                                {
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[a]), this.TextFont, this.FadedTextBrush, (float)iTextDistanceFromSide, (float)((a - iFirstShown) * iTextHeight) + pLocation.Y);
                                }
                            }

                            if (a == iChosenItem && bChosen || bWarningsSign)
                            {
                                DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(iChosenDistanceFromSide, (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0) + pLocation.Y, ChosenBitmapSize.Width, ChosenBitmapSize.Height), 0, 0, ChosenBitmap.Width, ChosenBitmap.Height, GraphicsUnit.Pixel, imageattr);//SW
                            }
                        }
                        else
                        {

                            if (a == SelectedIndex)
                            {
                                if (saFadedItems[a] == null)
                                {
                                    //Firkantet markering
                                    DrawingGraphics.FillRectangle(this.SelectedAreaBrush, this.iTextDistanceFromSide - iSelectedAreaBeforeText, ((a - iFirstShown) * iTextHeight) + iDistanceBetweenItems * (a - iFirstShown) + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                                    //Tegn involverte tekst
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[a]), 
                                        this.TextFont, 
                                        this.SelectedTextBrush, 
                                        (float)iTextDistanceFromSide, 
                                        (float)(((a - iFirstShown) * iTextHeight) + (iDistanceBetweenItems * (a - iFirstShown))) + pLocation.Y);
                                }
                                else
                                {
                                    //Firkantet markering
                                    DrawingGraphics.FillRectangle(this.FadedSelectedAreaBrush, this.iTextDistanceFromSide - iSelectedAreaBeforeText, ((a - iFirstShown) * iTextHeight) + iDistanceBetweenItems * (a - iFirstShown) + pLocation.Y - iSelectedAreaOverText, iSelectedAreaWidth, iSelectedAreaHeight);

                                    //Tegn involverte tekst
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[a]), 
                                        this.TextFont, 
                                        this.FadedSelectedTextBrush, 
                                        (float)iTextDistanceFromSide, 
                                        (float)(((a - iFirstShown) * iTextHeight) + (iDistanceBetweenItems * (a - iFirstShown))) + pLocation.Y);
                                }
                            }
                            else
                            {
                                if (saFadedItems[a] == null)
                                {
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[a]), this.TextFont, this.TextBrush, (float)iTextDistanceFromSide, (float)(((a - iFirstShown) * iTextHeight) + iDistanceBetweenItems * (a - iFirstShown)) + pLocation.Y);
                                }
                                else //Tone ut fordi valget ikke er aktuelt
                                {
                                    DrawingGraphics.DrawString(UsefulStringMethods.GetOnlyMachineNames(ItemArray[a]), this.TextFont, this.FadedTextBrush, (float)iTextDistanceFromSide, (float)(((a - iFirstShown) * iTextHeight) + iDistanceBetweenItems * (a - iFirstShown)) + pLocation.Y);
                                }
                            }

                            // The marker uses the same page offset as the row's text and is
                            // centred vertically on it.
                            if (a == iChosenItem && bChosen || bWarningsSign)
                            {
                                DrawingGraphics.DrawImage(ChosenBitmap, new Rectangle(iChosenDistanceFromSide, 
                                    ((a - iFirstShown) * iTextHeight) + ((a - iFirstShown) * iDistanceBetweenItems) + (int)Math.Round((float)iTextHeight / 2) - (int)Math.Round(ChosenBitmap.Height / 2.0) + pLocation.Y, 
                                    ChosenBitmapSize.Width, 
                                    ChosenBitmapSize.Height), 
                                    0, 
                                    0, 
                                    ChosenBitmap.Width, 
                                    ChosenBitmap.Height, 
                                    GraphicsUnit.Pixel, 
                                    imageattr);//SW
                            }
                        }
                    }

                    // Arrow visibility is recomputed on each scrolling draw: both are shown, then
                    // up is hidden on the first page and down when the page ends at the last item.
                    if (ItemArray.Length > 0)
                    {
                        bUpButtonVisible = true;
                        bDownButtonVisible = true;

                        if (iFirstShown == 0)
                        {
                            bUpButtonVisible = false;
                        }
                        if (iLastShown == iNumberOfItems)
                        {
                            bDownButtonVisible= false;
                        }


                    }

                    //Tegne på knappene
                    if (bUpButtonVisible)
                    {
                        // The ButtonBrush square is filled first, and the arrow is drawn over it
                        // with its top-left pixel colour made transparent, so the arrow sits on
                        // the square.
                        ImageAttributes imageattr2 = new ImageAttributes();
                        imageattr2.SetColorKey(UpButtonImage.GetPixel(0, 0), UpButtonImage.GetPixel(0, 0));

                        DrawingGraphics.FillRectangle(ButtonBrush, new Rectangle(pUpButtonRectangle.X, pUpButtonRectangle.Y, pUpButtonRectangle.Width, pUpButtonRectangle.Height));//SW
                        
                        DrawingGraphics.DrawImage(UpButtonImage,
                            pUpButtonRectangle,
                            0,
                            0,
                            UpButtonImage.Width,
                            UpButtonImage.Height,
                            GraphicsUnit.Pixel,
                            imageattr2);//SW

                    }
                    if (bDownButtonVisible)
                    {
                        ImageAttributes imageattr3 = new ImageAttributes();
                        imageattr3.SetColorKey(DownButtonImage.GetPixel(0, 0), DownButtonImage.GetPixel(0, 0));

                        DrawingGraphics.FillRectangle(ButtonBrush, new Rectangle(pDownButtonRectangle.X, pDownButtonRectangle.Y, pDownButtonRectangle.Width, pDownButtonRectangle.Height));//SW
                        
                        DrawingGraphics.DrawImage(DownButtonImage,
                            pDownButtonRectangle,
                            0,
                            0,
                            DownButtonImage.Width,
                            DownButtonImage.Height,
                            GraphicsUnit.Pixel,
                            imageattr3);//SW
                    }
                }
            }
            //scrollbar
            if (bBiggerThanList)
            {
                // The bar is a vertical line with short ticks at top and bottom; the thumb marks
                // the current page within the same page slices the MouseUp handler uses.
                DrawingGraphics.DrawLine(ScrollbarPen,
                    ScrollBarRectangle.X, ScrollBarRectangle.Y,
                    ScrollBarRectangle.X, ScrollBarRectangle.Y + ScrollBarRectangle.Height);
                //Å finne scrollbars størrelse
                //Hvor stor andel av den andel som kan vises og alle items 
                
                
                int iNumberOfListObjects = (int)Math.Ceiling(Math.Round((((double)iNumberOfItems / (double)iNumberVisible)), 3));

                //Size
                int iScrollBarHeight = (int)Math.Round((double)ScrollBarRectangle.Height / (double)iNumberOfListObjects);

                //Top
                DrawingGraphics.DrawLine(ScrollbarPen,
                    ScrollBarRectangle.X - ScrollBarRectangle.Width, ScrollBarRectangle.Y,
                    ScrollBarRectangle.X + ScrollBarRectangle.Width, ScrollBarRectangle.Y);

                //Bunn
                DrawingGraphics.DrawLine(ScrollbarPen,
                    ScrollBarRectangle.X - ScrollBarRectangle.Width, ScrollBarRectangle.Y + ScrollBarRectangle.Height,
                    ScrollBarRectangle.X + ScrollBarRectangle.Width, ScrollBarRectangle.Y + ScrollBarRectangle.Height);

                // Finds the page whose range [iNumberVisible·a, iNumberVisible·a + iNumberVisible]
                // contains the window and fills its slice. Example: 13 items, 5 per page, window
                // 10–13: a = 0 and a = 1 fail the end test and a = 2 passes, so a 30-high thumb is
                // drawn 60 below the bar top.
                for (int a = 0; a < this.iNumberOfItems; a++)
                {
                    if (this.iFirstShown >= iNumberVisible * a && iLastShown <= iNumberVisible * (a) + iNumberVisible)
                    {
                        DrawingGraphics.FillRectangle(ButtonBrush, 
                            ScrollBarRectangle.X - ScrollBarRectangle.Width, 
                            ScrollBarRectangle.Y + iScrollBarHeight * a,
                            ScrollBarRectangle.Width * 2, 
                            iScrollBarHeight);
                        // Only one thumb is drawn; if no page matches, no thumb appears.
                        break;
                    }
                }
            }

            // The same bitmap object is assigned on every call; Refresh repaints the picture box
            // at once instead of waiting for the next paint.
            BackGroundPictureBox.Image = ConstantBitmap;
            BackGroundPictureBox.Refresh();
        }

        #region Props
        //Used by the menu-structure
        internal string SelectedItemName
        {
            get
            {
                // Returns the stored text, not the display form. With no selection (-3) the index
                // is out of range and the array access throws.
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

        //Yes, used by MenuFormShower
        internal int SelectedIndex
        {
            get
            {
                return iSelectedIndex;
            }
            // Out-of-range values, -3 included, are ignored without raising the event. A valid
            // value raises SelectedIndexChanged even when it is unchanged, so assigning the same
            // index still redraws through the class's own handler.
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
        #endregion

        /// <summary>
        ///Triggers when SelectedIndex values change
        /// </summary>
        internal event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Raises SelectedIndexChanged with the given arguments, reaching the class's own paging
        /// handler as well as outside subscribers.
        /// </summary>
        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        //Legger til
        internal void AddItem(string sText)
        {
            // Appends one item. The count is raised first because the fade array growth, the new
            // array size and the overflow test below all use the new count.
            iNumberOfItems++;

            //Et triks dekker å legge til items i listene for å holde styr på nedtonet item
            int iii;
            // Appends null (not faded) entries to saFadedItems until it covers the new count;
            // normally one is added, since the arrays grow together.
            for (iii = 0; iii < iNumberOfItems; iii++)
            {
                if (saFadedItems.Length < iNumberOfItems)
                {
                    saFadedItems = AddToStringArray(saFadedItems, (string)null);
                }
            }

            // The items are copied into a new array one slot longer, and the new text goes in the
            // last slot.
            string[] sTemporaryArray = new string[iNumberOfItems];

            if (ItemArray.Length != 0)
            {
                for (int i = 0; i < ItemArray.Length; i++)
                {
                    sTemporaryArray[i] = ItemArray[i];
                }
            }

            sTemporaryArray[iNumberOfItems - 1] = sText;

            ItemArray = sTemporaryArray;

            // The first time the rows stop fitting, the list switches to scrolling with pages of n
            // − 1 rows, the count that last fitted, and shows the first page. Example: height 315,
            // row 30, gap 5: the tenth item needs 345, so pages hold 9 rows.
            if (this.iHeight < ((NumberOfItems * iTextHeight) + ((NumberOfItems - 1) * iDistanceBetweenItems)) && !bBiggerThanList)
            {

                bBiggerThanList = true;
                this.iNumberVisible = iNumberOfItems - 1;
                iSecondToLast = iNumberOfItems - 2;
                this.iFirstShown = 0;
                iLastShown = iNumberOfItems - 1;
            }

            // While the list still fits, one page holds every item; once scrolling has started,
            // later additions keep the page size.
            if (!bBiggerThanList)
            {
                iNumberVisible = iNumberOfItems;
            }
        }

        internal void RemoveItemSelected()
        {
            // Removes the selected entry from the fade array, the stored objects and the items in
            // step, so the indexes stay aligned.
            saFadedItems = UsefulArrayMethods.RemoveItem(saFadedItems, SelectedIndex);
            // itemsAdded holds objects only for items added through the typed overloads, so the
            // index is checked before removing; it lines up with the rows only when every row came
            // in that way.
            if (SelectedIndex < itemsAdded.Count)
            {
                itemsAdded.RemoveAt(SelectedIndex);
            }
            ItemArray = UsefulArrayMethods.RemoveItem(ItemArray, SelectedIndex);
            iNumberOfItems = ItemArray.Length;


            // With items left, the selection moves to row 0 and the setter's event moves to the
            // first page and redraws. An empty list is redrawn directly, because the setter
            // ignores every index when there are no items.
            if (ItemArray.Length > 0)
            {
                SelectedIndex = 0;
            }
            else
            {
                DrawListBox();
            }
        }

        //Dette tegner NEDTONET, SELVPLUKTET også skip/jump/marker enkelte felter
        internal void TagItemAsFaded(int iIndex)
        {
            // Marks an existing row as faded; only null versus non-null matters. An index outside
            // the current items throws inside the try and is swallowed, so tags must be set after
            // the items are added, and AddItems clears them by making a new array. No redraw
            // happens here.
            try
            {
                //LYS GRÅ
                saFadedItems[iIndex] = "Faded";
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Returns a new array one longer with sNewItem at the end, leaving the input array
        /// unchanged.
        /// </summary>
        private string[] AddToStringArray(string[] sOldArray, string sNewItem)
        {
            ArrayList myArrayList = new ArrayList(sOldArray);
            myArrayList.Add(sNewItem);
            return (string[])myArrayList.ToArray(typeof(string));
        }

        /// <summary>
        /// True when the row has a fade mark; an index outside the array gives false rather than
        /// throwing.
        /// </summary>
        internal bool IsItemFaded(int iIndex)
        {
            try
            {
                if (saFadedItems[iIndex] == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        #region ChosenItem
        /// <summary>
        /// Get og set chosen
        /// </summary>
        internal int ChosenItem
        {
            get
            {
                return iChosenItem;
            }
            // A valid index sets bChosen, rebuilds the marker as the orange ball scaled to
            // ChosenBitmapSize with ColorDP.ZalriViaGreen as the transparent key, and raises
            // SelectedIndexChanged. The redraw follows only when a row is selected, since the
            // handler skips -3. In the warning variant this replaces the warning icon.
            set
            {
                //Rør verdien må være større enn eller lik 0, og mindre enn antallet items
                if (value < iNumberOfItems && value >= 0)
                {
                    this.bChosen = true;//Holder styr på at den merkede felten fortsatt skal være merket

                    imageattr = new ImageAttributes();
                    imageattr.SetColorKey(ColorDP.ZalriViaGreen, ColorDP.ZalriViaGreen);

                    //Tegnebilde fot grafikken
                    ChosenBitmap = new Bitmap(ChosenBitmapSize.Width, ChosenBitmapSize.Height);
                    Graphics GFX = Graphics.FromImage(ChosenBitmap);

                    GFX.DrawImage(PNGImageNamed.Plain_Orange_BallWBackGround_48x48(),
                        new Rectangle(0, 0, ChosenBitmapSize.Width, ChosenBitmapSize.Height),
                        new Rectangle(0, 0, PNGImageNamed.Plain_Orange_BallWBackGround_48x48().Width, PNGImageNamed.Plain_Orange_BallWBackGround_48x48().Height),
                        GraphicsUnit.Pixel);

                    iChosenItem = value;

                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
                else //Ikke ved over items
                {
                    // Any out-of-range value, such as -1, clears the marker without changing
                    // iChosenItem and still raises the event, so a list with a selection redraws
                    // without the marker.
                    this.bChosen = false;
                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the stored text at that index with no bounds check of its own, so out-of-range
        /// indexes throw.
        /// </summary>
        internal string ItemName(int iItemNumber)
        {
            return ItemArray[iItemNumber];
        }

        /// <summary>
        /// Releases the frame, marker, arrow images, brushes and pen and detaches both handlers. It
        /// also disposes the form's picture box passed to the constructor, so that box cannot be
        /// used afterwards. The form's background bitmap and the fonts are left alone.
        /// </summary>
        internal void Dispose()
        {
            if (BackGroundPictureBox != null) { BackGroundPictureBox.Dispose(); }
            if (DrawingGraphics != null) { DrawingGraphics.Dispose(); }
            if (ConstantBitmap != null) { ConstantBitmap.Dispose(); }
            if (ChosenBitmap != null) {	ChosenBitmap.Dispose(); }
            if (UpButtonImage != null) { UpButtonImage.Dispose(); }
            if (SelectedAreaBrush != null) { SelectedAreaBrush.Dispose(); }
            if (DownButtonImage != null) { DownButtonImage.Dispose(); }
            if (LineBrush != null) { LineBrush.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (SelectedTextBrush != null) { SelectedTextBrush.Dispose(); }
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method; removing a handler that is no longer attached does nothing.
            if (BackGroundPictureBox != null)
                BackGroundPictureBox.MouseUp -= new MouseEventHandler(BackGroundPictureBox_MouseUp);
            if (this != null)
                this.SelectedIndexChanged -= new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);
            if (BackGroundPictureBox != null)
                BackGroundPictureBox.MouseUp -= new MouseEventHandler(BackGroundPictureBox_MouseUp);
            if (this != null)
                this.SelectedIndexChanged -= new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);
            if (BackGroundPictureBox != null)
                BackGroundPictureBox.MouseUp -= new MouseEventHandler(BackGroundPictureBox_MouseUp);
            if (this != null)
                this.SelectedIndexChanged -= new EventHandler(ListBoxWithScrollbar_SelectedIndexChanged);
            if (ScrollbarPen != null) { ScrollbarPen.Dispose(); }
            if (ButtonBrush != null) { ButtonBrush.Dispose(); }
            if (DownButtonImage != null) { DownButtonImage.Dispose(); }
            if (UpButtonImage != null) { UpButtonImage.Dispose(); }
            
            if (BackGroundPictureBox != null)
                BackGroundPictureBox.Dispose();
            if (DrawingGraphics != null)
                DrawingGraphics.Dispose();
            if (ConstantBitmap != null)
                ConstantBitmap.Dispose();
            if (ChosenBitmap != null)
                ChosenBitmap.Dispose();
            
            if (SelectedAreaBrush != null) { SelectedAreaBrush.Dispose(); }
            
            if (LineBrush != null) { LineBrush.Dispose(); }
            
            if (TextBrush != null) { TextBrush.Dispose(); }
            if (SelectedTextBrush != null) { SelectedTextBrush.Dispose(); }

            //Nedtonede felt, skal ikke kunne velges med mer enn tastaturet
            if (FadedTextBrush != null) { FadedTextBrush.Dispose(); }
            if (FadedSelectedAreaBrush != null) { FadedSelectedAreaBrush.Dispose(); }
            if (FadedSelectedTextBrush != null) { FadedSelectedTextBrush.Dispose(); }
        }

        //2012-03-30: ADD items, with arrays of names
        internal void AddItems(string[] namesToAdd)
        {
            // Replaces the whole list with a copy of the names. saFadedItems becomes a fresh
            // all-null array, so earlier fade tags are lost, while itemsAdded keeps its objects.
            this.iNumberOfItems = namesToAdd.Length;
            ItemArray = new string[namesToAdd.Length];

                saFadedItems = new string[namesToAdd.Length];

            for (int i = 0; i < namesToAdd.Length; i++)
            {
                ItemArray[i] = namesToAdd[i];
            }

            // When the new list is too tall and the list was not already scrolling, the page size
            // becomes the largest row count that fits: i rows need i·iTextHeight + (i −
            // 1)·iDistanceBetweenItems, and the first i that overflows gives pages of i − 1.
            // Example: height 315, row 30, gap 5: 9 rows need 310 and 10 need 345, so pages hold
            // 9.
            if (iHeight < ((NumberOfItems * iTextHeight) + ((NumberOfItems - 1) * iDistanceBetweenItems)) && !bBiggerThanList)
            {
                bBiggerThanList = true;

                // At i = 0 the need is negative and never overflows. The loop runs up to i =
                // NumberOfItems, which the test above shows overflows, so a match is always found.
                for (int i = 0; i <= this.iNumberOfItems; i++)
                {
                    if (iHeight < i * iTextHeight + (i - 1) * iDistanceBetweenItems)
                    {
                        this.iNumberVisible = i - 1;
                        iSecondToLast = i - 2;
                        this.iFirstShown = 0;
                        iLastShown = i - 1;
                        break;
                    }
                }
            }
            // Any scrolling list, whether it just switched or was already scrolling, restarts at
            // the first page. An already scrolling list keeps its earlier page size, and
            // DrawListBox clears the scrolling flag if the new rows fit.
            if (bBiggerThanList)
            {
                this.iFirstShown = 0;
                iLastShown = Math.Min(iNumberVisible, iNumberOfItems);
                iSecondToLast = iLastShown - 1;
            }

            // A list that fits shows all its items on one page.
            if (!bBiggerThanList)
            {
                iNumberVisible = iNumberOfItems;
            }
        }
        //2012-12-20: ADD items, with arrays of FileInfoClass
        internal void AddItems(FileInfoClass[] fileInfo)
        {
            // Each label is the LocalDateTime of the entry's TimeUpLoaded in ToString's default
            // format, which follows the current culture; the FileInfoClass objects are not kept in
            // itemsAdded.
            string[] names = new string[fileInfo.Length];

            for (int i = 0; i < names.Length; i++)
            {
                names[i] = fileInfo[i].TimeUpLoaded.LocalDateTime.ToString();
            }

            // Goes through the string overload, so these labels replace any current rows.
            AddItems(names);
        }

        /// <summary>
        /// Objects behind the items added through the typed AddItem overloads, in the order added;
        /// index k matches row k only when every row was added that way.
        /// </summary>
        private List<object> itemsAdded = new List<object>();
        internal List<object> ItemsAdded
        {
            get { return this.itemsAdded; }
        }

        //24.02.2013
        internal void AddItem(UmtsSimLocation simLoc)
        {
            // The object is stored before its label is added, so itemsAdded and the rows stay in
            // step; the label text comes from the menu form's GetString.
            itemsAdded.Add(simLoc);
            AddItem(this.mainMenuForm.gmc.getStringsMethods.GetString(simLoc));
        }

        internal void AddItem(MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing directionsFacing)
        {
            // Same pattern as the other typed overload: store the object, then add its GetString
            // label as a row.
            itemsAdded.Add(directionsFacing);
            AddItem(this.mainMenuForm.gmc.getStringsMethods.GetString(directionsFacing));
        }
        //2013-08-01 Add all items of directions
        internal void AddItems(MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing[] directions)
        {
            // Adds the directions one at a time through AddItem, so they are appended to any
            // existing rows, and scrolling uses AddItem's page rule rather than the search in
            // AddItems.
            for (int i = 0; i < directions.Length; i++)
            {
                AddItem(directions[i]);
            }
        }

    }
}
