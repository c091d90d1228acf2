/*
 * Builds a text-only PictureBoxButton, the variant this class's enum labels as a radio button. It
 * copies the placement rectangle, colours, text and font into fields shared with the rest of the
 * partial class, subscribes to the calculator's minus and plus events, and sizes and places the
 * control from the rectangle. The measured size of the label is used to centre the text. The
 * caller's type number picks a setup branch: types 1 and 2 build the same 64 border pens, and type
 * 1 also starts pressed and moved. The constructor then fills a background bitmap with the normal
 * back colour, sets it as the Image, creates the text brush and calls AdjustToScreenSize last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GlobalSettings;

namespace ZalriVia.GraphicClasses
{
    internal partial class PictureBoxButton : PictureBox
    {
        /// <summary>
        /// Takes the owning menu form, the placement rectangle in the parent's coordinates, the
        /// normal and pressed back colours, the label text, font and colour, a type number and a
        /// calculator. Only types 1 and 2 have a branch below; any other value skips all pen
        /// creation and never sets the horizontal text position. The code dereferences
        /// mainMenuFormIncoming and calculatorIncoming, so passing null for either throws a
        /// NullReferenceException during construction.
        /// </summary>
        internal PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, String sTextStringIncoming, Font TextFontIncoming, Color TextColorIncoming, int iButtonTypeIncoming, Calculator calculatorIncoming)
        {
            //Give a reference to the local main menu form
            mainMenuForm = mainMenuFormIncoming;
            // The Disposed handler is attached before anything else is set up, so
            // PictureBoxButton_Disposed runs whenever this control is disposed, however far
            // construction has got.
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);
            
                // Stores the enum value for this construction path and a four-pixel border
                // thickness in shared fields; this constructor does not read either of them again.
                ClassCreatedBy = PictureBoxButton.enumClassCreatedBy.Constructor7_OnlyText_RadioButton;
                // Both enum fields are written before any drawing field, so other members that
                // read them see them set as soon as the object exists.
                PixelThicknessOfBorderLines = PictureBoxButton.enumPixelThicknessOfBorderLines.Four_Pixels;
                // Picture box control initialization
                rectImage = imgRectangleIncoming;
                // The normal back colour is used below to fill the background bitmap; the pressed
                // colour is kept separately.
                colButtonBackColor = backColor;
                colButtonBackColorWhenPressed = backColorWhenPressed;
                // The brush sb is created once per button from the pressed colour, not from the
                // normal one.
                sb = new SolidBrush(colButtonBackColorWhenPressed);
                // The label text, font, colour and type number are kept in fields because the
                // measurement, the switch and the text brush below read them from these fields
                // rather than from the parameters.
                sTextString = sTextStringIncoming;
                TextFont = TextFontIncoming;
                TextColor = TextColorIncoming;
                // iButtonType_Constructor7 is the value the switch tests; only 1 and 2 lead to any
                // setup there.
                iButtonType_Constructor7 = iButtonTypeIncoming;
                //Get a reference to the calculator
                calculator = calculatorIncoming;
                // Subscribing gives the calculator a reference to this button through its
                // MinusButtonPressed event. The button stays reachable from the calculator until
                // the handler is removed, and each button constructed adds one more handler.
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
                // The same holds for PlussButtonPressed; both events are wired before any drawing
                // state exists.
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                // Size has to be set before the centring arithmetic, because that arithmetic reads
                // this.Width and this.Height rather than rectImage. If these two lines moved after
                // the switch, the text would be centred against whatever size the control had
                // before.
                this.Size = new Size(rectImage.Width, rectImage.Height);
                // Location starts at the rectangle's corner. Type 1 moves it again inside the
                // switch; type 2 and any other type keep it here.
                this.Location = new Point(rectImage.X, rectImage.Y); 
                //Get xPosition of centered text
                Graphics g = Graphics.FromImage(new Bitmap(10, 10)); //create dummy object to retrieve right width for text size
                // The 10 by 10 bitmap only supplies a Graphics context for measuring; its size
                // does not limit the result. The horizontal centring in each branch rounds half
                // the width and half the text width separately with Math.Round, which rounds
                // halves to even. With a width of 120 and a text width of 47.3 the position is 60
                // - 24 = 36. A text width of 45 gives 60 - 22 = 38, because 22.5 rounds to 22.
                SizeF fSizeOfString = g.MeasureString(sTextString, TextFont);
                // The measuring Graphics is released right after its single use; the SizeF already
                // held in fSizeOfString stays valid for both centring formulas.
                g.Dispose();
                // The switch picks the setup by the stored type number. Both branches compute the
                // same horizontal text position and build 64 pens one pixel wide: eight levels for
                // each of the four sides, in a target-arrow set and a pushed set. Each colour
                // comes from SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings,
                // called with mainMenuForm.colorToSHow and an RGB triple. That value is read once,
                // here, so the pens reflect the setting in force at construction.
                switch (iButtonType_Constructor7)
                {
                    // Type 1 differs from type 2 in two ways only: it marks the button as pressed,
                    // and after the pens it moves the control diagonally by
                    // iPixelsToMoveButtonWhenPressed.
                    case 1: //Type 1: Radio button; the following code belongs to this type 1:

                        // Because of this assignment a type 1 button exists in the pressed state
                        // from the start; the type 2 branch never assigns bButtonPressed.
                        bButtonPressed = true; //The button is per definition pressed when it is created

                        //Get position of text
                        fXTextPosition = (int)Math.Round((double)this.Width / 2) - (int)Math.Round((double)fSizeOfString.Width / 2);
                        // In the top target-arrow set, level One has its own triple, levels Two to
                        // Seven share one, and level Eight has a third. The bottom, left and right
                        // target-arrow sets below follow the same one, six, one grouping with
                        // their own values.
                        LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
                        LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1.0f);

                        // The bottom target-arrow pens use the one, six, one grouping: level One,
                        // then a triple shared by Two to Seven, then level Eight.
                        LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1.0f);
                        LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1.0f);

                        // In the left target-arrow set, level One's triple differs from the one
                        // shared by Two to Seven, and level Eight differs from both.
                        LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1.0f);
                        LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1.0f);

                        // The right target-arrow set has the same grouping; its shared triple for
                        // levels Two to Seven differs from both end levels.
                        LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1.0f);
                        LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1.0f);

                        //Colors of having pressed a radiobutton
                        LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
                        // In the pushed set, top level One uses the same triple as top
                        // target-arrow level One, while levels Two to Seven share another triple
                        // and level Eight has its own.
                        LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1.0f);

                        // The bottom pushed pens use the one, six, one grouping, with a separate
                        // triple for each end level.
                        LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1.0f);
                        LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1.0f);

                        // The left pushed pens break the grouping: levels One to Seven all use one
                        // triple and only level Eight differs. Editing level One here therefore
                        // does not match how the other sides are arranged.
                        LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1.0f);

                        // The right pushed pens return to the one, six, one grouping.
                        LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1.0f);
                        LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        // LevelEightRightPushedPen is the last of the 64 pens. Every pen field
                        // assigned in this branch is assigned again, with the same arguments, in
                        // the type 2 branch, so any colour change must be made in both places.
                        LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1.0f);

                        //Correct drawing if type 1
                        this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed); 

                        // Before this break, type 1 has already moved Location by
                        // iPixelsToMoveButtonWhenPressed on both axes. For example, with a
                        // rectangle at (10, 20) and a shift of 2, the control sits at (12, 22)
                        // while its Size still matches the rectangle.
                        break;

                    // Type 2 repeats the text position and all 64 pens of type 1, but it sets no
                    // pressed flag and keeps Location at the rectangle's corner.
                    case 2: //Button type 2:

                        //Get position of text
                        fXTextPosition = (int)Math.Round((double)this.Width / 2) - (int)Math.Round((double)fSizeOfString.Width / 2);

                        // The top target-arrow triples are the same as in the type 1 branch, level
                        // by level.
                        LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
                        LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1.0f);
                        LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1.0f);

                        // The bottom target-arrow triples are the same as in the type 1 branch.
                        LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1.0f);
                        LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1.0f);
                        LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1.0f);

                        // The left target-arrow triples are the same as in the type 1 branch, with
                        // level One apart from Two to Seven.
                        LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1.0f);
                        LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1.0f);
                        LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1.0f);

                        // The right target-arrow triples are the same as in the type 1 branch.
                        LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1.0f);
                        LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1.0f);
                        LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1.0f);

                        //Colors of having pressed a radiobutton
                        LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1.0f);
                        // The pushed pens for type 2 match type 1 field by field, including the
                        // left side, where levels One to Seven share a single triple.
                        LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1.0f);
                        LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1.0f);

                        LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1.0f);
                        LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1.0f);
                        LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1.0f);

                        LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1.0f);
                        LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1.0f);

                        // The right pushed pens end the type 2 setup. After this branch all 64 pen
                        // fields hold new Pen objects, just as after the type 1 branch.
                        LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1.0f);
                        LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1.0f);
                        LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1.0f);

                        // A type number other than 1 or 2 falls past the switch without a default
                        // branch. The pen fields then keep whatever they held before, and only the
                        // vertical text position, bitmap, Image, brush and screen adjustment below
                        // are set.
                        break;
                }
                //Get yPosition of centered text
                fYTextPosition = (int)Math.Round((double)this.Height / 2) - (int)Math.Round((double)fSizeOfString.Height / 2);
                // Create the bitmap
                BackGroundBitmap = new Bitmap(rectImage.Width, rectImage.Height);
                // The bitmap is sized from rectImage, which equals the Size set above, so it
                // covers the control exactly. A Graphics is opened on it only to fill it.
                Graphics gra = Graphics.FromImage(BackGroundBitmap);
                // Clear fills every pixel with the normal back colour. Nothing else is drawn onto
                // this bitmap here, so neither the label nor any border is part of the image.
                gra.Clear(colButtonBackColor);
                // Disposing the Graphics releases it but keeps the painted pixels in
                // BackGroundBitmap, which is then assigned to Image.
                gra.Dispose();
                // Use the bitmap as a button image
                Image = BackGroundBitmap;
                // Create Brush with the ForeColor
                TextBrush = new SolidBrush(TextColor);
                
                // AdjustToScreenSize is called last, after Location, Size, both text positions,
                // Image and TextBrush are set. The vertical position it receives uses the same
                // halving as the horizontal one: a height of 40 and a text height of 18.6 give 20
                // - 19 = 1.
                AdjustToScreenSize();
            
        }

      
    }
}
