/*
 * Builds a text-only button control on top of PictureBox. The constructor copies the caller's
 * rectangle, colours, text and font into fields, sizes and places the control from the rectangle,
 * and measures the text once to work out where it will be drawn. The button-type number then picks
 * one of four branches. Every branch assigns the same 64 one-pixel pens: eight levels for each of
 * four sides, in a TargetArrow set and a Pushed set, each colour passed through
 * ReturnColorAfterSettings together with the main form's colorToSHow. Type 8 also overrides both
 * background colours and shifts the control, and the last steps fill a background bitmap, make it
 * the Image, create the text brush and call AdjustToScreenSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Controls
{
    public partial class MenuPictureBoxButton : PictureBox
    {
        /// <summary>
        /// Builds the text-only button. Order matters in three places. The form must be stored
        /// before the switch, because every branch reads mainMenuForm.colorToSHow. Size must be set
        /// before the text offsets, because they read this.Width and this.Height. Type 8's colour
        /// override must run before the background bitmap is filled, so that the fill uses the
        /// overridden colour. The backColor and TextColor arguments are stored as given and are not
        /// passed through ReturnColorAfterSettings, unlike every pen colour.
        /// </summary>
        public MenuPictureBoxButton(Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                    Rectangle imgRectangleIncoming,
                                    Color backColor,
                                    Color backColorWhenPressed,
                                    string sTextStringIncoming,
                                    Font TextFontIncoming,
                                    Color TextColorIncoming,
                                    int iButtonTypeIncoming)
        {
            // All four switch branches call ReturnColorAfterSettings with
            // mainMenuForm.colorToSHow, so this field must hold a form before the switch runs. If
            // a null form is passed, this line succeeds, but the first pen line of whichever
            // branch is chosen throws NullReferenceException. By then the size, location and text
            // measurement have already been set on the half-built control.
            mainMenuForm = mainMenuFormIncoming; // Saving the Main Form that called this class
            // The Disposed handler is attached before any pen, brush or bitmap is created here. It
            // is subscribed once per instance, and this constructor never unsubscribes it.
            Disposed += new System.EventHandler(PictureBoxButton_Disposed);

            // Records that this text-only constructor built the instance. Within this file the
            // value is only written, never read, so any code that branches on it lives elsewhere
            // in the class.
            ClassCreatedBy = enumClassCreatedBy.Constructor6_OnlyText_SpecialButtons;

            // The border thickness is fixed at the four-pixel setting for every button type this
            // constructor accepts. No branch of the switch below changes it.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

            // rectImage carries both the position and the size. It is used three times: for Size
            // and Location just below, and for the background bitmap's dimensions near the end.
            // Type 8 moves the control but leaves this field at the caller's coordinates.
            rectImage = imgRectangleIncoming;
            // This is the colour that fills the background bitmap later on. It keeps the caller's
            // value unless the button type is 8, where it is replaced before the fill.
            colButtonBackColor = backColor;
            // This pressed colour is the source of the brush on the next line. Type 8 overwrites
            // it with the same triple it uses for the normal back colour, so in that case the two
            // colours are identical.
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // The brush is built from the pressed colour, not the normal back colour. It is built
            // from the value current at this moment, so type 8 has to create a new brush after
            // changing the colour, or sb would keep the caller's colour.
            sb = new SolidBrush(colButtonBackColorWhenPressed);

            // The text and font stored here are measured a few lines down, and that measurement
            // drives both text offsets.
            sTextString = sTextStringIncoming;
            // A null font makes the MeasureString call below throw ArgumentNullException, because
            // measuring needs a font.
            TextFont = TextFontIncoming;
            // TextColor is stored as given. It becomes the TextBrush colour at the end of the
            // constructor without passing through ReturnColorAfterSettings.
            TextColor = TextColorIncoming;
            // The type number is saved in a field and then used as the switch value below. Only 1,
            // 2 and 8 have their own cases; any other integer, including 0 or a negative number,
            // takes the default branch.
            iButtonType_Constructor6 = iButtonTypeIncoming;

            // Size is copied from rectImage before the switch on purpose. The horizontal centring
            // in cases 1, 2 and 8, and the vertical offset after the switch, both read this.Width
            // and this.Height. If those were computed before this line, they would use the
            // PictureBox's default size.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            // This places the control at the rectangle's corner. Type 8 replaces the location
            // again near the end of its branch, and the other types keep this position.
            this.Location = new Point(rectImage.X, rectImage.Y);

            // A throwaway 10×10 bitmap provides a Graphics object only so the text can be measured
            // before the control has a real image. The bitmap's own size does not limit the
            // measurement.
            Graphics gr = Graphics.FromImage(new Bitmap(10, 10));

            // This holds the measured text size in floating-point pixels. Both fXTextPosition and
            // fYTextPosition subtract half of it from half the control's size.
            SizeF sizef = new SizeF();
            // MeasureString returns the width and height the text needs in this font. Only this
            // one measurement is taken, so changing the text or font after construction does not
            // update the offsets computed here.
            sizef = gr.MeasureString(sTextString, TextFont);

            // The measuring Graphics is released right after use. It is not needed again, because
            // the offsets below use only the stored sizef.
            gr.Dispose();

            // The type number chooses four things: the horizontal text offset, the 32 TargetArrow
            // pen colours, whether the back colours are overridden, and whether the control is
            // shifted. The 32 Pushed pen colours are the same in all four branches. Every branch
            // assigns every one of the 64 pen fields, so no pen is left unset whichever branch
            // runs.
            switch (iButtonType_Constructor6)
            {
                // Type 1 centres the text horizontally and uses the neutral TargetArrow triples.
                // It assigns exactly the same values as type 2; within this constructor, the two
                // types differ only in the number stored in iButtonType_Constructor6.
                case 1:
                    // Centres the text horizontally by subtracting half the measured width from
                    // half the control width, rounding each half on its own. Math.Round rounds
                    // halves to even, so for Width 201 and a text width of 87.4 this gives
                    // Round(100.5) = 100 and Round(43.7) = 44, so the offset is 56. Text wider
                    // than the control gives a negative offset: 200 wide with 250 of text gives
                    // 100 − 125 = −25.
                    fXTextPosition = (int)(Math.Round(this.Width / 2d) - Math.Round(((double)(sizef.Width / 2))));

                    // Each pen is one pixel wide, and its colour is what ReturnColorAfterSettings
                    // returns for colorToSHow and an RGB triple. colorToSHow is read once here, so
                    // these pens keep the colours worked out at construction. In this top group,
                    // level One has its own triple, levels Two to Seven share 206,206,206, and
                    // level Eight has 203,203,203.
                    LevelOneTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                    LevelTwoTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelThreeTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelFourTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelFiveTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelSixTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelSevenTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelEightTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1);

                    // The bottom TargetArrow group follows the same layout: a separate level One
                    // triple (205), a shared triple for levels Two to Seven (155), and a separate
                    // level Eight triple (175).
                    LevelOneBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1);
                    LevelTwoBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelThreeBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelFourBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelFiveBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelSixBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelSevenBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelEightBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1);

                    // In the left group, level One (213) is slightly lower than the shared
                    // Two-to-Seven value (219), and level Eight (196) is lower again. The top and
                    // bottom groups do not follow this ordering of values.
                    LevelOneLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1);
                    LevelTwoLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelThreeLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelFourLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelFiveLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelSixLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelSevenLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelEightLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1);

                    // The right TargetArrow group uses the lowest triples of the four sides in
                    // this branch: 135 for level One, 116 for Two to Seven, and 183 for Eight.
                    LevelOneRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1);
                    LevelTwoRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelThreeRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelFourRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelFiveRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelSixRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelSevenRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelEightRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1);

                    // The Pushed set begins here. All four branches give these 32 pens identical
                    // triples, so changing a Pushed colour means editing it in each branch. Level
                    // One top is 255,255,255 in both the TargetArrow and Pushed sets of every
                    // branch.
                    LevelOneTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                    LevelTwoTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelThreeTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFourTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFiveTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSixTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSevenTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelEightTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

                    // The bottom Pushed group pairs 230,209,127 at level One with 205,164,0 for
                    // levels Two to Seven and 230,184,0 at level Eight. These are the same numbers
                    // that cases 2 and 8 and the default branch use.
                    LevelOneBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                    LevelTwoBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelThreeBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFourBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFiveBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSixBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSevenBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelEightBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);

                    // In the left Pushed group, levels One through Seven share 254,225,102 and
                    // only level Eight differs (254,204,0). So, unlike most groups, level One has
                    // no separate value here.
                    LevelOneLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelTwoLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelThreeLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFourLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFiveLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSixLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSevenLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelEightLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

                    // The right Pushed group closes the set with the usual layout: its own level
                    // One triple, a shared Two-to-Seven triple, and its own level Eight triple.
                    LevelOneRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                    LevelTwoRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelThreeRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFourRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFiveRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSixRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSevenRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelEightRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);

                    // Type 1 leaves both back colours, sb and the location exactly as the caller's
                    // arguments set them.
                    break;

                // Type 2 repeats type 1 value for value: the same centring formula, the same 32
                // TargetArrow triples and the same 32 Pushed triples. A change meant for both
                // types has to be made in both cases.
                case 2:
                    // This is the same centring as type 1, so a button of either type with the
                    // same width, text and font gets the same offset.
                    fXTextPosition = (int)(Math.Round(this.Width / 2d) - Math.Round(((double)(sizef.Width / 2))));

                    // The top TargetArrow group for type 2 again uses 255 at level One, 206 for
                    // Two to Seven and 203 at level Eight, matching type 1.
                    LevelOneTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);

                    LevelTwoTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelThreeTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelFourTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelFiveTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelSixTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelSevenTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                    LevelEightTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1);

                    // Bottom TargetArrow values for type 2 match type 1: 205, then 155 shared,
                    // then 175.
                    LevelOneBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1);
                    LevelTwoBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelThreeBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelFourBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelFiveBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelSixBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelSevenBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                    LevelEightBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1);

                    // Left TargetArrow values for type 2 match type 1: 213, then 219 shared, then
                    // 196.
                    LevelOneLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1);
                    LevelTwoLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelThreeLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelFourLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelFiveLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelSixLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelSevenLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                    LevelEightLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1);

                    // Right TargetArrow values for type 2 match type 1: 135, then 116 shared, then
                    // 183.
                    LevelOneRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1);
                    LevelTwoRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelThreeRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelFourRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelFiveRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelSixRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelSevenRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                    LevelEightRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1);

                    // From here on, type 2's Pushed pens repeat the Pushed triples used by every
                    // branch.
                    LevelOneTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);

                    LevelTwoTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelThreeTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFourTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFiveTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSixTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSevenTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelEightTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

                    LevelOneBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                    LevelTwoBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelThreeBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFourBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFiveBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSixBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSevenBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelEightBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);

                    LevelOneLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelTwoLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelThreeLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFourLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFiveLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSixLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSevenLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelEightLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

                    LevelOneRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                    LevelTwoRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelThreeRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFourRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFiveRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSixRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSevenRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelEightRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);

                    // Like type 1, type 2 keeps the caller's back colours and location.
                    break;

                // Type 8 centres the text like types 1 and 2, but its TargetArrow triples differ
                // from theirs on all four sides, while its Pushed triples are the common ones.
                // After the pens it replaces both back colours, rebuilds sb and moves the control,
                // which no other branch does.
                case 8:
                    // The same centring formula as types 1 and 2. It uses this.Width, which the
                    // later location shift does not change, so moving the control has no effect on
                    // this offset.
                    fXTextPosition = (int)(Math.Round(this.Width / 2d) - Math.Round(((double)(sizef.Width / 2))));

                    // Level One top keeps 255,255,255, matching the other branches. Levels Two to
                    // Seven then switch to 254,173,50 and level Eight to 254,168,38.
                    LevelOneTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);

                    LevelTwoTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                    LevelThreeTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                    LevelFourTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                    LevelFiveTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                    LevelSixTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                    LevelSevenTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                    LevelEightTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 168, 38), 1);

                    // The type 8 bottom TargetArrow group keeps the layout of a separate One, a
                    // shared Two to Seven and a separate Eight, using 230,189,127, then 205,123,0,
                    // then 230,138,0.
                    LevelOneBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 189, 127), 1);
                    LevelTwoBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                    LevelThreeBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                    LevelFourBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                    LevelFiveBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                    LevelSixBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                    LevelSevenBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                    LevelEightBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 138, 0), 1);

                    // In the type 8 left TargetArrow group, level Eight takes the same 254,194,102
                    // as levels Two to Seven, so only level One stands apart. Types 1 and 2 and
                    // the default branch give level Eight its own triple here.
                    LevelOneLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 184, 77), 1);
                    LevelTwoLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                    LevelThreeLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                    LevelFourLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                    LevelFiveLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                    LevelSixLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                    LevelSevenLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                    LevelEightLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);

                    // The type 8 right TargetArrow group uses 179,107,0 at level One, 153,92,0
                    // shared, and 242,146,0 at level Eight.
                    LevelOneRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 179, 107, 0), 1);
                    LevelTwoRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                    LevelThreeRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                    LevelFourRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                    LevelFiveRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                    LevelSixRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                    LevelSevenRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                    // This level Eight right triple is the last TargetArrow value specific to type
                    // 8. The Pushed pens that follow repeat the shared values.
                    LevelEightRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 242, 146, 0), 1);

                    // The type 8 Pushed set is identical to that of the other branches, so a
                    // pressed type 8 button uses the same Pushed triples as every other type.
                    LevelOneTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);

                    LevelTwoTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelThreeTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFourTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFiveTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSixTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSevenTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelEightTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

                    LevelOneBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                    LevelTwoBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelThreeBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFourBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFiveBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSixBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSevenBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelEightBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);

                    LevelOneLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelTwoLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelThreeLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFourLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFiveLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSixLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSevenLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelEightLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

                    LevelOneRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                    LevelTwoRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelThreeRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFourRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFiveRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSixRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSevenRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelEightRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);


                    // Change Back Color
                    colButtonBackColor = DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 153, 0);
                    // Both back colours are given the same triple, so a type 8 button's normal and
                    // pressed background colours are the same value. The caller's backColor and
                    // backColorWhenPressed arguments are therefore ignored for this type, although
                    // they were stored earlier.
                    colButtonBackColorWhenPressed = DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 153, 0);
                    // sb was first built from the caller's pressed colour, so it is replaced here
                    // to follow the new value. Because the override happens before the background
                    // bitmap is filled after the switch, that fill also uses the overridden
                    // colour.
                    sb = new SolidBrush(colButtonBackColorWhenPressed);

                    // Change Location because no animation on pressed - Meaning the button is moving

                    this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);
                    // After the shift above, the control sits iPixelsToMoveButtonWhenPressed
                    // pixels right of and below rectImage on each axis. For example, a rectangle
                    // at (100, 40) with a shift of 2 ends up at (102, 42). rectImage itself still
                    // holds (100, 40).
                    break;
                // Any type other than 1, 2 or 8 lands here. It uses a fixed left text offset and
                // its own TargetArrow triples, and leaves the caller's colours and location alone.
                default:
                    // The text starts 40 pixels from the left edge whatever the width or measured
                    // text length. On a button narrower than 40 plus the text width, the text runs
                    // past the right edge.
                    fXTextPosition = 40;

                    // The default top TargetArrow group has 255 at level One, 246,244,208 shared
                    // by Two to Seven, and 246,243,205 at level Eight, giving non-equal components
                    // where types 1 and 2 use equal ones.
                    LevelOneTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                    LevelTwoTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                    LevelThreeTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                    LevelFourTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                    LevelFiveTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                    LevelSixTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                    LevelSevenTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                    LevelEightTopTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);

                    // The default bottom TargetArrow group uses 225,224,206 at level One,
                    // 196,194,158 shared, and 219,217,177 at level Eight.
                    LevelOneBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1);
                    LevelTwoBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                    LevelThreeBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                    LevelFourBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                    LevelFiveBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                    LevelSixBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                    LevelSevenBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                    LevelEightBottomTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1);

                    // The default left TargetArrow group uses 247,245,214 at level One,
                    // 248,247,220 shared, and 244,242,199 at level Eight.
                    LevelOneLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1);
                    LevelTwoLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                    LevelThreeLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                    LevelFourLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                    LevelFiveLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                    LevelSixLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                    LevelSevenLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                    LevelEightLeftTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1);

                    // The default right TargetArrow group uses 171,169,138 at level One,
                    // 146,145,118 shared, and 231,229,186 at level Eight.
                    LevelOneRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1);
                    LevelTwoRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                    LevelThreeRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                    LevelFourRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                    LevelFiveRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                    LevelSixRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                    LevelSevenRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                    LevelEightRightTargetArrowPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1);

                    // The default branch's Pushed pens are the same shared triples found in the
                    // other three branches.
                    LevelOneTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                    LevelTwoTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelThreeTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFourTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelFiveTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSixTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelSevenTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                    LevelEightTopPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

                    LevelOneBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                    LevelTwoBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelThreeBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFourBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelFiveBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSixBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelSevenBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                    LevelEightBottomPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);

                    LevelOneLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelTwoLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelThreeLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFourLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelFiveLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSixLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelSevenLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                    LevelEightLeftPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

                    LevelOneRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                    LevelTwoRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelThreeRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFourRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelFiveRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSixRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelSevenRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                    LevelEightRightPushedPen = new Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);
                    // The default branch keeps the caller's back colours, sb and location
                    // unchanged.
                    break;
            }

            // The vertical offset is computed after the switch, so every type is centred
            // vertically the same way, including the default branch, which uses a fixed horizontal
            // offset. For Height 40 and a text height of 18.5: Round(20) = 20 and Round(9.25) = 9,
            // so the offset is 11.
            fYTextPosition = (int)(Math.Round(this.Height / 2d) - Math.Round(((double)(sizef.Height / 2))));

            // The bitmap takes its size from rectImage, which for type 8 is still the unshifted
            // rectangle. The size is the same either way, because the shift only moves the
            // control. A zero or negative width or height makes the Bitmap constructor throw
            // ArgumentException.
            BackGroundBitmap = new Bitmap(rectImage.Width, rectImage.Height);

            // This Graphics is used only to clear the whole bitmap to colButtonBackColor. That is
            // the caller's back colour, or for type 8 the overridden one.
            Graphics g = Graphics.FromImage(BackGroundBitmap);

            ////// Draw the background in the BackGroundBitmap
            g.Clear(colButtonBackColor);

            // Disposing the Graphics releases only the drawing surface. The filled pixels stay in
            // BackGroundBitmap, which is then set as the control's Image.
            g.Dispose();

            // Starting to set the images of the button class
            this.Image = BackGroundBitmap;

            // The text brush is created straight from TextColor, without the colorToSHow
            // adjustment that every pen colour went through. Together with fXTextPosition and
            // fYTextPosition, it holds everything this constructor prepares for the text.
            TextBrush = new System.Drawing.SolidBrush(TextColor);

            // AdjustToScreenSize is called last, once the size, location, text offsets, background
            // image, sb and TextBrush all hold their final values from this constructor.
            AdjustToScreenSize();
        }
    }
}
