/*
 * Sets up a text-only button drawn inside a PictureBox on the main menu form, in either a pressed
 * or a released starting state. The constructor stores the incoming colours, text, font, button
 * type and calculator, then sizes and places the control from the given rectangle. It measures the
 * text so that it can be centred. It chooses the pressed or released state from the button type.
 * For either state it builds two sets of one-pixel pens, eight levels for each of the four sides.
 * Last, it fills a background bitmap with the normal back colour, shows it as the Image and calls
 * AdjustToScreenSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.GraphicClasses
{
    partial class MenuPictureBoxButton:PictureBox
    {
        /// <summary>
        /// Only iButtonTypeIncoming values 1 (pressed) and 2 (released) are handled by the switch
        /// below. calculatorIncoming is only stored here and is not read anywhere in this
        /// constructor. The rectangle supplies both the control's size and its position.
        /// </summary>
        internal MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, string sTextStringIncoming, Font TextFontIncoming, Color TextColorIncoming, int iButtonTypeIncoming, Calculator calculatorIncoming)
        {
            // This must be assigned before the switch, because every pen colour below reads
            // mainMenuForm.colorToSHow. A null form makes type 1 or 2 throw a
            // NullReferenceException at the first pen.
            this.mainMenuForm = mainMenuFormIncoming;                               //In order to preserve the instance reference
            // The handler is attached right away, so it is wired even if a later step in this
            // constructor throws.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);
            // Records which constructor kind set up this instance. It is stored together with
            // iButtonType_Constructor7, the field this constructor uses to pick the state.
            ClassCreatedBy = enumClassCreatedBy.Constructor7_OnlyText_RadioButton;
            // Border thickness is fixed at four pixels for buttons built by this constructor,
            // whatever the rectangle size.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
            // rectImage keeps the original, unshifted position. Case 1 relies on that to compute
            // its offset Location.
            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // The brush takes the pressed colour at construction time. Assigning
            // colButtonBackColorWhenPressed again later does not recolour sb, because the brush
            // holds its own Color value.
            sb = new SolidBrush(colButtonBackColorWhenPressed);
            sTextString = sTextStringIncoming;
            TextFont = TextFontIncoming;
            TextColor = TextColorIncoming;
            // This stored type drives the switch below, not the parameter directly.
            iButtonType_Constructor7 = iButtonTypeIncoming;
            calculator = calculatorIncoming;

            // Size has to be set before the centring maths, because the later calculations read
            // Width and Height from the control rather than from rectImage.
            Size = new Size(rectImage.Width, rectImage.Height);
            // This is the released-state position. Case 1 overwrites it with a shifted point.
            Location = new Point(rectImage.X, rectImage.Y);

            // The 10x10 size does not matter. The bitmap only provides a Graphics to measure with,
            // and the result depends on the string and font alone.
            Bitmap bmp = new Bitmap(10, 10);                                        //This and the following code snippets are to measure the text string and center it on the button
            Graphics g = Graphics.FromImage(bmp);
            // sz is in float pixels. Its Width feeds the horizontal centring in both cases, and
            // its Height feeds the vertical centring after the switch.
            SizeF sz = g.MeasureString(sTextString, TextFont);
            g.Dispose();

            // Any value other than 1 or 2 matches no case. Then this constructor assigns no pens,
            // no fXTextPosition and no pressed offset, and only the vertical position and
            // background are set afterwards.
            switch (iButtonType_Constructor7)
            {
                case 1:                                                              //In this case the button is Pressed which means body pressing down and the pediments on the upper and left sides of the button are of white colour creating highlight
                    // Only case 1 sets this flag; case 2 leaves bButtonPressed untouched.
                    bButtonPressed = true;
                    // Each half is rounded separately with Math.Round, which rounds .5 to the
                    // nearest even number. Example: Width 120 and sz.Width 53.4 give 60 -
                    // Round(26.7) = 60 - 27 = 33. Text wider than the button makes the result
                    // negative, so drawing starts left of the edge.
                    fXTextPosition = (int)Math.Round((double)Width / 2) - (int)Math.Round((double)sz.Width / 2);        //Centers the text horizontally on the button
                    // Target-arrow set, top side, levels one to eight. Each pen is one pixel wide
                    // and uses equal R, G and B values. Each value is passed through
                    // ReturnColorAfterSettings together with mainMenuForm.colorToSHow, so the
                    // final colour depends on that form setting as well as the numbers.
                    LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                    LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1);
                    // Bottom side of the target-arrow set. Levels two to seven share one value,
                    // while levels one and eight each have their own.
                    LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1);
                    LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1);
                    // Left side of the target-arrow set, following the same pattern of distinct
                    // first and last levels around a shared middle value.
                    LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1);
                    LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1);
                    // Right side of the target-arrow set, using the lowest values of the four
                    // sides.
                    LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1);
                    LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1);

                    // Pushed-pen set: eight levels for each of the four sides, 32 pens in all,
                    // matching the 32 target-arrow pens above. Apart from the first top level,
                    // these use unequal channels with blue lowest. They go through the same
                    // ReturnColorAfterSettings call with mainMenuForm.colorToSHow.
                    LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                    LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);
                    // Bottom side of the pushed set, built in the same way as the other sides.
                    LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                    LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);
                    // Left side of the pushed set. Levels one to seven share one value, and only
                    // level eight differs.
                    LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);
                    // Right side of the pushed set, which closes the 32 pushed pens for this case.
                    LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                    LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);
                    // Shifts the control right and down from the rectangle origin by
                    // iPixelsToMoveButtonWhenPressed on both axes. For a rectangle at (50, 80) and
                    // an offset n, the control sits at (50+n, 80+n). The size is not changed, so
                    // the far edges move by n as well.
                    Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);            //Moves the button down and to the right
                    break;

                // Case 2 builds pens with the same values as case 1. The two states differ here
                // only in that case 2 does not set bButtonPressed and does not move the control,
                // so a colour change must be made in both cases to keep them alike.
                case 2:                                                              //In this case the button is released - i.e. in standard state which means the sloping casts leftupper highlight and rightlower shadow
                    // Same centring formula as case 1. Since Location is not shifted here, the
                    // text stays at the rectangle's own position.
                    fXTextPosition = (int)Math.Round((double)Width / 2) - (int)Math.Round((double)sz.Width / 2);    //Centers the text horizontally on the button
                    // Target-arrow set for the released state, with the same values and
                    // ReturnColorAfterSettings call as in case 1.
                    LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                    LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1);
                    LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1);
                    LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1);
                    LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1);
                    LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1);
                    LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1);
                    LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1);

                    // Pushed set for the released state. These pens are created here too, with the
                    // same values as in case 1.
                    LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                    LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);
                    LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                    LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);
                    LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);
                    LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                    LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);
                    break;
            }

            // This runs for every button type, including those that match no case. Example: Height
            // 40 and sz.Height 15.2 give 20 - Round(15.2) = 20 - 15 = 5. Like the horizontal
            // value, it uses the size set at the start, before AdjustToScreenSize runs.
            fYTextPosition = (int)Math.Round((double)Height / 2) - (int)Math.Round((double)sz.Height / 2);                    //Centers the text vertically on the button

            // The bitmap uses rectImage's size, which equals the control's size at this point. For
            // a 0-width or 0-height rectangle the Bitmap constructor throws an ArgumentException.
            BackGroundBitmap = new Bitmap(rectImage.Width, rectImage.Height);                       //To draw the initial image in the same color as the background
            Graphics graph = Graphics.FromImage(BackGroundBitmap);
            // Fills with the normal back colour in both states. The pressed colour lives only in
            // sb, so a pressed button starts with the same plain background as a released one.
            graph.Clear(colButtonBackColor);
            graph.Dispose();

            // Hands the filled bitmap to the PictureBox, so it becomes the visible surface of the
            // control.
            Image = BackGroundBitmap;                                                               //Set the Image of the parent bitmap class
            // Built after the switch, so the text brush is the same for every button type.
            TextBrush = new SolidBrush(TextColor);
            // Called last, after the position, text offsets and background have been set from the
            // unscaled rectangle. Whatever it changes applies on top of those values.
            AdjustToScreenSize();
        }
    }
}
