/*
 * A menu button built on PictureBox and placed by a rectangle that gives both its location and its
 * size. It can be built in two ways: one with no text, and one that also measures a string,
 * centres it and fills a background bitmap with the normal back colour. Both constructors record
 * which one ran in ClassCreatedBy and set the border thickness to four pixels. Both also create a
 * solid brush in the pressed colour and build one-pixel pens for eight levels on each of the four
 * sides, once for the target-arrow state and once for the pushed state. Every pen colour goes
 * through SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings with the form's
 * colorToSHow, so mainMenuForm must be assigned before any pen is built. Each constructor ends by
 * calling AdjustToScreenSize.
 */
namespace ZalriVia.GraphicClasses {
	using System;
	using System.Drawing;

	internal partial class MenuPictureBoxButton: System.Windows.Forms.PictureBox {
       /// <summary>
       /// Image-only constructor. The form reference is stored first because every pen below reads
       /// mainMenuForm.colorToSHow. If a null form is passed, the first pen line throws a
       /// NullReferenceException, after the size and location have already been set.
       /// </summary>
       internal  MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed) {
			this.mainMenuForm = mainMenuFormIncoming;
			// Subscribes PictureBoxButton_Disposed to this control's Disposed event, so that
			// handler runs when the button is disposed. The handler is attached once for each
			// constructed instance.
			this.Disposed       += new EventHandler(PictureBoxButton_Disposed);
			// Marks this instance as built by the image-only constructor. The text constructor
			// below stores Constructor3_OnlyText instead, so this value tells which set of fields
			// was filled in.
			ClassCreatedBy       = enumClassCreatedBy.Constructor2_OnlyImage;
			PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
			rectImage            = imgRectangleIncoming;
			colButtonBackColor   = backColor;
			colButtonBackColorWhenPressed = backColorWhenPressed;
			// The brush takes the pressed colour, not the normal back colour. colButtonBackColor
			// is only stored here and is not painted in this constructor.
			sb                   = new SolidBrush(colButtonBackColorWhenPressed);
			// Size and Location both come from the one rectangle and are set as Control
			// properties, so X and Y are in the parent's client coordinates. For example, a
			// rectangle of (10, 20, 120, 40) places the button at (10, 20) with a size of 120 by
			// 40.
			Size = new Size(rectImage.Width, rectImage.Height);
			Location= new Point(rectImage.X, rectImage.Y);

			// Target-arrow pens, all one pixel wide. On every side, levels two to seven share one
			// colour triple, while level one and level eight each have their own. Each triple is
			// combined with colorToSHow by ReturnColorAfterSettings, so the final colour depends
			// on that form setting at the moment of construction. A later change to colorToSHow
			// does not rebuild these pens.
			this.LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  255,  255,  255), 1);
			this.LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelThreeTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelFourTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelFiveTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelSixTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelSevenTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelEightTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  243,  205), 1);
			// Bottom target-arrow pens follow the same pattern as the top ones: level one has its
			// own triple, levels two to seven share one, and level eight has its own.
			this.LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  225,  224,  206), 1);
			this.LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  219,  217,  177), 1);
			// Left target-arrow pens use the same pattern again: level one has a separate triple,
			// levels two to seven share one, and level eight differs.
			this.LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  247,  245,  214), 1);
			this.LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  244,  242,  199), 1);
			// Right target-arrow pens keep the same split into level one, levels two to seven, and
			// level eight, each group with its own triple.
			this.LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  171,  169 ,138), 1);
			this.LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  231,  229,  186), 1);

			// For Pushed down
			this.LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  255, 255, 255), 1);
			// Pushed-state top pens. Level one has its own triple, levels two to seven share one,
			// and level eight differs slightly from them.
			this.LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  212,   38), 1);

			//Pressed
			this.LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  230,  209,   127), 1);
			// Bottom pushed pens. Levels two to seven repeat one triple, while level one and level
			// eight each differ.
			this.LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,   0), 1);
			this.LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  230,  184,  0), 1);

			// Left pushed pens differ from the other sides: levels one to seven all share one
			// triple, and only level eight has its own.
			this.LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  204,  0), 1);
			// Right pushed pens. Level one has its own triple, levels two to seven share one, and
			// level eight differs.
			this.LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  204,  163,  0), 1);
			this.LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  229,  184,  0), 1);
			// Runs only after Size and Location have been set from the rectangle, so whatever it
			// does to the control starts from those values and is not overwritten by them
			// afterwards.
			AdjustToScreenSize();
		}
        /// <summary>
        /// Text constructor. It takes the same first four arguments as the image-only form, plus
        /// the string, font and colour to draw. As in the other constructor, the form must be
        /// assigned before the pens are built because they read its colorToSHow.
        /// </summary>
        internal MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, string sTextStringIncoming, Font TextFontIncoming, Color TextColorIncoming) {
			this.mainMenuForm	= mainMenuFormIncoming;
			this.Disposed       += new EventHandler(PictureBoxButton_Disposed);
			// Records that the text constructor built this instance, so the text fields, the
			// background bitmap and TextBrush are set only on this path.
			ClassCreatedBy       = enumClassCreatedBy.Constructor3_OnlyText;
			PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
			rectImage            = imgRectangleIncoming;
			colButtonBackColor   = backColor;
			colButtonBackColorWhenPressed = backColorWhenPressed;
			sb                   = new SolidBrush(colButtonBackColorWhenPressed);
			// The string and font are stored before measuring, because the centring below measures
			// exactly these two fields.
			sTextString = sTextStringIncoming;
			TextFont    = TextFontIncoming;
			TextColor   = TextColorIncoming;
			Size = new Size(rectImage.Width, rectImage.Height);
			Location= new Point(rectImage.X, rectImage.Y);
			// A Graphics object is taken from a 10 by 10 bitmap only to measure text. The bitmap's
			// size does not limit the measurement, which depends on the string and the font.
			MeasureString = Graphics.FromImage(new Bitmap(10, 10));
			SizeF sizeOFText = MeasureString.MeasureString(sTextString, TextFont);
			// Centres the text horizontally by subtracting half the text width from half the
			// control width, with each half rounded on its own. Math.Round rounds a midpoint to
			// even by default. For a width of 121 and a text width of 50.4, the halves are 60.5,
			// which rounds to 60, and 25.2, which rounds to 25, giving 35. If the text is wider
			// than the control, the offset is negative.
			fXTextPosition = (int)Math.Round((double)this.Width/2) - (int)Math.Round((double)sizeOFText.Width/2);
			// Centres the text vertically in the same way. For a height of 40 and a text height of
			// 17, the halves are 20 and 8.5, which rounds to 8, giving 12.
			fYTextPosition = (int)Math.Round((double)this.Height/2) - (int)Math.Round((double)sizeOFText.Height/2);
			// The background bitmap matches the rectangle's size. A rectangle with zero width or
			// height makes the Bitmap constructor throw an ArgumentException.
			BackGroundBitmap    = new Bitmap(rectImage.Width, rectImage.Height);
			ColorBitmapGraphics = Graphics.FromImage(BackGroundBitmap);
			// Fills the whole bitmap with the normal back colour and then assigns it as the
			// PictureBox image. In this constructor the pressed colour is used only by sb.
			ColorBitmapGraphics.Clear(colButtonBackColor);
			this.Image = BackGroundBitmap;
			// TextBrush is built from TextColor and kept on the instance, unlike the two Graphics
			// objects, which are released just below.
			TextBrush=new SolidBrush(TextColor);
			// Both Graphics objects are disposed once measuring and clearing are done. Disposing
			// ColorBitmapGraphics does not dispose BackGroundBitmap, which stays in use as the
			// Image.
			MeasureString.Dispose();
			ColorBitmapGraphics.Dispose();

			// The same target-arrow pen table as in the image-only constructor, with the same
			// triples in the same order. A colour change made in one constructor has to be
			// repeated in the other, or the two kinds of button will differ.
			this.LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  255,  255,  255), 1);
			this.LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelThreeTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelFourTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelFiveTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelSixTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelSevenTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  244,  208), 1);
			this.LevelEightTopTargetArrowPen= new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  246,  243,  205), 1);
			// Bottom target-arrow pens, with the same triples as the matching lines in the
			// image-only constructor.
			this.LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  225,  224,  206), 1);
			this.LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  196,  194,  158), 1);
			this.LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  219,  217,  177), 1);
			// Left target-arrow pens, matching the image-only constructor level for level.
			this.LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  247,  245,  214), 1);
			this.LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  248,  247,  220), 1);
			this.LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  244,  242,  199), 1);
			// Right target-arrow pens, with the same values as the image-only constructor.
			this.LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  171,  169 ,138), 1);
			this.LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  146,  145,  118), 1);
			this.LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  231,  229,  186), 1);

			// For Pushed down
			this.LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  255, 255, 255), 1);
			// Pushed-state top pens, the same as in the image-only constructor: level one has its
			// own triple, levels two to seven share one, and level eight differs.
			this.LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  214,   50), 1);
			this.LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  212,   38), 1);

			//Pressed
			this.LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  230,  209,   127), 1);
			// Bottom pushed pens, identical to the image-only constructor's set.
			this.LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,   0), 1);
			this.LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  205,  164,  0), 1);
			this.LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  230,  184,  0), 1);

			// Left pushed pens. As in the other constructor, levels one to seven share one triple
			// and only level eight differs.
			this.LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  225,  102), 1);
			this.LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  254,  204,  0), 1);
			// Right pushed pens, the same as in the image-only constructor.
			this.LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  204,  163,  0), 1);
			this.LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  153,  122,  0), 1);
			this.LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(this.mainMenuForm.colorToSHow,  229,  184,  0), 1);
			// Called last, after the text offsets have been computed from this.Width and
			// this.Height. Those offsets therefore reflect the size taken from the rectangle,
			// before AdjustToScreenSize runs, and they are not recomputed here.
			AdjustToScreenSize();
		}
    }
}
