/*
 * Draws a scrollable one-column list of text items onto an off-screen bitmap, lays it over a
 * form's background bitmap and shows it in that form's PictureBox, and turns mouse-ups on that
 * PictureBox into paging and selection. Items live in ItemArray alongside a parallel saFadedItems
 * array whose non-null entries are drawn gray, and itemsAdded keeps the objects that the typed
 * AddItem overloads turned into text. AddItem and AddItems decide how many rows fit a page
 * (iNumberVisible) and whether paging is needed, so they must run before DrawListBox; none of them
 * redraw. Setting SelectedIndex or ChosenItem raises SelectedIndexChanged, which the list handles
 * itself to page to the selection and redraw. Dispose releases the drawing objects and also the
 * form's PictureBox.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Presentation.Components;
using ZalriVia.Enums;
using ZalriVia.Common.Logging;
using ZalriVia.GnssPositioning;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using FileInfoClass = ClassDefinitions.FileInfoClass;

namespace TorlaLin.DrawingClasses.GraphicClasses
{
	public class OneColumnListBox
	{
		/// <summary>
		/// Pen for the scrollbar track and its caps; brush for the scrollbar thumb and for the
		/// square behind each paging button.
		/// </summary>
		private readonly Pen ScrollbarPen = new Pen(ColorDP.ZalriViaWhite, 5f);
		private readonly SolidBrush ButtonBrush = new SolidBrush(ColorDP.ZalriViaWhite);

		/// <summary>
		/// Every constructor replaces these field values with screen-adjusted rectangles, and both
		/// the hit tests in BackGroundPictureBox_MouseUp and the drawing in DrawListBox read the
		/// adjusted ones.
		/// </summary>
		private Rectangle pUpButtonRectangle = 
			new Rectangle(540, 100, 70, 70);
		private Rectangle pDownButtonRectangle = 
			new Rectangle(540, 280, 70, 70);

		private Rectangle ScrollBarRectangle = 
			new Rectangle(575, 180, 29, 90);
		/// <summary>
		/// Arrow images for the paging buttons. DrawListBox makes the colour of each image's
		/// top-left pixel transparent, so the white square behind the image shows through.
		/// </summary>
		private Bitmap DownButtonImage = ImageFileRetriever.navigate_down_128x128();
		private Bitmap UpButtonImage = ImageFileRetriever.navigate_up_128x128();

		/// <summary>
		/// Width of the tappable item area and of the selection highlight; each constructor
		/// rescales both.
		/// </summary>
		private int iWidth = 450;
		private int iSelectedAreaWidth = 450;

		/// <summary>
		/// -3 means nothing is selected. The SelectedIndex setter only accepts 0..NumberOfItems-1,
		/// so once an index is set the list cannot return to -3 through it; only RemoveAllItems
		/// returns it to -3. While it is -3, taps
		/// never select and DrawListBox uses the plain, unselectable layout.
		/// </summary>
		private int iSelectedIndex = -3;

		/// <summary>
		/// Holds one entry per item and is kept at least as long as ItemArray, because DrawListBox
		/// reads saFadedItems[ii] for every item it draws. A non-null entry means the item is drawn
		/// faded; the stored text itself is never read.
		/// </summary>
		private String[] saFadedItems = new String[0];
		/// <summary>
		/// Brushes for faded items: light gray text, and for a faded selected item a light gray
		/// highlight with ZalriViaGreen text in place of the normal highlight.
		/// </summary>
		private SolidBrush FadedTextBrush = new SolidBrush(Color.LightGray);

		private SolidBrush FadedSelectedAreaBrush =
			new SolidBrush(Color.LightGray);
		private SolidBrush FadedSelectedTextBrush =
			new SolidBrush(ColorDP.ZalriViaGreen);
		/// <summary>
		/// Area for sWarningMessage, which is drawn only when the list is empty and the heading
		/// constructor was used.
		/// </summary>
		private RectangleF WarningMessageRectangle;

		/// <summary>
		/// Set in DrawListBox's paging branch, where the up button is hidden on the first page and
		/// the down button on the last; they are read only in that branch.
		/// </summary>
		private bool bUpButtonVisible;
		private bool bDownButtonVisible;

		private Color colSelectedForeColor;
		private Color colForeColor;

		private String[] ItemArray;
		
		/// <summary>
		/// True when the items do not fit into iHeight; it turns on the paging buttons, the
		/// scrollbar and their taps. AddItem and AddItems compute a page size only while it is
		/// false, and only RemoveAllItems or DrawListBox (when all items fit) clear it.
		/// </summary>
		private bool bBiggerThanList;
		/// <summary>
		/// Whether the marker is drawn beside item iChosenItem; only the ChosenItem setter changes
		/// it.
		/// </summary>
		private bool bChosen;

		/// <summary>
		/// DrawingGraphics paints into ConstantBitmap for the whole life of the list, and
		/// ConstantBitmap is what DrawListBox hands to the PictureBox. ChosenBitmap is the small
		/// marker picture drawn beside chosen or warned items.
		/// </summary>
		private Graphics DrawingGraphics;
		private Bitmap ConstantBitmap;
		private Bitmap ChosenBitmap;
		private SolidBrush SelectedAreaBrush;

		/// <summary>
		/// Colour key that makes the marker's background transparent. It and ChosenBitmap are
		/// created only by the warning-sign constructor and the ChosenItem setter, which are also
		/// the only two ways DrawListBox ever draws a marker.
		/// </summary>
		ImageAttributes imageattr;

		/// <summary>
		/// Fills the green separator strips, each iDistanceBetweenItems tall, in the selectable
		/// layouts.
		/// </summary>
		private SolidBrush LineBrush;
		private Size ChosenBitmapSize;

		// Startvärden inställda manuellt //
		private int iHeight;
		/// <summary>
		/// Gap between rows. One row pitch is iTextHeight + iDistanceBetweenItems, and the
		/// separator strip fills this gap.
		/// </summary>
		private int iDistanceBetweenItems;
		/// <summary>
		/// Highlight box size and offsets: the box starts iSelectedAreaBeforeText to the left of
		/// the text and iSelectedAreaOverText above the row top.
		/// </summary>
		private int iSelectedAreaHeight;
		/// <summary>
		/// X positions of the item text and of the marker to its left.
		/// </summary>
		private int iTextDistanceFromSide;
		private int iChosenDistanceFromSide;
		private int iSelectedAreaBeforeText;
		private int iSelectedAreaOverText;
		/// <summary>
		/// Measured once in each constructor from the row font, so row positions follow the real
		/// rendered font height.
		/// </summary>
		private int iTextHeight;
		/// <summary>
		/// Rows per page. It stays 0 until AddItem or AddItems sets it, and while the list is paged
		/// it stays at the value chosen when the overflow was first detected.
		/// </summary>
		private int iNumberVisible;

		// Startvärden som inte behöver fastställas manuellt //
		private int iSecondToLast;
		/// <summary>
		/// iFirstShown up to (but not including) iLastShown is the current page. Paging moves
		/// iFirstShown in whole steps of iNumberVisible and clamps iLastShown to iNumberOfItems.
		/// </summary>
		private int iLastShown;
		private int iFirstShown;
		/// <summary>
		/// Item count, kept equal to ItemArray.Length by every method that changes the items.
		/// </summary>
		private int iNumberOfItems;
		/// <summary>
		/// Index of the marked item; it keeps its value when the marker is hidden.
		/// </summary>
		private int iChosenItem;

		/// <summary>
		/// Top-left corner of the item area. Row tops are measured down from its Y, while the text
		/// itself starts at iTextDistanceFromSide.
		/// </summary>
		private Point pLocation;

		private Font TextFont;
		
		private Brush TextBrush;
		private Brush SelectedTextBrush;

		/// <summary>
		/// Heading and empty-list message state. Only the heading constructor sets bHeading and
		/// HeadingFont, so a heading is drawn only for lists built that way.
		/// </summary>
		private String sHeading;
		private Font HeadingFont;
		private Point pHeadingStartPoint;
		private Bitmap BackGroundBitmap;
		private bool bHeading;
		private Rectangle FrameRectangle;
		private String sWarningMessage;
		/// <summary>
		/// When true, the marker bitmap is drawn beside every item, not only beside iChosenItem.
		/// </summary>
		bool bWarningsSign;
		
		private MainMenuForm mainMenuForm;
		private PictureBox BackGroundPictureBox;

		/// <summary>
		/// Plain list with no heading and no marker picture. Its item area is 315 units high
		/// starting at y 58 before screen adjustment, taller and higher than in the other two
		/// constructors.
		/// </summary>
		public OneColumnListBox(ZalriViaForm digFormIncoming,
			MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;
			ScrollBarRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(
				new Rectangle(570, 180, 29, 90), 
				SizeAndLocationClass.AdjustMentType.Location);
			iWidth = 
				SizeAndLocationClass.AdjustToScreenSize(450, true);
			iSelectedAreaWidth = 
				SizeAndLocationClass.AdjustToScreenSize(450, true);
			
			WarningMessageRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(
				new RectangleF(30,120,400,600));

			pUpButtonRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70),
				SizeAndLocationClass.AdjustMentType.Location);
			pDownButtonRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70),
				SizeAndLocationClass.AdjustMentType.Location);

			iSelectedAreaBeforeText = 
				SizeAndLocationClass.AdjustToScreenSize(5,false);
			iSelectedAreaOverText = 
				SizeAndLocationClass.AdjustToScreenSize(5,false);
			iSelectedAreaHeight = 
				SizeAndLocationClass.AdjustToScreenSize(40,false);
			iDistanceBetweenItems = 
				SizeAndLocationClass.AdjustToScreenSize(5,false);
			iHeight = 
				SizeAndLocationClass.AdjustToScreenSize(315,false);
			iTextDistanceFromSide = 
				SizeAndLocationClass.AdjustToScreenSize(45,false);
			iChosenDistanceFromSide = 
				SizeAndLocationClass.AdjustToScreenSize(15, false);

			pLocation = 
				SizeAndLocationClass.AdjustToScreenSize(new Point(10,58),false);
			FrameRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(
				new Rectangle(5,53,520,322),SizeAndLocationClass.AdjustMentType.Width);
			ChosenBitmapSize = 
				SizeAndLocationClass.AdjustToScreenSize(
				new Size(20,20),false);

			// iChosenItem starts at 0 but bChosen is false, so no marker appears until ChosenItem
			// is set.
			iChosenItem = 0;
			iNumberOfItems = 0;
			colSelectedForeColor = ColorDP.ZalriViaGreen;
			colForeColor = ColorDP.ZalriViaWhite;

			SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);
			TextBrush = new SolidBrush(colForeColor);
			SelectedTextBrush = new SolidBrush(colSelectedForeColor);
			LineBrush = new SolidBrush(Color.Green);

			TextFont = 
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

			// BackGroundBitmap refers to the form's own bitmap, which DrawListBox draws in as the
			// backdrop each time; ConstantBitmap is a separate canvas of the same size.
			BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;
			ConstantBitmap = new Bitmap(
				digFormIncoming.Bitmap_ZalriViaForm.Width,
				digFormIncoming.Bitmap_ZalriViaForm.Height);
			DrawingGraphics = Graphics.FromImage(ConstantBitmap);
			BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

			ItemArray = new String[0];
			// The list listens on the whole form PictureBox and hit-tests the coordinates itself,
			// so taps outside its areas do nothing.
			BackGroundPictureBox.MouseUp += BackGroundPictureBox_MouseUp;
			// The list subscribes to its own event, so any change to SelectedIndex or ChosenItem
			// pages to the selection and redraws.
			SelectedIndexChanged += ListBoxWithScrollbar_SelectedIndexChanged;
			// Only the height of the measured text is used, rounded to whole pixels.
			iTextHeight = 
				(int)Math.Round(DrawingGraphics.MeasureString("Jalla", 
				TextFont).Height);
		}

		/// <summary>
		/// List that draws the warning picture beside every item when bWarningSignsIncoming is
		/// true. Its item area is 230 units high starting at y 115 before screen adjustment.
		/// </summary>
		public OneColumnListBox(ZalriViaForm digFormIncoming, 
			bool bWarningSignsIncoming,
			MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;
			ScrollBarRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(
				new Rectangle(570, 180, 29, 90), 
				SizeAndLocationClass.AdjustMentType.Location);
			iWidth = 
				SizeAndLocationClass.AdjustToScreenSize(450, true);
			iSelectedAreaWidth = 
				SizeAndLocationClass.AdjustToScreenSize(450, true);

			WarningMessageRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(
				new RectangleF(30,120,400,600));

			pUpButtonRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70),
				SizeAndLocationClass.AdjustMentType.Location);
			pDownButtonRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70),
				SizeAndLocationClass.AdjustMentType.Location);

			bWarningsSign = bWarningSignsIncoming;

			iSelectedAreaBeforeText = 
				SizeAndLocationClass.AdjustToScreenSize(5,false);
			iSelectedAreaOverText = 
				SizeAndLocationClass.AdjustToScreenSize(5,false);
			iSelectedAreaHeight = 
				SizeAndLocationClass.AdjustToScreenSize(40,false);
			iDistanceBetweenItems = 
				SizeAndLocationClass.AdjustToScreenSize(5,false);
			iHeight = 
				SizeAndLocationClass.AdjustToScreenSize(230,false);
			iTextDistanceFromSide = 
				SizeAndLocationClass.AdjustToScreenSize(45,false);
			iChosenDistanceFromSide = 
				SizeAndLocationClass.AdjustToScreenSize(15, false);

			pLocation = 
				SizeAndLocationClass.AdjustToScreenSize(new Point(10,115),false);
			FrameRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(
				new Rectangle(5,100,520,275),SizeAndLocationClass.AdjustMentType.Width);
			ChosenBitmapSize = 
				SizeAndLocationClass.AdjustToScreenSize(
				new Size(20,20),false);

			iChosenItem = 0;
			iNumberOfItems = 0;
			colSelectedForeColor = ColorDP.ZalriViaGreen;
			colForeColor = ColorDP.ZalriViaWhite;

			SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);
			TextBrush = new SolidBrush(colForeColor);
			SelectedTextBrush = new SolidBrush(colSelectedForeColor);
			LineBrush = new SolidBrush(Color.Green);

			TextFont = 
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

			BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;
			ConstantBitmap = new Bitmap(
				digFormIncoming.Bitmap_ZalriViaForm.Width,
				digFormIncoming.Bitmap_ZalriViaForm.Height);
			DrawingGraphics = Graphics.FromImage(ConstantBitmap);
			BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

			ItemArray = new String[0];
			BackGroundPictureBox.MouseUp += BackGroundPictureBox_MouseUp;
			SelectedIndexChanged += ListBoxWithScrollbar_SelectedIndexChanged;
			iTextHeight = 
				(int)Math.Round(DrawingGraphics.MeasureString("Jalla", 
				TextFont).Height);

			imageattr = new ImageAttributes();
			// Pixels of exactly this colour in ChosenBitmap are drawn transparent.
			imageattr.SetColorKey(Color.FromArgb(93, 137, 198), 
				Color.FromArgb(93,137,198));



			// Scales the 128x128 source picture down into a bitmap of ChosenBitmapSize once, so
			// each later draw copies only the small bitmap.
			ChosenBitmap = 
				new Bitmap(ChosenBitmapSize.Width, ChosenBitmapSize.Height);
			Graphics.FromImage(ChosenBitmap).DrawImage(
				ImageFileRetriever.warning_128x128_wBackGroundBitmap(),
				new Rectangle(0,0,ChosenBitmapSize.Width,ChosenBitmapSize.Height),
				new Rectangle(0,0,128,128),GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Only replaces the heading text. The text is drawn only for lists built with the heading
		/// constructor, and only at the next DrawListBox.
		/// </summary>
		public void SetHeading(String heading)
		{
			sHeading = heading;
		}

		/// <summary>
		/// List with a heading drawn above the items and with sWarningMessage drawn in place of the
		/// items when the list is empty.
		/// </summary>
		public OneColumnListBox(
			ZalriViaForm digFormIncoming, 
			String sHeadingIncoming, 
			String sWarningMessageIncoming,
			MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;
			ScrollBarRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(
				new Rectangle(570, 180, 29, 90), 
				SizeAndLocationClass.AdjustMentType.Location);
			iWidth = 
				SizeAndLocationClass.AdjustToScreenSize(450, true);
			iSelectedAreaWidth = 
				SizeAndLocationClass.AdjustToScreenSize(450, true);

			WarningMessageRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(
				new RectangleF(30,120,400,600));

			pUpButtonRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 100, 70, 70),
				SizeAndLocationClass.AdjustMentType.Location);
			pDownButtonRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(new Rectangle(540, 280, 70, 70),
				SizeAndLocationClass.AdjustMentType.Location);

			sWarningMessage = sWarningMessageIncoming;

			sHeading = sHeadingIncoming;
			HeadingFont = 
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f);
			bHeading = true;
			pHeadingStartPoint= 
				SizeAndLocationClass.AdjustToScreenSize(new Point(20, 48), false);

			iSelectedAreaBeforeText = 
				SizeAndLocationClass.AdjustToScreenSize(5,false);
			iSelectedAreaOverText = 
				SizeAndLocationClass.AdjustToScreenSize(5,false);
			iSelectedAreaHeight = 
				SizeAndLocationClass.AdjustToScreenSize(40,false);
			iDistanceBetweenItems = 
				SizeAndLocationClass.AdjustToScreenSize(5,false);
			iHeight = 
				SizeAndLocationClass.AdjustToScreenSize(230,false);
			iTextDistanceFromSide = 
				SizeAndLocationClass.AdjustToScreenSize(45,false);
			iChosenDistanceFromSide = 
				SizeAndLocationClass.AdjustToScreenSize(15, false);

			// The item area starts at y 130, lower than in the second constructor, leaving room
			// for the heading at y 48.
			pLocation = 
				SizeAndLocationClass.AdjustToScreenSize(new Point(10,130),false);
			FrameRectangle = 
				SizeAndLocationClass.AdjustToScreenSize(
				new Rectangle(5,100,520,275),SizeAndLocationClass.AdjustMentType.Width);
			ChosenBitmapSize = 
				SizeAndLocationClass.AdjustToScreenSize(
				new Size(20,20),false);

			iChosenItem = 0;
			iNumberOfItems = 0;
			colSelectedForeColor = ColorDP.ZalriViaGreen;
			colForeColor = ColorDP.ZalriViaWhite;

			SelectedAreaBrush = new SolidBrush(ColorDP.ZalriViaWhite);
			TextBrush = new SolidBrush(colForeColor);
			SelectedTextBrush = new SolidBrush(colSelectedForeColor);
			LineBrush = new SolidBrush(Color.Green);

			TextFont = 
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

			BackGroundBitmap = digFormIncoming.Bitmap_ZalriViaForm;
			ConstantBitmap = new Bitmap(
				digFormIncoming.Bitmap_ZalriViaForm.Width,
				digFormIncoming.Bitmap_ZalriViaForm.Height);
			DrawingGraphics = Graphics.FromImage(ConstantBitmap);
			mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawingGraphics,
				SizeAndLocationClass.AdjustToScreenSize(new Rectangle(10,10,540,400),
				SizeAndLocationClass.AdjustMentType.Width),true);
			BackGroundPictureBox = digFormIncoming.PictureBox_ZalriViaForm;

			ItemArray = new String[0];
			BackGroundPictureBox.MouseUp += BackGroundPictureBox_MouseUp;
			SelectedIndexChanged += ListBoxWithScrollbar_SelectedIndexChanged;
			iTextHeight = 
				(int)Math.Round(DrawingGraphics.MeasureString("Jalla", 
				TextFont).Height);
		}

		/// <summary>
		/// Empties the items, fade flags and itemsAdded, and returns to the unselected, unpaged
		/// state without redrawing. Clearing bBiggerThanList matters because AddItem and AddItems
		/// compute a new page size only while it is false. iNumberVisible, iChosenItem and bChosen
		/// keep their values.
		/// </summary>
		public void RemoveAllItems()
		{
			ItemArray = new String[0];
			iNumberOfItems = 0;
			saFadedItems = new String[0];
			itemsAdded.Clear();
			iSelectedIndex = -3;
			bBiggerThanList = false;
			iFirstShown = 0;
			iLastShown = 0;
		}

		/// <summary>
		/// Moves the page so that SelectedIndex is on it, then redraws. If the selection is already
		/// visible the page stays where it is; otherwise candidate pages start at multiples of
		/// iNumberVisible and are tried from 0 upward. Example with iNumberVisible 5 and
		/// SelectedIndex 12: starts 0 and 5 miss and 10 holds it, giving iFirstShown 10 and
		/// iLastShown 15, which is clamped to 13 if there are 13 items.
		/// </summary>
		private void ListBoxWithScrollbar_SelectedIndexChanged(object sender, EventArgs e)
		{
			int ii = 0;
			// While nothing is selected the handler does nothing, not even a redraw; this includes
			// ChosenItem changes that raise this event.
			if (SelectedIndex != -3)
			{
				while (SelectedIndex < iFirstShown || 
					SelectedIndex >= (iFirstShown + iNumberVisible))
				{
					if (ii == 0)
					{
						iFirstShown = 0;
					}
					iFirstShown = ii * iNumberVisible;
					ii ++;
					// Stops the search on the first page once the candidate start lies past the
					// end of the list.
					if (iFirstShown > iNumberOfItems)
					{
						iFirstShown = 0;
						break;
					}
				}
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

		/// <summary>
		/// Handles every mouse-up on the form's PictureBox. In paged mode, taps on the up or down
		/// button move one page and taps on the scrollbar jump to the page for that slice. Taps
		/// inside the item area then select the row under the tap.
		/// </summary>
		private void BackGroundPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (bBiggerThanList)
			{
				// The hit tests use strict comparisons, so a tap exactly on a button's edge counts
				// as outside the button.
				if (e.X > pUpButtonRectangle.X && 
					e.X < (pUpButtonRectangle.X + pUpButtonRectangle.Width) &&
					e.Y > pUpButtonRectangle.Y && 	e.Y < (pUpButtonRectangle.Y + 
					pUpButtonRectangle.Height))
				{
					// Up does nothing on the first page. Pages move in whole steps of
					// iNumberVisible, so iFirstShown stays a multiple of it and stepping back
					// cannot go below 0.
					if (iFirstShown != 0)
					{
						iFirstShown = iFirstShown - iNumberVisible;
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
				else if (e.X > pDownButtonRectangle.X && 
					e.X < (pDownButtonRectangle.X + pDownButtonRectangle.Width) &&
					e.Y > pDownButtonRectangle.Y && 
					e.Y < (pDownButtonRectangle.Y + pDownButtonRectangle.Height) &&
					iLastShown != iNumberOfItems)
				{
					// Down works only while the page does not end at the last item. The new end is
					// clamped, so the last page can be short: 13 items in pages of 5 end with
					// items 10 to 12.
					iFirstShown = iFirstShown + iNumberVisible;
					iLastShown = iFirstShown +iNumberVisible;
					iSecondToLast = iLastShown - 1;
					if (iLastShown >= iNumberOfItems)
					{
						iLastShown = iNumberOfItems;
						iSecondToLast = iLastShown - 1;
					}
					DrawListBox();
				}
				// The scrollbar's tap area is centred on its line, from X − Width to X + Width.
				// This test is not an else branch of the button tests, so every tap is also
				// checked against the scrollbar.
				if (e.Y > ScrollBarRectangle.Y && 
					e.Y < (ScrollBarRectangle.Y + ScrollBarRectangle.Height)
					&& ScrollBarRectangle.X - ScrollBarRectangle.Width < e.X &&
					(ScrollBarRectangle.X + ScrollBarRectangle.Width) > e.X)
				{
					// Each slice is one page, so the slice count is ceil(items / iNumberVisible),
					// with the quotient rounded to three decimals first. With 13 items and 5 per
					// page, 2.6 gives 3 slices. An unscaled bar 90 high then has slices of 30, and
					// a tap 45 below its top falls in slice 1 and shows items 5 to 9.
					int iNumberOfBoxes = 
						(int)Math.Ceiling(
						Math.Round(iNumberOfItems/(double)iNumberVisible,3));
					int iSliceHeight = 
						(int)Math.Round(ScrollBarRectangle.Height/
						(double)iNumberOfBoxes);

					// Slice bounds are inclusive, so a tap exactly on a boundary picks the upper
					// slice, the first one tested.
					for (int qq = 0; qq < iNumberOfBoxes + 1; qq++)
					{
						if (e.Y >= ScrollBarRectangle.Y + iSliceHeight * qq && 
							e.Y <= ScrollBarRectangle.Y + iSliceHeight * (qq +1))
						{
							iFirstShown = qq * iNumberVisible;
							iLastShown = iFirstShown + iNumberVisible;
							iSecondToLast = iLastShown - 1;
							if (iLastShown>= iNumberOfItems)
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
			// The row hit test runs after any paging above, so it uses the page now shown.
			if (e.X > pLocation.X && e.X < (pLocation.X + iWidth) &&
				e.Y > pLocation.Y && e.Y < (pLocation.Y + iHeight))
			{
				for (int ii = iFirstShown; ii < NumberOfItems && ii < iFirstShown + iNumberVisible; ii++)
				{
					// Picks the first visible row whose bottom edge lies below the tap, so the gap
					// under a row belongs to the next row. With iTextHeight 30, a gap of 5 and
					// pLocation.Y 58, row bottoms are at 88 and 123, so a tap at Y 100 selects
					// iFirstShown + 1.
					if (((ii - iFirstShown + 1) * iTextHeight) + 
						((ii - iFirstShown) * iDistanceBetweenItems) +
						pLocation.Y > e.Y) 
					{
						if (SelectedIndex != -3)
						{
							// The setter raises SelectedIndexChanged, which redraws. A tap below
							// the last row of a short page selects nothing.
							SelectedIndex = ii;
							return;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Repaints the whole canvas from scratch: blue fill, the form's background bitmap, the
		/// green frame and the heading, then the items in one of three layouts (unselected,
		/// selectable and fitting, or paged), the paging buttons and the scrollbar. Finally the
		/// canvas goes to the PictureBox. Changes to items, fading or the heading become visible
		/// only through this method.
		/// </summary>
		public void DrawListBox()
		{
			// When everything fits, the page simply ends at the last item.
			if (iNumberOfItems <= iNumberVisible)
			{
				iLastShown = iNumberOfItems;
			}

			// With no items, only the frame and, for the heading constructor, the warning message
			// are drawn; the heading itself is not.
			if (NumberOfItems == 0)
			{
				DrawingGraphics.Clear(Color.Blue);
				DrawingGraphics.DrawImage(BackGroundBitmap,0,0);
				mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(
					DrawingGraphics,FrameRectangle,true);
				if (bHeading)
				{
					DrawingGraphics.DrawString(
						UsefulStringMethods.GetOnlyMachineNames(sWarningMessage),
						SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
						new SolidBrush(colForeColor),
						WarningMessageRectangle);
				}
			}
			else
			{
				DrawingGraphics.Clear(Color.Blue);
				DrawingGraphics.DrawImage(BackGroundBitmap,0,0);
				mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(
					DrawingGraphics,FrameRectangle,true);
				if (bHeading)
				{
					DrawingGraphics.DrawString(
						UsefulStringMethods.GetOnlyMachineNames(sHeading),
						HeadingFont,TextBrush,pHeadingStartPoint.X,pHeadingStartPoint.Y);
				}

				// The height of N rows is N row heights plus N − 1 gaps. If iTextHeight were 30
				// with a gap of 5 and iHeight 230, six items need 205 and fit, while seven need
				// 240 and go to the paged branch.
				if (iHeight >= (((NumberOfItems * iTextHeight) + 
					((NumberOfItems - 1) * iDistanceBetweenItems))))	//If the box has room for all items	
				{
					// Clearing the flag turns off the scrollbar drawn at the end of this method
					// and the paging taps.
					bBiggerThanList = false;
					if (SelectedIndex == -3)
					{
						// Row ii starts ii × (iTextHeight + iDistanceBetweenItems) below
						// pLocation.Y; the first-row branch writes the same position without the
						// zero terms.
						for (int ii = 0; ii < NumberOfItems; ii++)
						{
							if (ii == 0)
							{
								if (saFadedItems[ii] == null)
								{
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,TextBrush,iTextDistanceFromSide,
										(ii * iTextHeight) + pLocation.Y);
								}
								else					//If the item is faded..
								{					//..draw it faded
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,FadedTextBrush,iTextDistanceFromSide,
										(ii * iTextHeight) + pLocation.Y);
								}
								// The marker is centred on its row at row top + round(iTextHeight
								// / 2) − round(marker height / 2), which is 15 − 10 = 5 below the
								// row top for a 30-high row and a 20-high marker.
								if ((ii == iChosenItem && bChosen) || bWarningsSign)
								{
									DrawingGraphics.DrawImage(
										ChosenBitmap,
										new Rectangle(iChosenDistanceFromSide,
										(int)Math.Round(iTextHeight/2f) -
										(int)Math.Round(ChosenBitmap.Height/2d) + 
										pLocation.Y,
										ChosenBitmapSize.Width,
										ChosenBitmapSize.Height),0,0,
										ChosenBitmap.Width,
										ChosenBitmap.Height,GraphicsUnit.Pixel,imageattr);
								}
							}
							else
							{
								if (saFadedItems[ii] == null)
								{
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,TextBrush,iTextDistanceFromSide,
										(ii * iTextHeight) + (ii * iDistanceBetweenItems) + 
										pLocation.Y);
								}
								else
								{
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,FadedTextBrush,iTextDistanceFromSide,
										(ii * iTextHeight) + (ii * iDistanceBetweenItems) + 
										pLocation.Y);
								}
								if ((ii == iChosenItem && bChosen) || bWarningsSign)
								{
									DrawingGraphics.DrawImage(
										ChosenBitmap,
										new Rectangle(iChosenDistanceFromSide,
										(ii * iTextHeight) + 
										(ii * iDistanceBetweenItems) +
										(int)Math.Round(iTextHeight/2f) -
										(int)Math.Round(ChosenBitmap.Height/2d) + 
										pLocation.Y,
										ChosenBitmapSize.Width,
										ChosenBitmapSize.Height),0,0,
										ChosenBitmap.Width,
										ChosenBitmap.Height,GraphicsUnit.Pixel,imageattr);
								}
							}
						}
					}
					else
					{
						// Selectable layout with every item on screen. A separator strip goes
						// under every item except the last, and the selected row sits on a
						// ZalriViaWhite highlight, or a light gray one if faded, with
						// ZalriViaGreen text.
						for (int ii = 0; ii < NumberOfItems; ii++)
						{
							if (ii < NumberOfItems-1)
							{
								// The strip starts iTextHeight below the row top, right under the
								// text, and fills the gap before the next row.
								DrawingGraphics.FillRectangle(LineBrush,
									pLocation.X,
									((ii - iFirstShown + 1)*iTextHeight) + 
									iDistanceBetweenItems * (ii - iFirstShown) + 
									pLocation.Y,
									iWidth,iDistanceBetweenItems);
							}
							if (ii == 0)
							{
								if (ii == SelectedIndex)
								{
									if (saFadedItems[ii] == null)
									{
										// The highlight starts iSelectedAreaBeforeText left of the
										// text and iSelectedAreaOverText above the row top,
										// framing the text with a small margin.
										DrawingGraphics.FillRectangle(SelectedAreaBrush,
											iTextDistanceFromSide - iSelectedAreaBeforeText,
											((ii)*iDistanceBetweenItems) + (ii * iTextHeight) + 
											pLocation.Y - iSelectedAreaOverText,
											iSelectedAreaWidth,iSelectedAreaHeight);
										DrawingGraphics.DrawString(
											UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
											TextFont,SelectedTextBrush,iTextDistanceFromSide,
											(ii * iTextHeight) + pLocation.Y);
									}
									else
									{
										DrawingGraphics.FillRectangle(FadedSelectedAreaBrush,
											iTextDistanceFromSide - iSelectedAreaBeforeText,
											((ii)*iDistanceBetweenItems) + (ii * iTextHeight) + 
											pLocation.Y - iSelectedAreaOverText,
											iSelectedAreaWidth,iSelectedAreaHeight);
										DrawingGraphics.DrawString(
											UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
											TextFont,FadedSelectedTextBrush,iTextDistanceFromSide,
											(ii * iTextHeight) + pLocation.Y);
									}
								}
								else
								{
									if (saFadedItems[ii] == null)
									{								
										DrawingGraphics.DrawString(
											UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
											TextFont, TextBrush, iTextDistanceFromSide,
											(ii * iTextHeight) + pLocation.Y);
									}
									else
									{
										DrawingGraphics.DrawString(
											UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
											TextFont, FadedTextBrush, iTextDistanceFromSide,
											(ii * iTextHeight) + pLocation.Y);
									}
								}
								if ((ii == iChosenItem && bChosen) || bWarningsSign)
								{
									DrawingGraphics.DrawImage(
										ChosenBitmap,
										new Rectangle(
										iChosenDistanceFromSide,
										(int)Math.Round(iTextHeight/2f) -
										(int)Math.Round(ChosenBitmap.Height/2d) + 
										pLocation.Y,
										ChosenBitmapSize.Width,
										ChosenBitmapSize.Height),0,0,
										ChosenBitmap.Width,
										ChosenBitmap.Height,GraphicsUnit.Pixel,imageattr);
								}
							}
							else
							{							
								if (ii == SelectedIndex)
								{
									if (saFadedItems[ii] == null)
									{
										DrawingGraphics.FillRectangle(SelectedAreaBrush,
											iTextDistanceFromSide - iSelectedAreaBeforeText,
											((ii-iFirstShown)*iTextHeight) + 
											iDistanceBetweenItems * (ii - iFirstShown) + 
											pLocation.Y - iSelectedAreaOverText,
											iSelectedAreaWidth,iSelectedAreaHeight);
										DrawingGraphics.DrawString(
											UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
											TextFont,SelectedTextBrush,iTextDistanceFromSide,
											((ii - iFirstShown) * iTextHeight) + 
											(iDistanceBetweenItems * (ii - iFirstShown))
											+ pLocation.Y);
									}
									else
									{
										DrawingGraphics.FillRectangle(FadedSelectedAreaBrush,
											iTextDistanceFromSide - iSelectedAreaBeforeText,
											((ii - iFirstShown) * iTextHeight) + 
											iDistanceBetweenItems * (ii - iFirstShown) + 
											pLocation.Y - iSelectedAreaOverText,
											iSelectedAreaWidth,iSelectedAreaHeight);
										DrawingGraphics.DrawString(
											UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
											TextFont,FadedSelectedTextBrush,iTextDistanceFromSide,
											((ii - iFirstShown) * iTextHeight) + 
											(iDistanceBetweenItems * (ii - iFirstShown))
											+ pLocation.Y);
									}
								}
								else
								{
									if (saFadedItems[ii] == null)
									{
										DrawingGraphics.DrawString(
											UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
											TextFont,TextBrush,iTextDistanceFromSide,
											((ii - iFirstShown) * iTextHeight) + 
											(iDistanceBetweenItems * 
											(ii - iFirstShown)) + pLocation.Y);
									}
									else
									{
										DrawingGraphics.DrawString(
											UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
											TextFont,FadedTextBrush,iTextDistanceFromSide,
											((ii - iFirstShown) * iTextHeight) + 
											(iDistanceBetweenItems * 
											(ii - iFirstShown)) + pLocation.Y);
									}
								}
								if ((ii == iChosenItem && bChosen) || bWarningsSign)
								{
									DrawingGraphics.DrawImage(
										ChosenBitmap,
										new Rectangle(iChosenDistanceFromSide,
										(ii * iTextHeight) + 
										((ii - iFirstShown) * iDistanceBetweenItems) +
										(int)Math.Round(iTextHeight/2f) -
										(int)Math.Round(ChosenBitmap.Height/2d) + 
										pLocation.Y,
										ChosenBitmapSize.Width,
										ChosenBitmapSize.Height),0,0,
										ChosenBitmap.Width,
										ChosenBitmap.Height,GraphicsUnit.Pixel,imageattr);
								}
							}
						}
					}
				}
				else 	//If the box does not have room for all items
				{
					// Draw part of list //
					for (int ii = iFirstShown; ii < iLastShown; ii++)
					{
						// If statement draws a line below each item //
						// including the last one in the box. // 
						if (ii != iLastShown)
						{
							// Paged layout: only items iFirstShown to iLastShown − 1 are drawn,
							// each placed by its position on the page, ii − iFirstShown.
							DrawingGraphics.FillRectangle(LineBrush,
								pLocation.X,
								((ii - iFirstShown + 1)*iTextHeight) + 
								iDistanceBetweenItems * (ii - iFirstShown) + 
								pLocation.Y,
								iWidth,iDistanceBetweenItems);
						}
						// Start drawing items//
						if (ii == 0)
						{
							// Item 0 appears only on the first page, where ii − iFirstShown is 0,
							// so its row top is pLocation.Y.
							if (ii == SelectedIndex)
							{
								if (saFadedItems[ii] == null)
								{
									DrawingGraphics.FillRectangle(SelectedAreaBrush,
										iTextDistanceFromSide - iSelectedAreaBeforeText,
										((ii - iFirstShown)*iTextHeight) + pLocation.Y 
										- iSelectedAreaOverText,
										iSelectedAreaWidth,iSelectedAreaHeight);
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,SelectedTextBrush,iTextDistanceFromSide,
										((ii - iFirstShown) * iTextHeight) + pLocation.Y);
								}
								else
								{
									DrawingGraphics.FillRectangle(FadedSelectedAreaBrush,
										iTextDistanceFromSide - iSelectedAreaBeforeText,
										((ii - iFirstShown)*iTextHeight) + pLocation.Y 
										- iSelectedAreaOverText,
										iSelectedAreaWidth,iSelectedAreaHeight);
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont, FadedSelectedTextBrush,
										iTextDistanceFromSide,
										((ii - iFirstShown) * iTextHeight) + pLocation.Y);
								}
							}
							else
							{
								if (saFadedItems[ii] == null)
								{
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,TextBrush, iTextDistanceFromSide,
										((ii - iFirstShown) * iTextHeight) + pLocation.Y);
								}
								else 
								{
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,FadedTextBrush, iTextDistanceFromSide,
										((ii - iFirstShown) * iTextHeight) + pLocation.Y);
								}
							}
							if ((ii == iChosenItem && bChosen) || bWarningsSign)
							{
								DrawingGraphics.DrawImage(
									ChosenBitmap,
									new Rectangle(
									iChosenDistanceFromSide,
									(int)Math.Round(iTextHeight/2f) -
									(int)Math.Round(ChosenBitmap.Height/2d) + 
									pLocation.Y,
									ChosenBitmapSize.Width,
									ChosenBitmapSize.Height),0,0,
									ChosenBitmap.Width,
									ChosenBitmap.Height,GraphicsUnit.Pixel,imageattr);
							}
						}
						else
						{							
							if (ii == SelectedIndex)
							{
								if (saFadedItems[ii] == null)
								{
									DrawingGraphics.FillRectangle(SelectedAreaBrush,
										iTextDistanceFromSide - iSelectedAreaBeforeText,
										((ii-iFirstShown)*iTextHeight)
										+ iDistanceBetweenItems * (ii - iFirstShown) +
										pLocation.Y - iSelectedAreaOverText,
										iSelectedAreaWidth,iSelectedAreaHeight);
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,SelectedTextBrush,iTextDistanceFromSide,
										((ii - iFirstShown) * iTextHeight) + 
										(iDistanceBetweenItems 
										* (ii - iFirstShown)) + pLocation.Y);
								}
								else
								{
									DrawingGraphics.FillRectangle(FadedSelectedAreaBrush,
										iTextDistanceFromSide - iSelectedAreaBeforeText, 
										((ii-iFirstShown)*iTextHeight)
										+ iDistanceBetweenItems * (ii - iFirstShown) +
										pLocation.Y - iSelectedAreaOverText,
										iSelectedAreaWidth,iSelectedAreaHeight);
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,FadedSelectedTextBrush,iTextDistanceFromSide,
										((ii - iFirstShown) * iTextHeight) + 
										(iDistanceBetweenItems 
										* (ii - iFirstShown)) + pLocation.Y);
								}
							}
							else
							{
								if (saFadedItems[ii] == null)
								{
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,TextBrush, iTextDistanceFromSide,
										((ii - iFirstShown) * iTextHeight) + 
										(iDistanceBetweenItems * 
										(ii - iFirstShown)) + pLocation.Y);
								}
								else
								{
									DrawingGraphics.DrawString(
										UsefulStringMethods.GetOnlyMachineNames(ItemArray[ii]),
										TextFont,FadedTextBrush, iTextDistanceFromSide,
										((ii - iFirstShown) * iTextHeight) + 
										(iDistanceBetweenItems * 
										(ii - iFirstShown)) + pLocation.Y);
								}
							}
							if ((ii == iChosenItem && bChosen) || bWarningsSign)
							{
								DrawingGraphics.DrawImage(
									ChosenBitmap,
									new Rectangle(
									iChosenDistanceFromSide,
									((ii - iFirstShown) * iTextHeight) + 
									((ii - iFirstShown) * iDistanceBetweenItems) +
									(int)Math.Round(iTextHeight/2f) -
									(int)Math.Round(ChosenBitmap.Height/2d) + 
									pLocation.Y,
									ChosenBitmapSize.Width,
									ChosenBitmapSize.Height),0,0,
									ChosenBitmap.Width,
									ChosenBitmap.Height,GraphicsUnit.Pixel,imageattr);
							}
						}
					}

					// Button visibility follows the page: no up button on the first page, and no
					// down button once the page reaches the last item.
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

					if (bUpButtonVisible)
					{
						// The colour of the top-left pixel is made transparent, and the
						// ButtonBrush square drawn first shows through those pixels.
						ImageAttributes ImgAttrUpButton = new ImageAttributes();
						ImgAttrUpButton.SetColorKey(UpButtonImage.GetPixel(0,0),
							UpButtonImage.GetPixel(0,0));
						DrawingGraphics.FillRectangle(ButtonBrush,new Rectangle(
							pUpButtonRectangle.X,pUpButtonRectangle.Y,
							pUpButtonRectangle.Width,pUpButtonRectangle.Height));
						DrawingGraphics.DrawImage(
							UpButtonImage,
							pUpButtonRectangle,
							0,0,UpButtonImage.Width,UpButtonImage.Height,GraphicsUnit.Pixel,
							ImgAttrUpButton);
					}
					if (bDownButtonVisible)
					{
						ImageAttributes ImgAttrDownButton = new ImageAttributes();
						ImgAttrDownButton.SetColorKey(DownButtonImage.GetPixel(0,0),
							DownButtonImage.GetPixel(0,0));
							DrawingGraphics.FillRectangle(ButtonBrush,new Rectangle(
							pDownButtonRectangle.X,pDownButtonRectangle.Y,
							pDownButtonRectangle.Width,pDownButtonRectangle.Height));
						DrawingGraphics.DrawImage(
							DownButtonImage, 
							pDownButtonRectangle,
							0,0,DownButtonImage.Width,DownButtonImage.Height,GraphicsUnit.Pixel,
							ImgAttrDownButton);
					}
				}
			}
			// The scrollbar is a vertical line with caps twice its rectangle's width at the top
			// and bottom, plus a filled thumb slice for the current page. It uses the same slice
			// count and height as the tap handler.
			if (bBiggerThanList)
			{
				DrawingGraphics.DrawLine(ScrollbarPen, ScrollBarRectangle.X, 
					ScrollBarRectangle.Y, ScrollBarRectangle.X, 
					ScrollBarRectangle.Y + ScrollBarRectangle.Height);
				int iNumberOfBoxes = 
					(int)Math.Ceiling(Math.Round(iNumberOfItems/
					(double)iNumberVisible,3));
				int iSliceHeight =
					(int)Math.Round((double)ScrollBarRectangle.Height/
					iNumberOfBoxes);
				DrawingGraphics.DrawLine(ScrollbarPen, 
					ScrollBarRectangle.X - ScrollBarRectangle.Width, 
					ScrollBarRectangle.Y, 
					ScrollBarRectangle.X + ScrollBarRectangle.Width, 
					ScrollBarRectangle.Y);
				DrawingGraphics.DrawLine(ScrollbarPen, 
					ScrollBarRectangle.X - ScrollBarRectangle.Width, 
					ScrollBarRectangle.Y + ScrollBarRectangle.Height, 
					ScrollBarRectangle.X + ScrollBarRectangle.Width, 
					ScrollBarRectangle.Y + ScrollBarRectangle.Height);
				for (int ii = 0; ii < iNumberOfItems; ii++)
				{
					// Finds the page block that holds the current range. With 5 per page and items
					// 5 to 9 shown (iLastShown 10), block 0 fails because 10 > 5 and block 1
					// passes, so the thumb fills the second slice.
					if (iFirstShown >= iNumberVisible*ii && 
						iLastShown <= iNumberVisible*ii + iNumberVisible)
					{
						DrawingGraphics.FillRectangle(ButtonBrush,
							ScrollBarRectangle.X - ScrollBarRectangle.Width, 
							ScrollBarRectangle.Y + iSliceHeight * ii, 
							2 * ScrollBarRectangle.Width, iSliceHeight);
						break;
					}
				}
			}

			// The same ConstantBitmap object is assigned every time, and Refresh makes the
			// PictureBox repaint right away with its new contents.
			BackGroundPictureBox.Image = ConstantBitmap;
			BackGroundPictureBox.Refresh();
		}

		/// <summary>
		/// Needs a selection: while SelectedIndex is -3, the array access throws
		/// IndexOutOfRangeException.
		/// </summary>
		public String SelectedItemName
		{
			get {return ItemArray[SelectedIndex];}
		}

		public int NumberOfItems
		{
			get {return iNumberOfItems;}
		}

		/// <summary>
		/// The setter ignores values outside 0 to NumberOfItems − 1 and raises no event for them. A
		/// valid value raises SelectedIndexChanged even when it equals the current one, so the
		/// list's own handler redraws.
		/// </summary>
		public int SelectedIndex
		{
			get {return iSelectedIndex;}
			set
			{
				if (value < iNumberOfItems && value >=0)
				{
					iSelectedIndex = value;
					if (SelectedIndexChanged != null)
						SelectedIndexChanged(this, EventArgs.Empty);
				}
			}
		}

		public event EventHandler SelectedIndexChanged;
		/// <summary>
		/// Raises the event for subclasses. The setters in this class raise SelectedIndexChanged
		/// directly, so overriding this method does not intercept them.
		/// </summary>
		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this,e);
		}

		/// <summary>
		/// Appends one item without redrawing. The fade array grows by a null entry only while it
		/// is shorter than the new count, and ItemArray is copied into an array one longer.
		/// </summary>
		public void AddItem(String sText)
		{
			iNumberOfItems ++;
			for (int ii = 0; ii < iNumberOfItems; ii++)
			{
				if (saFadedItems.Length < iNumberOfItems)
				{
					saFadedItems = 
						AddToStringArray(saFadedItems,null);
				}
			}

			String[] TempArray = new String[iNumberOfItems];
			if (ItemArray.Length != 0)
			{
				for (int ii = 0; ii < ItemArray.Length; ii++)
				{
					TempArray[ii] = ItemArray[ii];
				}
			}
			TempArray[iNumberOfItems-1] = sText;
			ItemArray = TempArray;

			// The first item that no longer fits switches the list to paging, with iNumberVisible
			// set to the count before it, since those items still fit. If six rows need 205 and
			// seven need 240 against an iHeight of 230, adding the seventh sets iNumberVisible to
			// 6 and shows items 0 to 5.
			if (iHeight < (NumberOfItems * iTextHeight + 
				(NumberOfItems - 1) * iDistanceBetweenItems) &&
				!bBiggerThanList)
			{
				bBiggerThanList = true;
				iNumberVisible = iNumberOfItems - 1;
				iSecondToLast = iNumberOfItems - 2;
				iFirstShown = 0;
				iLastShown = iNumberOfItems - 1;
			}

			// While the list is unpaged every item is visible, so the page size follows the count.
			if (!bBiggerThanList)
			{
				iNumberVisible = iNumberOfItems;
			}
		}

		/// <summary>
		/// Removes the item at SelectedIndex from ItemArray, from the fade flags and, if it has an
		/// entry there, from itemsAdded; later indices move down by one. If items remain, selecting
		/// index 0 raises the event, which pages back to the start and redraws. The page size and
		/// the paging flag are not recomputed.
		/// </summary>
		public void RemoveItemSelected()
		{
			saFadedItems = 
				UsefulArrayMethods.RemoveItem(saFadedItems,SelectedIndex);
			// itemsAdded is shorter than the list when some items were added as plain strings, so
			// its count guards the removal.
			if (SelectedIndex < itemsAdded.Count)
			{
				itemsAdded.RemoveAt(SelectedIndex);
			}
			ItemArray = 
				UsefulArrayMethods.RemoveItem(ItemArray,SelectedIndex);
			iNumberOfItems = ItemArray.Length;
			if (ItemArray.Length != 0)
			{
				SelectedIndex = 0;
			}
			else
			{
				DrawListBox();
			}
		}

		/// <summary>
		/// Marks an item as faded for the next DrawListBox. For an index outside the fade array,
		/// the exception is caught and discarded, so nothing changes.
		/// </summary>
		public void TagItemAsFaded(int iIndex)
		{
			try
			{
				saFadedItems[iIndex] = "Faded";
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Returns a new array one longer with sNewItem at the end; the input array is not changed.
		/// </summary>
		private String[] AddToStringArray(String[] sOldArray,String sNewItem)
        {
            System.Collections.ArrayList List = 
                new System.Collections.ArrayList(sOldArray);
            List.Add(sNewItem);
            return (String[])List.ToArray(typeof(string));
        }

		/// <summary>
		/// Returns false both for an unfaded item and for an index outside the fade array.
		/// </summary>
		public bool IsItemFaded(int iIndex)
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

		/// <summary>
		/// A valid index shows the marker beside that item and replaces the marker picture with the
		/// Plain_Orange_BallWBackGround_48x48 image, with ZalriViaGreen made transparent; in the
		/// warning-sign variant this swaps the picture on every row. Any other value hides the
		/// marker but keeps the old index. Both cases raise SelectedIndexChanged, which redraws
		/// only while an item is selected.
		/// </summary>
		public int ChosenItem
		{
			get { return iChosenItem;}
			set
			{
				if (value < iNumberOfItems && value >= 0)
				{
					bChosen = true;

					imageattr = new ImageAttributes();
					imageattr.SetColorKey(ColorDP.ZalriViaGreen,
						ColorDP.ZalriViaGreen);
					ChosenBitmap = 
						new Bitmap(ChosenBitmapSize.Width, ChosenBitmapSize.Height);
					Graphics.FromImage(ChosenBitmap).DrawImage(
						ImageFileRetriever.Plain_Orange_BallWBackGround_48x48(),
						new Rectangle(0,0,
						ChosenBitmapSize.Width,ChosenBitmapSize.Height),
						new Rectangle(0,0,
						ImageFileRetriever.Plain_Orange_BallWBackGround_48x48().Width,
						ImageFileRetriever.Plain_Orange_BallWBackGround_48x48().Height),
						GraphicsUnit.Pixel);

					iChosenItem = value;
					if (SelectedIndexChanged != null)
						SelectedIndexChanged(this, EventArgs.Empty);
				}
				else
				{
					bChosen = false;
					if (SelectedIndexChanged != null)
						SelectedIndexChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// No bounds check: an index outside the list throws.
		/// </summary>
		public String ItemName(int iItemNumber)
		{
			return ItemArray[iItemNumber];
		}

		/// <summary>
		/// Releases the drawing objects and also disposes BackGroundPictureBox, the form's own
		/// PictureBox, before unhooking the MouseUp handler and the self-subscription.
		/// </summary>
		public void Dispose()
		{
			if (BackGroundPictureBox != null)
			{
				BackGroundPictureBox.Dispose();
			}
			if (DrawingGraphics != null)
			{
				DrawingGraphics.Dispose();
			}
			if (ConstantBitmap != null)
			{
				ConstantBitmap.Dispose();
			}
			if (ChosenBitmap != null)
			{
				ChosenBitmap.Dispose();
			}
			if (UpButtonImage != null)
			{
				UpButtonImage.Dispose();
			}
			if (SelectedAreaBrush != null)
			{
				SelectedAreaBrush.Dispose();
			}
			if (DownButtonImage != null)
			{
				DownButtonImage.Dispose();
			}
			if (LineBrush != null)
			{
				LineBrush.Dispose();
			}
			if (TextBrush != null)
			{
				TextBrush.Dispose();
			}
			if (SelectedTextBrush != null)
			{
				SelectedTextBrush.Dispose();
			}
			if (BackGroundPictureBox != null)
			{
				BackGroundPictureBox.MouseUp -= BackGroundPictureBox_MouseUp;
			}
			if (this != null)
			{
				SelectedIndexChanged -= ListBoxWithScrollbar_SelectedIndexChanged;
			}
			if (ScrollbarPen != null)
			{
				ScrollbarPen.Dispose();
			}
			if (ButtonBrush != null)
			{
				ButtonBrush.Dispose();
			}
			if (FadedTextBrush != null)
			{
				FadedTextBrush.Dispose();
			}
			if (FadedSelectedAreaBrush != null)
			{
				FadedSelectedAreaBrush.Dispose();
			}
			if (FadedSelectedTextBrush != null)
			{
				FadedSelectedTextBrush.Dispose();
			}
		}

		/// <summary>
		/// Replaces all items with a copy of namesToAdd and clears every fade flag. itemsAdded is
		/// not touched and nothing is redrawn.
		/// </summary>
		public void AddItems(String[] namesToAdd)
		{
			iNumberOfItems = namesToAdd.Length;
			ItemArray = new String[namesToAdd.Length];
			saFadedItems = new String[namesToAdd.Length];
			for (int ii = 0; ii < namesToAdd.Length; ii++)
			{
				ItemArray[ii] = namesToAdd[ii];
			}

			// On the first overflow, the page size becomes the largest row count that fits, found
			// by trying counts upward. With rows of 30, gaps of 5 and iHeight 230, ii = 7 is the
			// first count that needs more (240), so iNumberVisible becomes 6. The outer test
			// ensures the loop breaks by ii = NumberOfItems.
			if (iHeight < (NumberOfItems * iTextHeight + 
				(NumberOfItems - 1) * iDistanceBetweenItems) &&
				!bBiggerThanList)
			{
				bBiggerThanList = true;
				for (int ii = 0; ii <= iNumberOfItems; ii++)
				{
					if (iHeight < ii*iTextHeight + (ii - 1) * iDistanceBetweenItems)
					{
						iNumberVisible = ii - 1;
						iSecondToLast = ii - 2;
						iFirstShown = 0;
						iLastShown = ii - 1;
							break;
					}
				}
			}
			// A paged list always restarts on its first page. If the flag was already set by
			// earlier content, the old iNumberVisible is kept.
			if (bBiggerThanList)
			{
				iFirstShown = 0;
				iLastShown = Math.Min(iNumberVisible, iNumberOfItems);
				iSecondToLast = iLastShown - 1;
			}
			if (!bBiggerThanList)
			{
				iNumberVisible = iNumberOfItems;
			}
		}

		/// <summary>
		/// Send array of FileInfoClass, this method transforms the upload times 
		/// to local time strings and adds them to list
		/// </summary>
		public void AddItems(FileInfoClass[] fileInfo)
		{
			String[] filesTimes = new String[fileInfo.Length];
			for (int ii = 0; ii < filesTimes.Length; ii++)
			{
				filesTimes[ii] = fileInfo[ii].TimeUpLoaded.LocalDateTime.ToString();
			}
			// Goes through the replacing overload, so any earlier items are dropped.
			AddItems(filesTimes);
		}

		/// <summary>
		/// Objects behind the items added through the SimLocation and DirectionsFacing overloads,
		/// in the order added. ItemsAdded[i] matches item i only if every item came through those
		/// overloads.
		/// </summary>
		private System.Collections.Generic.List
			<System.Object> itemsAdded = new System.Collections.Generic.List
			<System.Object>();
		/// <summary>
		/// Returns the live list itself, so changes made through it affect the list box.
		/// </summary>
		public System.Collections.Generic.List
			<System.Object> ItemsAdded
		{
			get { return itemsAdded;}
		}

		/// <summary>
		/// The object is recorded before its display text from GetString is appended as an item.
		/// </summary>
		public void AddItem(SimLocation simLoc)
		{
			itemsAdded.Add(simLoc);
			AddItem(mainMenuForm.gmc.getStringsMethods.GetString(simLoc));
		}

		public void AddItem(DirectionsFacing directionsFacing)
		{
			itemsAdded.Add(directionsFacing);
			AddItem(mainMenuForm.gmc.getStringsMethods.GetString(directionsFacing));
		}

		/// <summary>
		/// Appends each direction through AddItem, so unlike the string-array overload it keeps the
		/// existing items and works out paging one item at a time.
		/// </summary>
		public void AddItems(DirectionsFacing[] directions)
		{
			for (int ii = 0; ii < directions.Length; ii++)
			{
				AddItem(directions[ii]);
			}
		}
	}
}
