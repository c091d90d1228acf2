/*
 * Draws a two-column list on the form's shared picture box and turns mouse clicks there into
 * yes/no choices and page changes; each text row has one radio marker for true and one for false.
 * The constructor scales the fixed coordinates to the screen, builds the radio bitmaps and hooks
 * MouseUp on the picture box. Callers add rows with AddItem and then call DrawListBox, which
 * paints the whole view into one screen-sized off-screen bitmap and gives it to the picture box.
 * AddItem switches to paged mode when the rows no longer fit the list height. The click handler
 * then moves the window of shown rows (iFirstShown, iLastShown, iNumberVisible) and redraws.
 * Dispose releases the drawing objects and unhooks the handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using ZalriVia;
using System.Windows;
using ZalriVia.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.GraphicClasses
{
    class YesNoTabelClass
    {

        /// <summary>
        /// Set by DrawListBox in paged mode: the up arrow is hidden on the first page and the down
        /// arrow on the last page.
        /// </summary>
        private bool bUpButtonVisible;
        private bool bDownButtonVisible;

        /// <summary>
        /// Pen for the scrollbar's vertical line and its top and bottom caps. It is 5 pixels wide.
        /// </summary>
        private Pen ScrollbarPen = new Pen(ColorDP.ZalriViaWhite, 5);
        /// <summary>
        /// Replaced in the constructor by a screen-scaled rectangle. X is the line's position, and
        /// the caps and the click zone reach Width to each side of it.
        /// </summary>
        private Rectangle ScrollBarRectangle = new Rectangle(575, 180, 29, 90);
        /// <summary>
        /// Fills the area behind each arrow image and the scrollbar thumb.
        /// </summary>
        private SolidBrush ButtonBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        /// <summary>
        /// Replaced in the constructor by screen-scaled versions. Clicks count only strictly inside
        /// these rectangles.
        /// </summary>
        private Rectangle pUpButtonRectangle = new Rectangle(540, 100, 70, 70);
        private Rectangle pDownButtonRectangle = new Rectangle(540, 280, 70, 70);
        /// <summary>
        /// Arrow images for paging. The image's top-left pixel is used as its transparent colour
        /// when drawn.
        /// </summary>
        private Bitmap DownButtonImage = CalriLio.PNGImageNamed.navigate_down_128x128();
        private Bitmap UpButtonImage = CalriLio.PNGImageNamed.navigate_up_128x128();

        private Color colSelectedForeColor;
        private Color colForeColor;

        /// <summary>
        /// Parallel arrays: index i holds a row's text and its current choice (true = first column,
        /// false = second). AddItem keeps both the same length as iNumberOfItems.
        /// </summary>
        private string[] ItemArray;
        private bool[] ItemBoolArray;

        /// <summary>
        /// True once the rows need more height than iHeight. The up/down arrows, the scrollbar and
        /// the paged click handling are active only in this state.
        /// </summary>
        private bool bBiggerThanList;

        /// <summary>
        /// Off-screen canvas the size of the screen resolution, reused on every redraw and shown
        /// through BackGroundPictureBox.
        /// </summary>
        private Graphics DrawingGraphics;
        private Bitmap ConstantBitmap;
        private Bitmap RadioButtonChosenBitmap;
        private Bitmap RadioButtonBackGroundBitmap;
        private Size RadioButtonChosenBitmapSize;
        private Size RadioButtonBackGroundBitmapSize;

        private int iWidth;
        private int iHeight;

        /// <summary>
        /// Vertical gap between rows; one row plus its gap takes iTextHeight +
        /// iDistanceBetweenItems pixels.
        /// </summary>
        private int iDistanceBetweenItems;
        /// <summary>
        /// Horizontal shift added to every drawn radio ring and marker, but not to the hit-test
        /// columns or heading positions.
        /// </summary>
        private int iDistanceFromChosenItemToBePushable;

        /// <summary>
        /// Left X of the ring backgrounds for the true and false columns; the dot X values below
        /// are these plus the centring offset.
        /// </summary>
        private int iRadioButtonDistanceFromSideTrue;
        private int iRadioButtonDistanceFromSideFalse;
        private int iTextDistanceFromSide;
        /// <summary>
        /// Click boundaries: X between the true value and the false value selects true; X from the
        /// false value to the list's right edge selects false.
        /// </summary>
        private int iChosenDistanceFromSideTrue;
        private int iChosenDistanceFromSideFalse;
        /// <summary>
        /// Height of one row, measured from TextFont in the constructor.
        /// </summary>
        private int iTextHeight;

        /// <summary>
        /// Extra vertical offset for the chosen dot; the constructor sets it to 0.
        /// </summary>
        private int iChosenDistanceFromMiddleVer;

        /// <summary>
        /// Page window: iFirstShown is the first row drawn and iLastShown is one past the last.
        /// Both are clamped to iNumberOfItems. iNumberVisible is the page size.
        /// </summary>
        private int iNumberVisible;
        private int iSecondToLast;
        private int iLastShown;
        private int iFirstShown;
        private int iNumberOfItems;

        private Font TextFont;
        private Brush TextBrush;
        private ImageAttributes imageAtt;

        /// <summary>
        /// Top-left corner of the row area; iWidth and iHeight give the clickable and fitting size.
        /// </summary>
        private Point pLocation;

        /// <summary>
        /// Three heading strings drawn above the list: one at the left and one above each radio
        /// column.
        /// </summary>
        private string sFirstCompass;
        private string sSecondCompass;
        private string sThirdCompass;
        private Font CompassFont;
        
        private Point pFirstCompassStartPoint;
        private Point pSecondCompassStartPoint;
        private Point pThirdCompassStartPoint;
        private Rectangle FrameRectangle;

        
        private Bitmap BackGroundBitmap;

        /// <summary>
        /// Graphics objects used to render the scaled radio bitmaps; released in Dispose.
        /// </summary>
        private Graphics beb;
        private Graphics bebe;

        /// <summary>
        /// Supplies the screen resolution for the canvas and the helper that draws the green frame.
        /// </summary>
        private MainMenuForm mainMenuForm;
        /// <summary>
        /// Picture box shared with the ZalriViaForm; this class sets its Image and listens to its
        /// MouseUp.
        /// </summary>
        private PictureBox BackGroundPictureBox;
        

        /// <summary>
        /// Order matters: iTextHeight is measured last, after TextFont and DrawingGraphics exist,
        /// and AddItem depends on it to decide when to switch to paged mode.
        /// </summary>
        internal YesNoTabelClass(ZalriViaForm zalriViaFormIncoming, string sFirstCompassIncoming, string sSecondCompassIncoming, string sThirdCompassIncoming, MainMenuForm mainMenuFormIncoming)
        {

            mainMenuForm = mainMenuFormIncoming;
            // Arrow and scrollbar rectangles are given in base layout coordinates and converted to
            // the current screen size.
            pUpButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            pDownButtonRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70), SizeAndLocationClass.AdjustMentType.Location);
            ScrollBarRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(570, 180, 29, 90), SizeAndLocationClass.AdjustMentType.Location);

            //Write coordinates for valid settings and points

            //Text strings for the three compasses Valid Settings

            sFirstCompass = sFirstCompassIncoming;
            sSecondCompass = sSecondCompassIncoming;
            sThirdCompass = sThirdCompassIncoming;

            //Font for the three compasses Valid Settings

            CompassFont = FontClass.Font_Regular_24f;

            //StartPoint  for the first compass Valid Settings

            pFirstCompassStartPoint = SizeAndLocationClass.AdjustToScreenSize(new Point(30, 55), false);

            //Starting point for rectangle frame valid settings

            FrameRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 53, 520, 322),SizeAndLocationClass.AdjustMentType.Width);

            //Distance between items valid settings
            iDistanceBetweenItems = SizeAndLocationClass.AdjustToScreenSize(10);

            //Width and height, starting point
            iWidth = SizeAndLocationClass.AdjustToScreenSize(480, true);
            iHeight = SizeAndLocationClass.AdjustToScreenSize(240);
            pLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 100));

            //X-koordinat text startpunkt valid settings

            iTextDistanceFromSide = SizeAndLocationClass.AdjustToScreenSize(25);

            //Vertical distance between chosen bitmap and background bitmap

            iChosenDistanceFromMiddleVer = 0;

            //Transparansfilter

            imageAtt = new ImageAttributes();
            // Pixels of exactly this one colour are drawn transparent when the radio marker is
            // painted with imageAtt.
            imageAtt.SetColorKey(Color.FromArgb(100, 151, 38), Color.FromArgb(100, 151, 38));

            //Background and radiobutton for chosen valid settings

            RadioButtonChosenBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(25, 25));
            RadioButtonBackGroundBitmapSize = SizeAndLocationClass.AdjustToScreenSize(new Size(35, 35));

            iRadioButtonDistanceFromSideTrue = SizeAndLocationClass.AdjustToScreenSize(280, true);
            iRadioButtonDistanceFromSideFalse = SizeAndLocationClass.AdjustToScreenSize(390, true);
            // Centres the smaller chosen dot inside its ring. With a 35 pixel ring and a 25 pixel
            // dot, (35 - 25) / 2 = 5, so the dot starts 5 pixels right of the ring. Math.Round
            // rounds halves to even, so a difference of 11 gives 6.
            iChosenDistanceFromSideTrue = (int)iRadioButtonDistanceFromSideTrue + (int)Math.Round((((double)RadioButtonBackGroundBitmapSize.Width - (double)RadioButtonChosenBitmapSize.Width) / 2));
            iChosenDistanceFromSideFalse = (int)iRadioButtonDistanceFromSideFalse + (int)Math.Round((((double)RadioButtonBackGroundBitmapSize.Width - (double)RadioButtonChosenBitmapSize.Width) / 2));
            
            // The list starts empty; AddItem grows it one row at a time.
            iNumberOfItems = 0;


            // The second and third headings start at the dot X of their columns, so each stands
            // over its radio column.
            pSecondCompassStartPoint = new Point(iChosenDistanceFromSideTrue, SizeAndLocationClass.AdjustToScreenSize(55));
            pThirdCompassStartPoint = new Point(iChosenDistanceFromSideFalse, SizeAndLocationClass.AdjustToScreenSize(55));

            //Colors to be used valid settings

            colSelectedForeColor = ColorDP.ZalriViaGreen;
            colForeColor = ColorDP.ZalriViaWhite;

            //TextBrush for second and third compass and items

            TextBrush = new SolidBrush(colForeColor);

            //Font valid settings

            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            //BackGround bitmap 

            BackGroundBitmap = zalriViaFormIncoming.Bitmap_ZalriViaForm;
            // The canvas is screen-sized so the whole form background can be drawn into it at (0,
            // 0).
            ConstantBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            DrawingGraphics = Graphics.FromImage(ConstantBitmap);

            //Drawing Graphics, pictureBox og itembool, itemarray

            BackGroundPictureBox = zalriViaFormIncoming.PictureBox_ZalriViaForm;
            // Empty arrays, so AddItem can copy from them and DrawListBox can read Length before
            // any row exists.
            ItemArray = new string[] { };
            ItemBoolArray = new bool[] { };

            //Bitmaps og graphics

            RadioButtonChosenBitmap = new Bitmap(RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height);
            beb = Graphics.FromImage(RadioButtonChosenBitmap);
            // Scales the full source ball image down to RadioButtonChosenBitmapSize once, so each
            // redraw copies a ready bitmap.
            beb.DrawImage(CalriLio.PNGImageNamed.Plain_Orange_BallWBackGround_48x48(), new Rectangle(0, 0, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), new Rectangle(0, 0, CalriLio.PNGImageNamed.Plain_Orange_BallWBackGround_48x48().Width, CalriLio.PNGImageNamed.Plain_Orange_BallWBackGround_48x48().Height), GraphicsUnit.Pixel);

            RadioButtonBackGroundBitmap = new Bitmap(RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height);
            bebe = Graphics.FromImage(RadioButtonBackGroundBitmap);
            // Copies a 60 by 60 source area of the ring image into the scaled ring bitmap.
            bebe.DrawImage(CalriLio.PNGImageNamed.RadioButtonBackGround_60x60(), new Rectangle(0, 0, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, 60, 60), GraphicsUnit.Pixel);

            //Events

            BackGroundPictureBox.MouseUp += new MouseEventHandler(BackGroundPictureBox_MouseUp);

            // Shift that moves the drawn markers right by half the free space between the two dot
            // columns. With dots at 285 and 395 and a 25 pixel dot: (395 - 285 - 25) / 2 = 42.5,
            // which rounds to even as 42.
            iDistanceFromChosenItemToBePushable = (int)Math.Round(((double)iChosenDistanceFromSideFalse - iChosenDistanceFromSideTrue - RadioButtonChosenBitmapSize.Width) / 2);

            // Row height is the measured height of a sample string in TextFont; it drives row
            // spacing, fitting and hit-testing.
            iTextHeight = (int)Math.Round(DrawingGraphics.MeasureString("Jalla", TextFont).Height);
            
        }

        /// <summary>
        /// Three checks in order. In paged mode, a click on an arrow or the scrollbar changes the
        /// page. Then a click inside the list area sets the choice of the row under it. Each change
        /// redraws at once.
        /// </summary>
        void BackGroundPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (bBiggerThanList)
            {
                // Up arrow: go back one page unless already on the first page. Then recompute the
                // end and clamp it to the row count.
                if (e.X > pUpButtonRectangle.X && e.X < pUpButtonRectangle.X + pUpButtonRectangle.Width && e.Y > pUpButtonRectangle.Y && e.Y < pUpButtonRectangle.Y + pUpButtonRectangle.Height)
                {
                    if (iFirstShown != 0)
                    {
                        iFirstShown = iFirstShown-iNumberVisible;
                        iLastShown = iFirstShown + iNumberVisible;
                        iSecondToLast = iLastShown-1;
                        if (iLastShown >= iNumberOfItems)
                        {
                            iLastShown = iNumberOfItems;
                            iSecondToLast = iLastShown-1;
                        }
                        DrawListBox();
                    }
                }
                else
                {
                    // The down arrow acts only while rows remain after the current page
                    // (iLastShown below iNumberOfItems).
                    if (e.X > pDownButtonRectangle.X && e.X < pDownButtonRectangle.X + pDownButtonRectangle.Width && e.Y > pDownButtonRectangle.Y && e.Y < pDownButtonRectangle.Y + pDownButtonRectangle.Height && iLastShown != iNumberOfItems)
                    {
                        iFirstShown = iFirstShown + iNumberVisible;
                        iLastShown = iFirstShown + iNumberVisible;
                        iSecondToLast = iLastShown - 1;
                        // Clamp for the last, partly filled page. With 10 rows and 4 per page, the
                        // third page starts at 8, and 12 is cut to 10.
                        if (iLastShown >= iNumberOfItems)
                        {
                            iLastShown = iNumberOfItems;
                            iSecondToLast = iLastShown - 1;
                        }
                        DrawListBox();


                    }
                }
                // The scrollbar zone spans the rectangle's height and X ± Width around the
                // vertical line, matching the caps drawn in DrawListBox.
                if (e.Y > ScrollBarRectangle.Y && e.Y < ScrollBarRectangle.Y + ScrollBarRectangle.Height)
                {
                    if(ScrollBarRectangle.X-ScrollBarRectangle.Width < e.X && ScrollBarRectangle.X + ScrollBarRectangle.Width > e.X)
                    {
                        // Number of pages, rounded to 3 decimals before the ceiling so
                        // floating-point noise cannot add a page. For example, 10 rows with 4
                        // visible gives 2.5 and so 3 pages. 8 rows with 4 visible gives exactly 2.
                        int iNumberOfScrolls = (int)Math.Ceiling(Math.Round((double)iNumberOfItems / (double)iNumberVisible, 3));
                        // The bar is split into equal segments, one per page. A height of 90 and 3
                        // pages gives 30 pixel segments.
                        int iHeightOfScrollButton = (int)Math.Round((double)ScrollBarRectangle.Height / (double)iNumberOfScrolls);

                        for (int a = 0; a < iNumberOfScrolls + 1; a++)
                        {
                            // Finds the segment under the click and jumps to that page. In the 30
                            // pixel example, a click 45 pixels below the top is in segment 1, so
                            // rows 4 to 7 are shown.
                            if (e.Y >= ScrollBarRectangle.Y + iHeightOfScrollButton * a && e.Y <= ScrollBarRectangle.Y + iHeightOfScrollButton*(a+1))
                            {
                                iFirstShown = a * iNumberVisible;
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
            }
            // Row hit test. It also runs outside paged mode, where iFirstShown is 0 and
            // iNumberVisible is the row count.
            if (e.X > pLocation.X && e.X < pLocation.X + iWidth && e.Y > pLocation.Y && e.Y < pLocation.Y + iHeight)
            {
                for(int a = iFirstShown; a<NumberOfItems && a<iFirstShown + iNumberVisible; a++)
                {
                    // Picks the first shown row whose bottom edge lies below the click. The gap
                    // above a row counts as part of that row. With a row height of 30, a gap of 10
                    // and a top of 100: row 0 ends at 130 and row 1 at 170, so a click at 135
                    // selects row 1.
                    if((a-iFirstShown+1) * iTextHeight + (a-iFirstShown) * iDistanceBetweenItems + pLocation.Y > e.Y)
                    {
                        // Left of the true column nothing changes, but the loop still stops at the
                        // row found.
                        if (e.X > iChosenDistanceFromSideTrue && e.X < iChosenDistanceFromSideFalse)
                        {
                            ItemBoolArray[a] = true;
                            DrawListBox();
                        }
                        else
                        {
                            if (e.X > iChosenDistanceFromSideFalse && e.X < iWidth+pLocation.X)
                            {
                                ItemBoolArray[a] = false;
                                DrawListBox();
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes drawing resources, clears the picture box image and detaches the tap handler.
        /// After this the object must not be drawn or used.
        /// </summary>
        internal void Dispose()
        {
            #region Disposes

            // The image is cleared before ConstantBitmap is disposed, so the picture box no longer
            // refers to a disposed bitmap.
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

            // Removal works with a fresh delegate because delegates to the same method on the same
            // instance compare equal.
            if (BackGroundPictureBox != null)
            {
                BackGroundPictureBox.MouseUp -= new MouseEventHandler(BackGroundPictureBox_MouseUp);
            }

            
            #endregion
            
            // Pen and brush for the scrollbar, thumb and arrow backgrounds.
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
            // Graphics objects over the radio bitmaps, created in the constructor.
            if (beb != null)
            {
                beb.Dispose();
            }
            if (bebe != null)
            {
                bebe.Dispose();
            }
        }

        internal int NumberOfItems
        {
            get { return iNumberOfItems; }
        }

        /// <summary>
        /// Grows both arrays by one, copying the old entries, so every add costs time in proportion
        /// to the current count. The view is not redrawn; call DrawListBox afterwards.
        /// </summary>
        internal void AddItem(string sText, bool bItemTrueOrFalse)
        {
            iNumberOfItems += 1;

            string[] ItemArrayTemp = new string[iNumberOfItems];
            bool[] ItemBoolArrayTemp = new bool[iNumberOfItems];

            if (ItemArray.Length != 0)
            {
                for (int a = 0; a < ItemArray.Length; a++)
                {
                    ItemArrayTemp[a] = ItemArray[a];
                    ItemBoolArrayTemp[a] = ItemBoolArray[a];
                }
            }

            ItemArrayTemp[iNumberOfItems-1] = sText;
            ItemBoolArrayTemp[iNumberOfItems-1] = bItemTrueOrFalse;
            
            ItemArray = ItemArrayTemp;
            ItemBoolArray = ItemBoolArrayTemp;
            
            // Switches to paged mode the first time the rows no longer fit. The new row is the one
            // that overflowed, so the page size becomes the count that still fitted. With a row
            // height of 30, a gap of 10 and a height of 240, n rows need 40n - 10 pixels: 6 rows
            // need 230 and fit, while 7 rows need 270, which gives pages of 6.
            if (iHeight < NumberOfItems * iTextHeight + (NumberOfItems -1) * iDistanceBetweenItems && bBiggerThanList == false)
            {
                bBiggerThanList = true;
                iNumberVisible = iNumberOfItems - 1;
                iSecondToLast = iNumberOfItems - 2;
                iFirstShown = 0;
                iLastShown = iNumberOfItems - 1;
            }

            // Until paging starts, every row is visible. After that, iNumberVisible stays at the
            // size set when paging began.
            if (bBiggerThanList == false)
            {
                iNumberVisible = iNumberOfItems;
            }
        }

        /// <summary>
        /// Repaints the whole view into ConstantBitmap and then pushes it to the picture box. With
        /// no rows, only the form background is drawn.
        /// </summary>
        internal void DrawListBox()
        {
            if (NumberOfItems == 0)
            {
                DrawingGraphics.Clear(Color.Blue);
                DrawingGraphics.DrawImage(BackGroundBitmap, 0, 0);
            }
            else
            {

                // Clear and then the full background image, so nothing from the previous frame
                // remains.
                DrawingGraphics.Clear(Color.Blue);

                DrawingGraphics.DrawImage(BackGroundBitmap, 0, 0);
                mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawingGraphics, FrameRectangle, true);
                DrawingGraphics.DrawString(sFirstCompass, CompassFont, TextBrush, pFirstCompassStartPoint.X, pFirstCompassStartPoint.Y);
                DrawingGraphics.DrawString(sSecondCompass, CompassFont, TextBrush, pSecondCompassStartPoint.X, pSecondCompassStartPoint.Y);
                DrawingGraphics.DrawString(sThirdCompass, CompassFont, TextBrush, pThirdCompassStartPoint.X, pThirdCompassStartPoint.Y);

                // If all rows fit, draws every row, leaves paged mode and draws no arrows.
                if (iHeight >= NumberOfItems * iTextHeight + (NumberOfItems - 1) * iDistanceBetweenItems)
                {
                    bBiggerThanList = false;
                    for (int a = 0; a < NumberOfItems; a++)
                    {
                        if (a == 0)
                        {
                            // The first row sits at the list top. Its ring and marker are centred
                            // on the row's mid-line: round(height / 2) - round(ring height / 2).
                            // With 30 and 35 that is 15 - 18 = -3, so the ring starts 3 pixels
                            // above the row.
                            DrawingGraphics.DrawString(ItemArray[a], TextFont, TextBrush, iTextDistanceFromSide, a * iTextHeight + pLocation.Y);

                            
                            DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideTrue + iDistanceFromChosenItemToBePushable, (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonBackGroundBitmap.Height / 2) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);
                            DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideFalse + iDistanceFromChosenItemToBePushable, (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonBackGroundBitmap.Height / 2) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);
                            
                            // The dot goes into the true or the false ring according to the stored
                            // choice. It is drawn through imageAtt so its key colour is
                            // transparent.
                            if (ItemBoolArray[a] == true)
                            {
                                DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideTrue + iDistanceFromChosenItemToBePushable, (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonChosenBitmap.Height / 2)+pLocation.Y+iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height),0,0,RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                            }
                            else
                            {
                                DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideFalse + iDistanceFromChosenItemToBePushable, (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonChosenBitmap.Height / 2)+pLocation.Y+iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height),0, 0,RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                            }
                        }
                        else
                        {
                            // Text rows are placed (a - iFirstShown) × (row height + gap) below
                            // the list top.
                            DrawingGraphics.DrawString(ItemArray[a], TextFont, TextBrush, iTextDistanceFromSide, (a - iFirstShown) * iTextHeight + iDistanceBetweenItems * (a - iFirstShown) + pLocation.Y);
                            
                            DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideTrue + iDistanceFromChosenItemToBePushable, a * iTextHeight + (a - iFirstShown) * iDistanceBetweenItems + (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonBackGroundBitmap.Height / 2) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);
                            DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideFalse + iDistanceFromChosenItemToBePushable, a * iTextHeight + (a - iFirstShown) * iDistanceBetweenItems + (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonBackGroundBitmap.Height / 2) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);
                            
                            if (ItemBoolArray[a] == true)
                            {
                                DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideTrue + iDistanceFromChosenItemToBePushable, a * iTextHeight + (a - iFirstShown) * iDistanceBetweenItems + (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonChosenBitmap.Height / 2) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height),0,0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                            }
                            else
                            {
                                DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideFalse + iDistanceFromChosenItemToBePushable, a * iTextHeight + (a - iFirstShown) * iDistanceBetweenItems + (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonChosenBitmap.Height / 2) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), 0, 0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                            }
                        }
                        
                    }
                }
                else
                {
                    // Paged mode draws only rows iFirstShown up to iLastShown - 1. Positions are
                    // relative to iFirstShown, so each page starts at the list top.
                    for (int b = iFirstShown; b < iLastShown; b++)
                    {
                        DrawingGraphics.DrawString(ItemArray[b], TextFont, TextBrush, iTextDistanceFromSide, (b - iFirstShown) * iTextHeight + iDistanceBetweenItems * (b-iFirstShown) + pLocation.Y);

                        DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideTrue + iDistanceFromChosenItemToBePushable, (b-iFirstShown) * iTextHeight + (b - iFirstShown) * iDistanceBetweenItems + (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonBackGroundBitmap.Height / 2) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);
                        DrawingGraphics.DrawImage(RadioButtonBackGroundBitmap, new Rectangle(iRadioButtonDistanceFromSideFalse + iDistanceFromChosenItemToBePushable, (b-iFirstShown) * iTextHeight + (b - iFirstShown) * iDistanceBetweenItems + (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonBackGroundBitmap.Height / 2) + pLocation.Y, RadioButtonBackGroundBitmapSize.Width, RadioButtonBackGroundBitmapSize.Height), new Rectangle(0, 0, RadioButtonBackGroundBitmap.Width, RadioButtonBackGroundBitmap.Height), GraphicsUnit.Pixel);
                        
                        if (ItemBoolArray[b] == true)
                        {
                            DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideTrue + iDistanceFromChosenItemToBePushable, (b-iFirstShown) * iTextHeight + (b - iFirstShown) * iDistanceBetweenItems + (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonChosenBitmap.Height / 2) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height),0,0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                        }
                        else
                        {
                            DrawingGraphics.DrawImage(RadioButtonChosenBitmap, new Rectangle(iChosenDistanceFromSideFalse + iDistanceFromChosenItemToBePushable, (b-iFirstShown) * iTextHeight + (b - iFirstShown) * iDistanceBetweenItems + (int)Math.Round((double)iTextHeight / 2) - (int)Math.Round((double)RadioButtonChosenBitmap.Height / 2) + pLocation.Y + iChosenDistanceFromMiddleVer, RadioButtonChosenBitmapSize.Width, RadioButtonChosenBitmapSize.Height), 0, 0, RadioButtonChosenBitmap.Width, RadioButtonChosenBitmap.Height, GraphicsUnit.Pixel, imageAtt);
                        }
                        
                    }
                    // Both arrows start visible. The up arrow is hidden on the first page and the
                    // down arrow when the page reaches the last row.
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
                            bDownButtonVisible = false;
                        }
                    }

                    if (bUpButtonVisible)
                    {
                        // The image's own top-left pixel is its transparent key. The white fill
                        // beneath it shows through the transparent parts and gives the button its
                        // background.
                        ImageAttributes imageAtt2 = new ImageAttributes();
                        imageAtt2.SetColorKey(UpButtonImage.GetPixel(0, 0), UpButtonImage.GetPixel(0, 0));
                        DrawingGraphics.FillRectangle(ButtonBrush, new Rectangle(pUpButtonRectangle.X, pUpButtonRectangle.Y, pUpButtonRectangle.Width, pUpButtonRectangle.Height));
                        DrawingGraphics.DrawImage(UpButtonImage, pUpButtonRectangle, 0, 0, UpButtonImage.Width, UpButtonImage.Height, GraphicsUnit.Pixel, imageAtt2);
                    }
                    if (bDownButtonVisible)
                    {
                        ImageAttributes imageAtt3 = new ImageAttributes();
                        imageAtt3.SetColorKey(DownButtonImage.GetPixel(0, 0), DownButtonImage.GetPixel(0, 0));
                        DrawingGraphics.FillRectangle(ButtonBrush, new Rectangle(pDownButtonRectangle.X, pDownButtonRectangle.Y, pDownButtonRectangle.Width, pDownButtonRectangle.Height));
                        DrawingGraphics.DrawImage(DownButtonImage, pDownButtonRectangle, 0, 0, DownButtonImage.Width, DownButtonImage.Height, GraphicsUnit.Pixel, imageAtt3);
                    }
                }                
            }
            // Scrollbar: a vertical line with caps at both ends, plus a filled thumb over the
            // current page's segment.
            if (bBiggerThanList)
            {
                //Draw scrollbar
                DrawingGraphics.DrawLine(ScrollbarPen, ScrollBarRectangle.X, ScrollBarRectangle.Y, ScrollBarRectangle.X, ScrollBarRectangle.Y + ScrollBarRectangle.Height);
                // Same page count and segment height as the click handler, so the drawn segments
                // line up with the click zones.
                int iTempNumber = (int)Math.Ceiling(Math.Round((double)iNumberOfItems / (double)iNumberVisible, 3));
                int iTempHeigth = (int)Math.Round((double)ScrollBarRectangle.Height / (double)iTempNumber);
                DrawingGraphics.DrawLine(ScrollbarPen, ScrollBarRectangle.X - ScrollBarRectangle.Width, ScrollBarRectangle.Y, ScrollBarRectangle.X + ScrollBarRectangle.Width, ScrollBarRectangle.Y);
                DrawingGraphics.DrawLine(ScrollbarPen, ScrollBarRectangle.X - ScrollBarRectangle.Width, ScrollBarRectangle.Y + ScrollBarRectangle.Height, ScrollBarRectangle.X + ScrollBarRectangle.Width, ScrollBarRectangle.Y + ScrollBarRectangle.Height);
                for (int a = 0; a < iNumberOfItems; a++)
                {
                    // Finds the page a whose range [iNumberVisible × a, iNumberVisible × a +
                    // iNumberVisible] holds the whole window. With 4 per page and rows 8 to 10
                    // shown, a = 2, the third segment. The thumb is inset 10 pixels from each side
                    // of the cap span.
                    if (iFirstShown >= iNumberVisible * a && iLastShown <= iNumberVisible * a + iNumberVisible)
                    {
                        DrawingGraphics.FillRectangle(ButtonBrush, ScrollBarRectangle.X - ScrollBarRectangle.Width + 10, ScrollBarRectangle.Y + iTempHeigth * a, 2 * ScrollBarRectangle.Width - 20, iTempHeigth);
                        break;
                    }
                }
            }
            // The picture box shows the same bitmap instance each time. Refresh forces an
            // immediate repaint, so new pixels drawn into it become visible.
            BackGroundPictureBox.Image = ConstantBitmap;
            BackGroundPictureBox.Refresh();
        }

        /// <summary>
        /// Reads the stored choice by index. Valid indexes are 0 to NumberOfItems - 1; others make
        /// the array access throw IndexOutOfRangeException.
        /// </summary>
        internal bool ReturnItemBool(int iItemNumberIncoming)
        {
            return ItemBoolArray[iItemNumberIncoming];
        }

        /// <summary>
        /// Sets every row to the same choice and redraws once after the loop.
        /// </summary>
        internal void SetAllItems(bool valueToSet)
        {
            for (int a = 0; a < ItemBoolArray.Length; a++)
            {
                ItemBoolArray[a] = valueToSet;
            }
            DrawListBox();
        }
    }
}
