/*
 * Builds a text-only, radio-style variant of PictureBoxButton whose size and position come from
 * one rectangle and whose text is centred on a plain background image. The constructor stores the
 * form, colours, text and calculator. It subscribes to the calculator's minus and plus events,
 * then measures the text so it can compute a centred drawing offset. The button type then picks
 * the starting state: type 1 starts pressed and offset, type 2 starts unpressed. Both types build
 * the same two sets of thirty-two one-pixel border pens from mainMenuForm.colorToSHow. It finishes
 * by filling the background bitmap, making the text brush and calling AdjustToScreenSize, so the
 * steps depend on fields set earlier in the same constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Controls
{
	public partial class PictureBoxButton : PictureBox
	{
        /// <summary>
        /// Takes every value this variant needs in one call. iButtonTypeIncoming should be 1 or 2:
        /// any other value creates no pens and leaves fXTextPosition unset by this constructor,
        /// though the background, text brush and vertical text offset are still set up.
        /// </summary>
        public PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, String sTextStringIncoming, Font TextFontIncoming, Color TextColorIncoming, int iButtonTypeIncoming, Calculator calculatorIncoming)
		{
			// Stored first because every pen built in the switch reads mainMenuForm.colorToSHow; a
			// null form makes case 1 or 2 throw a NullReferenceException there.
			mainMenuForm = mainMenuFormIncoming;

			// Hooks PictureBoxButton_Disposed so it runs when this control is disposed; the
			// handler is declared in another part of this partial class.
			this.Disposed+=new EventHandler(PictureBoxButton_Disposed); 

			// Tags the instance with the constructor that built it, so shared members of the
			// partial class can tell this text-only radio variant apart from the others.
			this.ClassCreatedBy = enumClassCreatedBy.Constructor7_OnlyText_RadioButton;

			// Border thickness for this variant is fixed at four pixels whatever the rectangle
			// size.
			this.PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
            
			// rectImage is the single source of geometry: its Width and Height become the control
			// size, its X and Y the location, and the same size is used for the background bitmap
			// further down.
			rectImage = imgRectangleIncoming;
			// Unpressed background colour; it is the only colour painted into BackGroundBitmap
			// below, whatever the button type.
			colButtonBackColor = backColor;
			colButtonBackColorWhenPressed = backColorWhenPressed;
			// sb is built from the pressed colour just stored, so this line must stay after the
			// assignment to colButtonBackColorWhenPressed or it would capture a default colour
			// instead.
			sb = new SolidBrush(this.colButtonBackColorWhenPressed);

			// Text, font and colour are all needed before the MeasureString call and before
			// TextBrush is created at the end.
			sTextString = sTextStringIncoming;
			TextFont = TextFontIncoming;
			TextColor = TextColorIncoming;
			// Copied into a field as well as used by the switch below, so later code can check
			// which starting state this button was given.
			iButtonType_Constructor7 = iButtonTypeIncoming;

			// A null calculator throws on the next line, before any size, position or image has
			// been set up.
			calculator = calculatorIncoming;
			// From here on the calculator's event delegates hold a reference to this button, so
			// the button stays reachable from the calculator until these handlers are removed.
			calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
			calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);

			// Size must be set before the switch because fXTextPosition reads this.Width and
			// fYTextPosition reads this.Height; with a zero-size rectangle both offsets become
			// negative half the text size.
			this.Size = new System.Drawing.Size(rectImage.Width, rectImage.Height);
			// Base location; case 1 overwrites it with a shifted point, case 2 keeps it.
			this.Location = new Point(rectImage.X, rectImage.Y);

			// A throwaway 10 by 10 bitmap exists only to obtain a Graphics for measuring;
			// MeasureString's result does not depend on the bitmap's size.
			Graphics _measureGraphicsObject = Graphics.FromImage( new Bitmap(10,10) );
			// The measured size is a SizeF in pixels for this font and string, and is used for
			// both the horizontal and the vertical centring.
			SizeF _sizeOfImageText = _measureGraphicsObject.MeasureString(sTextString, TextFont);
			// The Graphics is released as soon as the size is read, since it is not needed for
			// drawing.
			_measureGraphicsObject.Dispose();

			// Selects the initial state. The two cases compute identical pens and the same
			// horizontal text offset; they differ only in bButtonPressed and the location shift.
			switch(this.iButtonType_Constructor7)
			{
				// Type 1 is the button that starts selected: it is marked pressed and moved by the
				// press offset at the end of the case.
				case 1:
					this.bButtonPressed = true;

					// Centres the text horizontally as half the control width minus half the text
					// width, each rounded separately. Math.Round rounds halves to even: a width of
					// 121 gives 60.5, which rounds to 60, and a text width of 47.3 gives 23.65,
					// which rounds to 24, so the text starts at x = 36.
					fXTextPosition = (int)System.Math.Round((double)this.Width / 2) - (int)System.Math.Round((double)_sizeOfImageText.Width / 2);
				
					// Target-arrow pens, eight levels for each of the four sides, all one pixel
					// wide. Every RGB triple goes through ReturnColorAfterSettings with
					// mainMenuForm.colorToSHow, so the same numbers yield different colours
					// depending on that setting.
					this.LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,255,255,255), 1.0f);
					this.LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,203,203,203), 1.0f);

					// Bottom pens use darker numbers than top pens: 155 for levels two to seven
					// against 206 on top. Levels one and eight again use their own values.
					this.LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,205,205), 1.0f);
					this.LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,175,175,175), 1.0f);

					// Left pens follow the same scheme as the top pens: one value for levels two
					// to seven and separate values for levels one and eight.
					this.LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,213,213,213), 1.0f);
					this.LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,196,196,196), 1.0f);

					// Right pens carry the lowest numbers of the target set: 116 for levels two to
					// seven and 135 for level one.
					this.LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,135,135,135), 1.0f);
					this.LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,183,183,183), 1.0f);

					//Pushed:
					this.LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,255,255,255), 1.0f);
					// The pushed set has the same eight-level, four-side layout as the target set.
					// Level one on top is white in both sets, while the other pushed levels take
					// non-grey triples, with levels two to seven sharing one value per side.
					this.LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,212,38), 1.0f);

					// Bottom pushed pens repeat one triple for levels two to seven, with distinct
					// values for levels one and eight, mirroring the bottom target layout.
					this.LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,230,209,127), 1.0f);
					this.LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,230,184,0), 1.0f);

					// On the left side levels one to seven share a single triple and only level
					// eight differs, unlike the other sides where level one is distinct.
					this.LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,204,0), 1.0f);

					// Right pushed pens have the lowest numbers of the pushed set, matching the
					// right side being the darkest side of the target set.
					this.LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,204,163,0), 1.0f);
					this.LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,229,184,0), 1.0f);

					this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
					break;
				// Type 2 starts unpressed: bButtonPressed is not touched here and the location
				// stays exactly at the rectangle's X and Y.
				case 2:
					// Same horizontal centring as case 1, so either type shows its text at the
					// same offset inside the control.
					fXTextPosition = (int)System.Math.Round((double)this.Width / 2) - (int)System.Math.Round((double)_sizeOfImageText.Width / 2);
				
					// The pen values in this case are identical to case 1, so both types look the
					// same once their pressed state matches.
					this.LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,255,255,255), 1.0f);
					this.LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,206,206,206), 1.0f);
					this.LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,203,203,203), 1.0f);

					this.LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,205,205), 1.0f);
					this.LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,155,155,155), 1.0f);
					this.LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,175,175,175), 1.0f);

					this.LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,213,213,213), 1.0f);
					this.LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,219,219,219), 1.0f);
					this.LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,196,196,196), 1.0f);

					this.LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,135,135,135), 1.0f);
					this.LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,116,116,116), 1.0f);
					this.LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,183,183,183), 1.0f);

					//Pushed:
					this.LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,255,255,255), 1.0f);
					this.LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,214,50), 1.0f);
					this.LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,212,38), 1.0f);

					this.LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,230,209,127), 1.0f);
					this.LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,205,164,0), 1.0f);
					this.LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,230,184,0), 1.0f);

					this.LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,225,102), 1.0f);
					this.LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,254,204,0), 1.0f);

					this.LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,204,163,0), 1.0f);
					this.LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,153,122,0), 1.0f);
					this.LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,229,184,0), 1.0f);
					break;
	}

			// Runs for every button type. Vertical centring works like the horizontal one: for a
			// height of 40 and a text height of 15.2, 20 minus Round(7.6) = 8 gives y = 12.
			fYTextPosition = (int)System.Math.Round((double)this.Height / 2) - (int)System.Math.Round((double)_sizeOfImageText.Height / 2);

			// The background bitmap takes rectImage's size, not the current control size, so it
			// stays matched to the requested rectangle even after later resizing.
			BackGroundBitmap = new Bitmap(rectImage.Width, rectImage.Height);
			Graphics g = Graphics.FromImage(BackGroundBitmap);
			// The bitmap is cleared to the unpressed back colour even for type 1, which starts
			// pressed; only the pressed-colour brush sb reflects the pressed state.
			g.Clear(colButtonBackColor); 
			// The Graphics used for filling is released, but the bitmap itself stays alive because
			// it becomes the control's Image.
			g.Dispose();

			// Assigning the filled bitmap as Image gives the PictureBox its base picture; the text
			// and border pens are separate from it.
			this.Image = BackGroundBitmap;
			// TextBrush is created from TextColor, which must already be set above.
			TextBrush = new SolidBrush(TextColor);

			// Called last so that it runs after size, location, pens, text offsets, image and
			// brushes are all in place, and sees the final values this constructor produced.
			this.AdjustToScreenSize();
		}
	}
}
