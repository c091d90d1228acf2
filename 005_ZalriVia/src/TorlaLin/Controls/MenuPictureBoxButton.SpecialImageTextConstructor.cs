/*
 * Builds a picture-box button that shows a text string over a background, placing it from a
 * rectangle and choosing its text and image layout by a numeric button type. The constructor
 * stores the caller's colours, font and text, then measures the text with a temporary Graphics to
 * centre it vertically. It then creates eight pens per border side for two states, target arrow
 * and pushed, each colour run through SetRightColourSettingsForDayAndNightClass with the main menu
 * form's colorToSHow. A switch on the button type sets the image offsets and size reductions and,
 * for some types, replaces the text position. AdjustToScreenSize runs last, after every position
 * and size is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using TorlaLin;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using Microsoft.Extensions.Configuration;


namespace TorlaLin.Controls
{
	public partial class MenuPictureBoxButton : System.Windows.Forms.PictureBox
	{
        /// <summary>
        /// The caller's Y text position is used only for button types 7 and 8; the other types
        /// compute their own text position from the measured string.
        /// </summary>
        public MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming,
									Rectangle imgRectangleIncoming,
									Color backColor,
									Color backColorWhenPressed,
									String sTextStringIncoming,
									Font TextFontIncoming,
									float fXTextPositionIncoming,
									float fYTextPositionIncoming,
									Color TextColorIncoming,
									int iButtonTypeIncoming)
		{
			// The form must be stored before the pens are built, because every pen colour below
			// reads mainMenuForm.colorToSHow.
			mainMenuForm = mainMenuFormIncoming;

			// Subscribes PictureBoxButton_Disposed so it runs when this control is disposed.
			this.Disposed += new EventHandler(PictureBoxButton_Disposed);
			ClassCreatedBy = enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons;
			PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

			// The rectangle supplies both the control's size and its location a few lines below.
			rectImage = imgRectangleIncoming;

			colButtonBackColor = backColor;
			colButtonBackColorWhenPressed = backColorWhenPressed;
			// The brush in sb is made from the pressed colour, not the normal back colour.
			sb = new SolidBrush(colButtonBackColorWhenPressed);

			sTextString = sTextStringIncoming;
			TextFont = TextFontIncoming;
			TextColor = TextColorIncoming;
			iButtonType_Constructor4 = iButtonTypeIncoming;

			// Size must be set before the text is measured and placed, since Height and Width feed
			// the centring below; for example, a rectangle of 200 by 60 at (10, 20) gives a 200 by
			// 60 control at (10, 20).
			this.Size = new Size(rectImage.Width, rectImage.Height);
			this.Location = new Point(rectImage.X, rectImage.Y);

			// The 10 by 10 bitmap exists only to supply a Graphics for MeasureString; the returned
			// size depends on the string and font, not on the bitmap size.
			Graphics graphicsMeasure = Graphics.FromImage(new Bitmap(10, 10));
			SizeF SizeFTextString = graphicsMeasure.MeasureString(sTextString, TextFont);

			// A left offset of 40 is the default and is kept by types 3 to 6; types 7, 8 and 9
			// replace it.
			fXTextPosition = 40.0f;

			// Centres the text vertically, with each half rounded separately: a height of 60 and a
			// text height of 17.3 give 30 - 9 = 21. Math.Round rounds halves to even, so a height
			// of 61 gives 30, not 31.
			fYTextPosition = (int)Math.Round(this.Height / 2.0) - (int)Math.Round(SizeFTextString.Height / 2.0);

			// The measured size is already captured, so the Graphics can be released here.
			graphicsMeasure.Dispose();

			TextBrush = new SolidBrush(TextColor);

			// Target arrow pens, top side: level one is computed from 255, 255, 255, levels two to
			// seven share one colour and level eight has its own; all pens are one pixel wide.
			LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
			LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1.0f);
			LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1.0f);
			LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1.0f);
			LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1.0f);
			LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1.0f);
			LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1.0f);
			LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1.0f);

			// Bottom side uses darker values than the top, with levels two to seven again sharing
			// one colour.
			LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1.0f);
			LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1.0f);
			LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1.0f);
			LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1.0f);
			LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1.0f);
			LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1.0f);
			LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1.0f);
			LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1.0f);

			// Left side values are close to the top side's, with level one and level eight each
			// distinct.
			LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1.0f);
			LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1.0f);
			LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1.0f);
			LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1.0f);
			LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1.0f);
			LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1.0f);
			LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1.0f);
			LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1.0f);

			// Right side uses the darkest values of the four sides, from 171, 169, 138 at level
			// one to 146, 145, 118 for levels two to seven.
			LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1.0f);
			LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1.0f);
			LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1.0f);
			LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1.0f);
			LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1.0f);
			LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1.0f);
			LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1.0f);
			LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1.0f);

			// Pushed pens follow the same layout as the target arrow pens: eight levels per side,
			// with levels two to seven sharing a colour on each side.
			LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
			LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
			LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
			LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
			LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
			LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
			LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
			LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1.0f);

			// Bottom pushed pens use values with a blue component of 0 from level two onward, and
			// 127 at level one.
			LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1.0f);
			LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
			LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
			LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
			LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
			LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
			LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
			LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1.0f);

			// On the left side, levels one to seven all share 254, 225, 102, and only level eight
			// differs.
			LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
			LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
			LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
			LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
			LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
			LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
			LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
			LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1.0f);

			// Right pushed pens are the darkest pushed set, matching the right target arrow set's
			// role as the darkest side.
			LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1.0f);
			LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
			LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
			LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
			LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
			LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
			LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
			LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1.0f);

			// Control where, in the image, to place the bar that fills the background, and also how much distorted the image is by this bar
			iXImagePosition = 300;
			// The switch sets where the background bar is placed in the image and how much the
			// image is reduced; a type outside 3 to 9 leaves iYImagePosition and both reductions
			// at whatever values they held before this switch, and keeps the default text
			// position.
			switch (iButtonType_Constructor4)
			{
				// Types 3 to 6 keep the image X at 300 and the default text position, and differ
				// only in Y offset and reductions.
				case 3:
					iYImagePosition = 6;
					iImageWidthReduction = 60;
					iImageHeightReduction = 60;
					break;
				case 4:
					iYImagePosition = 4;
					iImageWidthReduction = 86;
					iImageHeightReduction = 57;
					break;
				case 5:
					iYImagePosition = 8;
					iImageWidthReduction = 87;
					iImageHeightReduction = 67;
					break;
				case 6:
					iYImagePosition = 8;
					iImageWidthReduction = 102;
					iImageHeightReduction = 67;
					break;
				case 7:
					// Types 7 and 8 move the image X offset from 300 to 10.
					iXImagePosition = 10;
					iYImagePosition = 10;
					iImageWidthReduction = 27;
					iImageHeightReduction = 18;
					// Centres the text horizontally: a width of 200 and a text width of 83 give
					// 100 - Math.Round(41.5) = 100 - 42 = 58, since 41.5 rounds to the even 42.
					fXTextPosition = (int)Math.Round(this.Width / 2.0) - (int)Math.Round(SizeFTextString.Width / 2.0);

					// The caller's Y replaces the vertically centred value computed before the
					// switch.
					fYTextPosition = fYTextPositionIncoming;
					break;
				case 8:
					iXImagePosition = 10;
					iYImagePosition = 30;
					iImageWidthReduction = 27;
					iImageHeightReduction = 16;
					// Same horizontal centring as type 7, with the same rounding of each half.
					fXTextPosition = (int)Math.Round(this.Width / 2.0) - (int)Math.Round(SizeFTextString.Width / 2.0);

					fYTextPosition = fYTextPositionIncoming;
					break;
				case 9:
					iXImagePosition = 10;
					iYImagePosition = 25;
					iImageWidthReduction = 80;
					iImageHeightReduction = 80;
					// A fixed left offset of 70 for type 9.
					fXTextPosition = (int)((70.0f));
					// Recomputes the same vertical centre as before the switch, so type 9 ends
					// with the same Y text position as types 3 to 6.
					fYTextPosition = (int)Math.Round(this.Height / 2.0) - (int)Math.Round(SizeFTextString.Height / 2.0);
					break;
			}


			// Called only after size, location, text position and image offsets are all set, so it
			// sees their final values.
			AdjustToScreenSize();
		}

	}
}
