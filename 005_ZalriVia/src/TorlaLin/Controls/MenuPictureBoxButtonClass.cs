/*
 * Builds one flat, text-only menu button on a PictureBox for the main menu form, configured by a
 * button-type number that picks between a pressed start (1) and an unpressed start (2). The
 * constructor stores the incoming colors, font, text and calculator, then sizes and places the
 * control from the incoming rectangle. It measures the text on a throwaway graphics surface so the
 * text can be centred. For types 1 and 2 it creates four sides of eight-level border pens for a
 * target-arrow look and a pushed look, each color passed through
 * SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings with the form's colorToSHow.
 * It finally fills a background bitmap with the unpressed color, shows it as Image, makes the text
 * brush and calls AdjustToScreenSize. Order matters: mainMenuForm must be assigned before any pen
 * is built, and Size must be set before the text offsets are computed, because both offsets read
 * this.Width and this.Height.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Controls {

	public partial class MenuPictureBoxButton : PictureBox {

		#region Constructor7
		// CONSTRUCTOR 7 - ONLY TEXT, RADIO BUTUON ==============================================================================================================================
		public MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, string sTextStringIncoming, Font TextFontIncoming, Color TextColorIncoming, int iButtonTypeIncoming, ZalriVia.GraphicClasses.Calculator calculatorIncoming) {
			// OBS - OBS - OBS - Uses statment above in the .cs file
			mainMenuForm = mainMenuFormIncoming;

			// COMMAND TO BE BE CALLED WHEN DISPOSED
			Disposed += new EventHandler(PictureBoxButton_Disposed);
			
			// Records that this instance came from the text-only radio-button constructor; the
			// value is set unconditionally here, before the button type is even looked at, so
			// types 1 and 2 carry the same marker.
			ClassCreatedBy = enumClassCreatedBy.Constructor7_OnlyText_RadioButton;
			// The border thickness is fixed at four pixels for this constructor whatever the
			// button type, while every pen created below is given a width of 1.0f.
			PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

			// DECLARING VARIABLES
			rectImage = imgRectangleIncoming;
			// Unpressed background color; it is consumed at the end of the constructor when the
			// background bitmap is cleared to it, so the button first shows this color even for
			// type 1.
			colButtonBackColor = backColor;
			// Pressed background color; in this constructor it is read only once, by the brush
			// created on the next line.
			colButtonBackColorWhenPressed = backColorWhenPressed;
			// The brush must be created after the pressed color is stored; if the two lines were
			// swapped, sb would be built from whatever colButtonBackColorWhenPressed held before,
			// which for a new instance is the default Color value.
			sb = new SolidBrush(colButtonBackColorWhenPressed);
			// The text is stored before measuring, because MeasureString below reads sTextString
			// and TextFont from the fields, not from the parameters.
			sTextString = sTextStringIncoming;
			// The font drives both the measured width and height, and therefore both centring
			// offsets computed later.
			TextFont = TextFontIncoming;
			// TextColor is only turned into TextBrush at the very end of the constructor, after
			// the background bitmap is in place.
			TextColor = TextColorIncoming;
			// Only the values 1 and 2 match a case in the switch below; any other number skips
			// every pen assignment, leaves bButtonPressed and fXTextPosition at the values they
			// held before the switch, and leaves Location unshifted.
			iButtonType_Constructor7 = iButtonTypeIncoming;
			// The calculator is stored for later use; nothing in this constructor reads it.
			calculator = calculatorIncoming;

			// SET THE CONTROL
			this.Size = new Size(rectImage.Width, rectImage.Height);
			// The control's top-left corner is placed at the rectangle's corner; for type 1 this
			// Location is overwritten again inside the switch by the pressed offset.
			this.Location = new Point(rectImage.X, rectImage.Y);

			// MAKE A TMP DRAWABLE
			Graphics TmpGraphics = Graphics.FromImage(new Bitmap(10, 10));
			// Get the dimensions of the text
			SizeF myTextSizeF = TmpGraphics.MeasureString(sTextString, TextFont);
			// DISPOSE THE TMP CONTROL
			TmpGraphics.Dispose();

			// BUTTONTYPE
			switch (iButtonType_Constructor7) {
				// chbPainOn
				case 1:
					// SET BOOLEAN
					bButtonPressed = true;

					////////////////////////////
					// DETERMINATE DIMENSIONS //
					////////////////////////////

					fXTextPosition = (int)Math.Round((double)this.Width / 2) - (int)Math.Round((double)myTextSizeF.Width / 2);

					////////////////////////////////////////
					// HERE ARE THE COLOURED OFF BORDERS //
					//////////////////////////////////////

					// TopTargetArrow PylonForm BLACKCutOff SOLID
					LevelOneTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
					// Each side of the target-arrow look gets eight one-pixel pens, Level One to
					// Level Eight; on the top side Levels Two to Seven share the triple 206, 206,
					// 206, while Level One is 255, 255, 255 and Level Eight is 203, 203, 203.
					LevelTwoTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelThreeTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelFourTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelFiveTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelSixTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelSevenTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelEightTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1.0f);

					// Bottom target-arrow pens are darker greys than the top set: Level One is
					// 205, Levels Two to Seven are 155, and Level Eight is 175, each value used
					// for all three channels.
					LevelOneBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1.0f);
					LevelTwoBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelThreeBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelFourBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelFiveBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelSixBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelSevenBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelEightBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1.0f);

					// Left target-arrow pens stay light: Level One is 213, Levels Two to Seven are
					// 219, and Level Eight is 196, again grey with equal channels.
					LevelOneLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1.0f);
					LevelTwoLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelThreeLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelFourLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelFiveLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelSixLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelSevenLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelEightLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1.0f);

					// Right target-arrow pens are the darkest greys of the four sides: Level One
					// is 135, Levels Two to Seven are 116, and Level Eight is 183.
					LevelOneRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1.0f);
					LevelTwoRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelThreeRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelFourRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelFiveRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelSixRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelSevenRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelEightRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1.0f);

					// The pushed look uses yellow-to-amber triples instead of greys; its top side
					// starts from white at Level One, then 254, 214, 50 for Levels Two to Seven
					// and 254, 212, 38 for Level Eight.
					LevelOneTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
					LevelTwoTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelThreeTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelFourTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelFiveTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelSixTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelSevenTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelEightTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1.0f);

					// Bottom pushed pens darken toward 205, 164, 0, with a lighter 230, 209, 127
					// at Level One and 230, 184, 0 at Level Eight.
					LevelOneBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1.0f);
					LevelTwoBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelThreeBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelFourBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelFiveBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelSixBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelSevenBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelEightBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1.0f);

					// Left pushed pens repeat 254, 225, 102 for Levels One to Seven; only Level
					// Eight differs, at 254, 204, 0.
					LevelOneLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelTwoLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelThreeLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelFourLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelFiveLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelSixLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelSevenLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelEightLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1.0f);

					// Right pushed pens are the darkest amber set: 204, 163, 0 at Level One, 153,
					// 122, 0 for Levels Two to Seven and 229, 184, 0 at Level Eight.
					LevelOneRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1.0f);
					LevelTwoRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelThreeRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelFourRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelFiveRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelSixRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelSevenRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelEightRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1.0f);

					// Change size and location
					this.Location = new System.Drawing.Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
					// Before leaving case 1 the control was moved by
					// iPixelsToMoveButtonWhenPressed on both axes while its Size stayed unchanged;
					// for example, a rectangle at (10, 20) with an offset of 2 puts the button at
					// (12, 22), so a pressed button sits down and to the right of rectImage when
					// the offset is positive.
					break;

				// Case 2 starts unpressed and centres the text the same way as case 1: half the
				// control width minus half the text width, each rounded separately; for a width of
				// 120 and a text width of 47.6 this gives 60 - 24 = 36, and since Math.Round
				// rounds halves to even, a text width of 45 gives 60 - 22 = 38. The vertical
				// offset after the switch follows the same pattern for every type.
				case 2:
					////////////////////////////
					// DETERMINATE DIMENSIONS //
					////////////////////////////

					fXTextPosition = (int)Math.Round((double)this.Width / 2) - (int)Math.Round((double)myTextSizeF.Width / 2);

					////////////////////////////////////////
					// HERE ARE THE COLOURED OFF BORDERS //
					//////////////////////////////////////

					// TopTargetArrow PylonForm BLACKCutOff SOLID
					LevelOneTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
					// The target-arrow and pushed triples in case 2 are the same as in case 1, so
					// a color change in one case has to be repeated in the other for types 1 and 2
					// to look alike.
					LevelTwoTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelThreeTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelFourTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelFiveTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelSixTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelSevenTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
					LevelEightTopTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1.0f);

					// The bottom target-arrow greys repeat the case 1 values of 205, 155 and 175.
					LevelOneBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1.0f);
					LevelTwoBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelThreeBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelFourBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelFiveBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelSixBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelSevenBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
					LevelEightBottomTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1.0f);

					// The left target-arrow greys repeat the case 1 values of 213, 219 and 196.
					LevelOneLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1.0f);
					LevelTwoLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelThreeLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelFourLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelFiveLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelSixLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelSevenLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
					LevelEightLeftTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1.0f);

					// The right target-arrow greys repeat the case 1 values of 135, 116 and 183.
					LevelOneRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1.0f);
					LevelTwoRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelThreeRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelFourRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelFiveRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelSixRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelSevenRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
					LevelEightRightTargetArrowPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1.0f);

					// The top pushed pens repeat the white-to-yellow values used in case 1, even
					// though this type starts unpressed.
					LevelOneTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
					LevelTwoTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelThreeTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelFourTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelFiveTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelSixTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelSevenTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
					LevelEightTopPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1.0f);

					// The bottom pushed pens repeat the case 1 amber values, 230, 209, 127, then
					// 205, 164, 0, then 230, 184, 0.
					LevelOneBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1.0f);
					LevelTwoBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelThreeBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelFourBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelFiveBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelSixBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelSevenBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
					LevelEightBottomPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1.0f);

					// The left pushed pens repeat the case 1 values, with 254, 225, 102 for the
					// first seven levels and 254, 204, 0 at Level Eight.
					LevelOneLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelTwoLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelThreeLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelFourLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelFiveLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelSixLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelSevenLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
					LevelEightLeftPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1.0f);

					// The right pushed pens repeat the case 1 values, 204, 163, 0, then 153, 122,
					// 0, then 229, 184, 0.
					LevelOneRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1.0f);
					LevelTwoRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelThreeRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelFourRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelFiveRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelSixRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelSevenRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
					LevelEightRightPushedPen = new System.Drawing.Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1.0f);
					// Case 2 neither sets bButtonPressed nor moves the control, so the button
					// stays exactly at the rectangle's corner and the pressed flag keeps the value
					// it held before the switch.
					break;
			}

			// Determinate values for the window
			fYTextPosition = (int)Math.Round((double)this.Height / 2) - (int)Math.Round((double)myTextSizeF.Height / 2);

			// CREATE THE BACK BUTTON UP POSITION
			BackGroundBitmap = new Bitmap(rectImage.Width, rectImage.Height);
			// The background bitmap has the rectangle's exact width and height, which is also the
			// control's Size, so the Image covers the whole control without stretching or gaps.
			Graphics gf = Graphics.FromImage(BackGroundBitmap);
			// Clear fills every pixel with the unpressed color only; no text and no border lines
			// are drawn into this bitmap here, so the pens and text offsets computed above are
			// only stored in fields.
			gf.Clear(colButtonBackColor);
			// Only the Graphics wrapper is disposed; BackGroundBitmap itself has to stay alive,
			// because the next step assigns it to Image and the control displays it from then on.
			gf.Dispose();

			// Set the Background Picture
			Image = BackGroundBitmap;

			// Setting the brushes
			TextBrush = new System.Drawing.SolidBrush(TextColor);

			// Check for resize
			AdjustToScreenSize();
		}
		#endregion
	}
}
