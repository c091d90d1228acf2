/*
 * Builds a text-only PictureBoxButton whose face is a plain coloured rectangle with a caption, not
 * a picture. The constructor first copies the caller's rectangle, colours, font, text and type
 * code into the class's shared fields. It then measures the caption once, and the type code picks
 * both the caption's X position and the colours for two pen sets: a target-arrow set and a pushed
 * set, each with eight levels on four sides, so thirty-two pens per set. Each colour goes through
 * SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings together with the form's
 * colorToSHow. Finally it paints a background bitmap in the unpressed colour, shows it as the
 * control's Image, makes the text brush and calls AdjustToScreenSize. The order matters: centring
 * reads Size, and the bitmap reads colourss that type 8 overwrites inside the switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.GraphicClasses
{
    partial class PictureBoxButton : PictureBox
    {
        #region "Constructor6 used when buttons has text only"

        //Constuctor6_ImageHasTextOnlyAndIsUsedForSpecialbuttons
        /// <summary>
        /// Another Constructor with OnlyText 
        /// Added extremily late 
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="imgRectangleIncoming"></param>
        /// <param name="backColor"></param>
        /// <param name="backColorWhenPressed"></param>
        /// <param name="sTextStringIncoming"></param>
        /// <param name="TextFontIncoming"></param>
        /// <param name="TextColorIncoming"></param>
        /// <param name="iButtonTypeIncoming"></param>
        internal PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor, Color backColorWhenPressed, string sTextStringIncoming, Font TextFontIncoming, Color TextColorIncoming, Int32 iButtonTypeIncoming)
        {
            // The form reference is stored before anything else because every branch of the type
            // switch below reads mainMenuForm.colorToSHow for each of its sixty-four pens. If a
            // null form is passed, construction throws a NullReferenceException at the first pen
            // of whichever branch runs. By then the Disposed handler on the next line is already
            // attached and the size, location and text fields are already set.
            mainMenuForm = mainMenuFormIncoming;
            // Subscribes this instance's own Disposed event to PictureBoxButton_Disposed, so that
            // handler runs when the control is disposed. The pens, brushes and bitmap made in this
            // constructor are kept in fields, not in local using blocks, so they stay alive after
            // the constructor returns and can be reached from that handler or from painting code.
            this.Disposed += new System.EventHandler(this.PictureBoxButton_Disposed);

            //Detail information
            ClassCreatedBy = enumClassCreatedBy.Constructor6_OnlyText_SpecialButtons;
            // The border thickness is fixed at the four-pixel setting for every button built by
            // this constructor. No parameter and no type code changes it here, so a text-only
            // button cannot ask for a different border through this path.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

            //Initial graphic variablar
            rectImage = imgRectangleIncoming;

            // Both colours are stored as the caller passed them. Type code 8 replaces both of them
            // inside the switch, so for that type the backColor and backColorWhenPressed arguments
            // have no lasting effect. For every other type code they are used unchanged.
            colButtonBackColor = backColor;
            // The pressed colour is stored separately from the normal one. Only the normal colour
            // fills the background bitmap at the end of this constructor, while the pressed colour
            // is used to build sb.
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // sb is built from the pressed colour, not the normal one. For type 8 it is created
            // again after the pressed colour is overwritten with orange. The brush made on this
            // line is then replaced in the field, so sb always matches the final value of
            // colButtonBackColorWhenPressed.
            sb = new SolidBrush(colButtonBackColorWhenPressed);

            //Set text for button
            sTextString = sTextStringIncoming;
            // The font has to be stored before the measuring block below, which passes it to
            // MeasureString. A null font makes that call throw an ArgumentNullException. The same
            // font decides the width used for centring, so a larger font moves a centred caption
            // further left.
            TextFont = TextFontIncoming;
            // TextColor is stored now but turned into a brush only at the end of the constructor.
            // No branch of the switch changes it, so it is the one colour that is always taken
            // from the caller as given, type 8 included.
            TextColor = TextColorIncoming;

            //To store what type of button
            iButtonType_Constructor6 = iButtonTypeIncoming;

            // Size copies the rectangle's width and height, so the control covers exactly the area
            // it was given. It must be set before the switch, because the centring sums read
            // this.Width and this.Height, and those would still hold the default PictureBox size
            // otherwise.
            this.Size = new Size(rectImage.Width, rectImage.Height);
            // This is the unpressed position at the rectangle's top-left corner. Type 8 sets
            // Location again inside the switch with an offset. For all other type codes this value
            // stays until AdjustToScreenSize is called at the end.
            this.Location = new Point(rectImage.X, rectImage.Y);
            //Text positions------------------------------------------------------
            using (Graphics f = Graphics.FromImage(new Bitmap(10, 10)))
            {
                // The caption is measured once, against the Graphics of a throwaway 10 by 10
                // bitmap. Only the font metrics matter for measuring, and no drawing surface of
                // the control is used. Both the X centring in cases 1, 2 and 8 and the Y centring
                // after the switch come from this one SizeF, so the two always agree on the same
                // text and font.
                SizeF sfTextSize = f.MeasureString(sTextString, TextFont);

                // The stored type code chooses the caption's X position and the pen colours. Codes
                // 1 and 2 centre the text with grey target pens. Code 8 centres the text, forces
                // orange back colours, uses orange target pens and shifts the location. Every
                // other value, including 0 and negative numbers, goes to default, which uses a
                // fixed left inset and off-white target pens.
                switch ((Int32)iButtonType_Constructor6)
                {
                    case 1://GRAY - WINDOWS MOBILE DEVICE
                        // Centres the caption across the control by taking half the control width
                        // minus half the text width, with each half rounded on its own. For
                        // example, Width 200 and a measured width of 61.4 give 100 minus 31, so X
                        // is 69. Math.Round rounds halves to the nearest even number by default,
                        // so a text width of 61 gives 30.5, which rounds to 30, and X becomes 70.
                        // Text wider than the control gives a negative X.
                        fXTextPosition = (Int32)System.Math.Round((this.Width / 2.0F)) - (Int32)System.Math.Round((sfTextSize.Width / 2.0F));

                        //ARROW TARGET around button
                        //UPPER-------------------------------
                        LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                        // On the top side, as on most sides in every scheme here, level one and
                        // level eight each have their own colour, while levels two to seven share
                        // a single colour. To change the middle colour evenly, the same change has
                        // to be made on all six of those lines.
                        LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        // Level three repeats the level two colour of 206. The repeated values are
                        // written out one by one, not shared through a variable, so each line must
                        // be edited separately.
                        LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        // Level eight on the top side is 203, a little lower than the 206 of the
                        // middle levels. Level one is 255, the highest value in this scheme, so
                        // the top row starts at full white.
                        LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1);

                        //BOTTOM-------------------------------
                        LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1);
                        // The bottom target-arrow colours are lower than the top ones: 155 for the
                        // middle levels, against 206 on the top. So in this grey scheme the bottom
                        // side is set darker than the top.
                        LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        // Bottom level eight is 175, brighter than the bottom middle levels at 155
                        // but still below every top-side level.
                        LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1);
                        //-------------------------------

                        //LEFT
                        LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1);
                        // On the left side, level one (213) is slightly lower than the middle
                        // levels (219). This is the reverse of the top side, where level one is
                        // the brightest of its side.
                        LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        // Left level eight drops to 196, below the left middle levels, so on this
                        // side both outer levels are darker than the middle ones.
                        LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1);

                        //RIGHT
                        LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1);
                        // The right side has the lowest values of the four sides in this scheme:
                        // 116 for the middle levels and 135 for level one. It pairs with the
                        // darker bottom side against the lighter top and left sides.
                        LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        // Right level eight jumps up to 183, well above the right middle levels,
                        // so this side's last level is much lighter than the six before it.
                        LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1);


                        //PUSHED around button
                        //UPPER-------------------------------
                        LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                        // The pushed set uses yellow tones instead of grey. This whole pushed set,
                        // all thirty-two colours, is built with the same values in all four
                        // branches of the switch. So the type code only changes the target-arrow
                        // pens, the caption's X position and, for code 8, the back colours and
                        // location.
                        LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        // Top pushed level eight (254,212,38) differs only slightly from the
                        // middle levels (254,214,50), the same small step at level eight that the
                        // grey top side shows.
                        LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

                        //BOTTOM-------------------------------
                        LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                        // The bottom pushed colours have a blue value of zero and lower red and
                        // green than the top ones, giving the same light-top and darker-bottom
                        // split as the grey target-arrow set.
                        LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);
                        //-------------------------------

                        //LEFT
                        LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        // On the left pushed side, level two repeats level one (254,225,102). Here
                        // levels one to seven are all the same, and only level eight (254,204,0)
                        // stands apart.
                        LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

                        //RIGHT
                        LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                        // The right pushed middle levels (153,122,0) are the lowest pushed values,
                        // the same way the right side is the darkest in the grey set.
                        LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        // The last pushed pen of this branch: level eight on the right is
                        // 229,184,0, lighter than the right middle levels.
                        LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);


                        // Each case ends in break, so exactly one colour scheme is written per
                        // construction. C# does not allow implicit fall-through between cases that
                        // contain statements, so a new case needs its own break or another jump.
                        break;
                    case 2://Yellow device
                        // Type 2 repeats type 1 value for value: the same text centring and every
                        // target-arrow and pushed colour. So codes 1 and 2 give identical buttons
                        // from this constructor, and the stored code is the only field that
                        // differs. An edit to one case has to be copied to the other to keep them
                        // the same.
                        fXTextPosition = (Int32)System.Math.Round((this.Width / 2.0F)) - (Int32)System.Math.Round((sfTextSize.Width / 2.0F));
                        //ARROW TARGET around button
                        //UPPER-------------------------------
                        LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                        // Same top target-arrow middle colour of 206 as type 1. Nothing in this
                        // branch tints the grey toward yellow.
                        LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 206, 206, 206), 1);
                        LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 203, 203, 203), 1);

                        //BOTTOM-------------------------------
                        LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 205, 205), 1);
                        // Bottom middle levels at 155, the same as type 1, so the darker-bottom
                        // look is the same for both codes.
                        LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 155, 155, 155), 1);
                        LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 175, 175, 175), 1);
                        //-------------------------------

                        //LEFT
                        LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 213, 213, 213), 1);
                        // Left middle levels at 219, with 213 at level one and 196 at level eight,
                        // exactly as in type 1.
                        LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 219, 219), 1);
                        LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 196, 196), 1);

                        //RIGHT
                        LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 135, 135, 135), 1);
                        // Right side middle levels at 116, ending at 183 for level eight, matching
                        // type 1.
                        LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 116, 116, 116), 1);
                        LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 183, 183, 183), 1);


                        //PUSHED around button
                        //UPPER-------------------------------
                        LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                        // The pushed set starts here. It is the same in all four branches, so
                        // changing it to give one type a different pushed look means editing this
                        // block in each case.
                        LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

                        //BOTTOM-------------------------------
                        LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                        // Bottom pushed middle levels at 205,164,0, shared with every other
                        // branch.
                        LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);
                        //-------------------------------

                        //LEFT
                        LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        // Left pushed levels one to seven share 254,225,102 here as well.
                        LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

                        //RIGHT
                        LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                        // Right pushed middle levels 153,122,0, ending at 229,184,0 on level
                        // eight, as in every other branch.
                        LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);


                        // Ends type 2. The Y centring after the switch still runs for this case.
                        break;

                    case 8://ORANGE
                        //This is special because it should have the same look both in not pressed mode and in pressed mode ; because RisingPitchSettings changes value to not continous between day and night
                        fXTextPosition = (Int32)System.Math.Round((this.Width / 2.0F)) - (Int32)System.Math.Round((sfTextSize.Width / 2.0F));

                        // Both back colours come from the same orange (255,153,0) passed through
                        // ReturnColorAfterSettings. This overwrites the backColor and
                        // backColorWhenPressed arguments stored earlier. Because the two values
                        // are equal, the background bitmap painted at the end and the pressed
                        // brush show the same colour.
                        colButtonBackColor = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 153, 0);
                        // Setting the pressed colour equal to the normal one is what gives this
                        // type the same look whether pressed or not. Changing only one of these
                        // two lines would bring back a visible difference between the two states.
                        colButtonBackColorWhenPressed = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 153, 0);
                        // sb must be rebuilt here because it was first created from the caller's
                        // pressed colour before the switch. Without this line sb would keep the
                        // caller's colour, while colButtonBackColorWhenPressed holds orange.
                        sb = new SolidBrush(colButtonBackColorWhenPressed);

                        //ARROW TARGET around button
                        //UPPER-------------------------------
                        LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                        // For type 8 the target-arrow set uses orange tones to go with the fixed
                        // orange back colour, instead of the grey of types 1 and 2. Level one on
                        // the top is still full white (255,255,255), as in every scheme here.
                        LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                        LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                        LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                        LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                        LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                        LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 173, 50), 1);
                        // Top level eight is 254,168,38, a slightly deeper orange than the top
                        // middle levels at 254,173,50.
                        LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 168, 38), 1);

                        //BOTTOM-------------------------------
                        LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 189, 127), 1);
                        LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                        LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                        LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                        LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                        LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                        LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 123, 0), 1);
                        // Bottom level eight lifts to 230,138,0, lighter than the bottom middle
                        // levels but still below the top side.
                        LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 138, 0), 1);
                        //-------------------------------

                        //LEFT
                        LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 184, 77), 1);
                        // On the left orange side, level two starts a run of 254,194,102 that
                        // includes level eight.
                        LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                        LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                        LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                        LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                        LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                        LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);
                        // Left level eight keeps the middle colour. This is the one side in the
                        // switch where all of levels two to eight are equal, so an edit meant only
                        // for the middle levels should still leave this line alone.
                        LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 194, 102), 1);

                        //RIGHT
                        LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 179, 107, 0), 1);
                        // The right orange middle levels at 153,92,0 are the darkest orange values
                        // in this set, matching the darker right side of the other schemes.
                        LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                        LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                        LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                        LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                        LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                        LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 92, 0), 1);
                        // Right level eight here is 242,146,0, a strong step up from the right
                        // middle levels.
                        LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 242, 146, 0), 1);


                        //PUSHED around button
                        //UPPER-------------------------------
                        LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                        // The pushed set in this branch is the same yellow set as in every other
                        // case. For type 8 the target-arrow pens are orange, but the pushed pens
                        // do not change.
                        LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

                        //BOTTOM-------------------------------
                        LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                        // Bottom pushed middle levels 205,164,0, the same as in the other
                        // branches.
                        LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);
                        //-------------------------------

                        //LEFT
                        LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        // Left pushed levels one to seven share 254,225,102 here too.
                        LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

                        //RIGHT
                        LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                        // Right pushed middle levels 153,122,0, shared with the other branches.
                        LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);

                        // Type 8 moves Location right and down by iPixelsToMoveButtonWhenPressed
                        // from the rectangle's corner, while Size stays the rectangle's size. The
                        // button therefore starts in the offset position, not at rectImage.X,
                        // rectImage.Y. This constructor does not change rectImage, so rectImage
                        // still holds the unshifted corner.
                        this.Location = new Point(rectImage.X + iPixelsToMoveButtonWhenPressed, rectImage.Y + iPixelsToMoveButtonWhenPressed);


                        // Ends type 8. The shifted Location set just above is the one
                        // AdjustToScreenSize sees at the end.
                        break;

                    default:
                        // Any other type code puts the caption at a fixed X of 40 (20 times 2),
                        // whatever the measured width. Text wider than the control width minus 40
                        // therefore reaches past the right edge. With Width 200, for example, a
                        // caption 180 wide would span X from 40 to 220. The Y centring after the
                        // switch still applies.
                        fXTextPosition = (20 * 2);

                        //ARROW TARGET around button
                        //UPPER-------------------------------
                        LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                        // The default target-arrow set uses warm off-white tones, such as
                        // 246,244,208 for the top middle levels, instead of a neutral grey.
                        LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                        LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                        LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                        LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                        LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                        LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
                        // Top level eight is 246,243,205, barely different from the top middle
                        // levels.
                        LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);
                        //BOTTOM-------------------------------
                        LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1);
                        // The default bottom middle levels (196,194,158) are lower than the top
                        // middle levels, the same darker-bottom layout as the other schemes.
                        LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                        LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                        LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                        LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                        LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                        LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
                        // Bottom level eight rises to 219,217,177, above the bottom middle levels.
                        LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1);
                        //-------------------------------
                        //LEFT
                        LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1);
                        // The left middle levels at 248,247,220 are the highest of the default
                        // sides apart from level one on the top.
                        LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                        LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                        LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                        LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                        LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                        LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
                        // Left level eight drops to 244,242,199, below the left middle levels.
                        LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1);
                        //RIGHT
                        LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1);
                        // The right default middle levels (146,145,118) are the darkest values in
                        // this scheme.
                        LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                        LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                        LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                        LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                        LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                        LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
                        // Right level eight jumps to 231,229,186, much lighter than the right
                        // middle levels.
                        LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1);


                        //PUSHED around button
                        //UPPER-------------------------------
                        LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
                        // The default pushed set is the same yellow set as in the other cases.
                        LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
                        LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

                        //BOTTOM-------------------------------
                        LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
                        // Bottom pushed middle levels 205,164,0, the same as in every branch.
                        LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
                        LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);
                        //-------------------------------

                        //LEFT
                        LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        // Left pushed levels one to seven are all 254,225,102, as elsewhere.
                        LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
                        LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

                        //RIGHT
                        LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
                        // Right pushed middle levels 153,122,0, with level eight at 229,184,0 on
                        // the last line of this branch.
                        LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
                        LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);



                        // Ends the default case. The back colours and Location keep the values set
                        // before the switch.
                        break;
                }

                // Vertical centring is shared by every branch and rounds the same way as the
                // horizontal centring. For example, a Height of 40 and a text height of 15.6 give
                // 20 minus 8 (15.6 halved is 7.8, which rounds to 8), so Y is 12. It has to stay
                // inside the using block because sfTextSize is declared there. Text taller than
                // the control gives a negative Y.
                fYTextPosition = (Int32)System.Math.Round((this.Height / 2.0F)) - (Int32)System.Math.Round((sfTextSize.Height / 2.0F));
            }
            //---------------------------------------------------------------------

            BackGroundBitmap = new Bitmap(rectImage.Width, rectImage.Height);
            // The Graphics used for painting is disposed when this block ends, but
            // BackGroundBitmap itself stays alive as a field because it becomes the control's
            // Image. A zero or negative rectangle width or height makes the Bitmap constructor
            // throw an ArgumentException before this line is reached.
            using (Graphics g = Graphics.FromImage(BackGroundBitmap))
            {
                // The whole face is filled with the normal, unpressed colour. For type 8 this is
                // the orange set in the switch; for other types it is the caller's backColor. The
                // pressed colour is not used here.
                g.Clear(colButtonBackColor);
            }

            // Assigning Image makes the PictureBox show the plain coloured face. The caption is
            // not drawn into this bitmap here: only its position, font and brush are prepared for
            // drawing later.
            Image = BackGroundBitmap;

            // TextBrush is created last from TextColor, which no branch changed, so it always
            // matches the caller's text colour.
            TextBrush = new SolidBrush(TextColor);


            // AdjustToScreenSize is called only after every size, position, pen, brush and bitmap
            // has been set. So whatever it reads sees this constructor's final values, including
            // type 8's shifted Location and the centred text positions.
            AdjustToScreenSize();

        }
        #endregion
    }
}
