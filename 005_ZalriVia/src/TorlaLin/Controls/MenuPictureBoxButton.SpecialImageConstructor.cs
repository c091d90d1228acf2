/*
 * Sets up a picture-box menu button that shows only an image, for the special buttons of the main
 * menu form. It stores the caller's form, rectangle, colours and button type, then sizes and
 * places the control from the rectangle. Next it builds sixty-four one-pixel pens in two sets,
 * each colour passed through ReturnColorAfterSettings with the form's colorToSHow. A switch on the
 * button type then sets the image offset and size reduction. AdjustToScreenSize runs last. Order
 * matters: the form must be stored before the pens read it, and Size must be set before case 3
 * reads Width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Controls
{
    public partial class MenuPictureBoxButton : PictureBox
    {
        /// <summary>
        /// Builds the image-only special button. rectImage gives both size and position, backColor
        /// is the normal fill, and backColorWhenPressed feeds the brush. iButtonTypeIncoming picks
        /// the image layout, and only 1, 2 and 3 are handled. Any other value skips the switch, so
        /// the four image fields keep whatever values they held before this constructor ran.
        /// </summary>
        public MenuPictureBoxButton(Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                     Rectangle imgRectangleIncoming,
                                     Color backColor,
                                     Color backColorWhenPressed,
                                     int iButtonTypeIncoming)
        {
            // Must come first, because every pen below reads mainMenuForm.colorToSHow. A null form
            // makes the first pen line throw a NullReferenceException.
            mainMenuForm = mainMenuFormIncoming;
            // Hooks this control's own Disposed event to PictureBoxButton_Disposed in this partial
            // class, so that method runs when the control is disposed.
            this.Disposed += new System.EventHandler(this.PictureBoxButton_Disposed);
            // Marks this instance as made by the image-only special-button constructor. The enum
            // value is set whatever button type is passed.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_OnlyImage_SpecialButtons;
            // The border thickness is fixed at four pixels here. No argument can change it.
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
            // The same rectangle is read twice below: its Width and Height become Size, and its X
            // and Y become Location.
            rectImage = imgRectangleIncoming;
            colButtonBackColor = backColor;
            colButtonBackColorWhenPressed = backColorWhenPressed;
            // The brush is built from the pressed colour, not the normal back colour. It is
            // created once per control, and this instance keeps the reference in sb.
            sb = new System.Drawing.SolidBrush(colButtonBackColorWhenPressed);
            // The stored type is what the switch below tests. It stays in the field after
            // construction.
            iButtonType_Constructor5 = iButtonTypeIncoming;

            // Set before the switch because case 3 computes the image X from Width. If the switch
            // ran first, Width would still hold the control's earlier size.
            this.Size = new System.Drawing.Size(rectImage.Width, rectImage.Height);
            // Location is in the parent's client coordinates, taken straight from the rectangle's
            // X and Y.
            this.Location = new System.Drawing.Point(rectImage.X, rectImage.Y);

            #region All Pens                
            // Thirty-two target-arrow pens follow: eight levels for each of the four sides top,
            // bottom, left and right, in that order, all one pixel wide. On each side, levels two
            // to seven share one RGB triple, while levels one and eight each have their own. Every
            // triple goes through ReturnColorAfterSettings with colorToSHow, so the form's value
            // is read once per pen at construction. Pens are created afresh for each button.
            LevelOneTopTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
            LevelTwoTopTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelThreeTopTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFourTopTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelFiveTopTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSixTopTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelSevenTopTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
            LevelEightTopTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);
            // The bottom triples (196,194,158 for the middle levels) are darker than the top ones
            // (246,244,208).
            LevelOneBottomTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1);
            LevelTwoBottomTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelThreeBottomTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelFourBottomTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelFiveBottomTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelSixBottomTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelSevenBottomTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
            LevelEightBottomTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1);
            // The left side's middle levels use 248,247,220, slightly lighter than top. Level one
            // here (247,245,214) is a touch darker than levels two to seven.
            LevelOneLeftTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1);
            LevelTwoLeftTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelThreeLeftTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelFourLeftTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelFiveLeftTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelSixLeftTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelSevenLeftTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
            LevelEightLeftTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1);
            // The right side has the darkest triples of this set: 146,145,118 for the middle
            // levels, and 171,169,138 at level one. Level eight (231,229,186) is much lighter.
            LevelOneRightTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1);
            LevelTwoRightTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelThreeRightTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelFourRightTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelFiveRightTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelSixRightTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelSevenRightTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
            LevelEightRightTargetArrowPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1);
                        
            // Thirty-two pushed-state pens follow, in the same eight-level, four-side order as the
            // target-arrow pens. Level one on top is white (255,255,255), the middle top levels
            // are 254,214,50, and level eight is 254,212,38.
            LevelOneTopPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
            LevelTwoTopPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelThreeTopPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelFourTopPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelFiveTopPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelSixTopPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelSevenTopPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
            LevelEightTopPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);
            // On the bottom, the middle levels have a blue component of 0 (205,164,0), with level
            // one at 230,209,127 and level eight at 230,184,0.
            LevelOneBottomPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
            LevelTwoBottomPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelThreeBottomPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelFourBottomPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelFiveBottomPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelSixBottomPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelSevenBottomPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
            LevelEightBottomPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);
            // On the left, unlike the other sides, level one shares its triple 254,225,102 with
            // levels two to seven. Only level eight differs, at 254,204,0.
            LevelOneLeftPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelTwoLeftPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelThreeLeftPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelFourLeftPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelFiveLeftPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelSixLeftPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelSevenLeftPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
            LevelEightLeftPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);
            // On the right are the darkest pushed triples: 153,122,0 for the middle levels and
            // 204,163,0 at level one. Level eight is 229,184,0.
            LevelOneRightPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
            LevelTwoRightPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelThreeRightPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelFourRightPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelFiveRightPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelSixRightPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelSevenRightPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
            LevelEightRightPushedPen = new System.Drawing.Pen(DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);
            
            #endregion

            // Picks where the image is drawn and how much its width and height are reduced. The
            // four fields are assigned only inside the cases.
            switch (iButtonType_Constructor5)
            {
                // Types 1 and 2 set identical values: an offset of 4 across and 5 down, with 65
                // taken off both width and height.
                case 1:
                    iXImagePosition = 4;
                    iYImagePosition = 5;
                    iImageWidthReduction = 65;
                    iImageHeightReduction = 65;
                    break;
                case 2:
                    iXImagePosition = 4;
                    iYImagePosition = 5;
                    iImageWidthReduction = 65;
                    iImageHeightReduction = 65;
                    break;
                // Type 3 takes 70 off each dimension and places the image 30 pixels left of half
                // the control width. Example: Width 200 gives Math.Round(100.0) = 100, so X = 70.
                // Width 201 gives 100.5, which Math.Round rounds to the even 100, so X = 70 again.
                // Width 203 gives 101.5, which rounds to 102, so X = 72. A Width under 60 makes X
                // negative.
                case 3:
                    iImageWidthReduction = 70;
                    iImageHeightReduction = 70;
                    iXImagePosition = (int)(Math.Round(Width / 2.0)) - 30;
                    iYImagePosition = 5;
                    break;
            }
            // Runs last, after size, location, pens, brush and image fields all hold their values
            // from this constructor.
            this.AdjustToScreenSize();
        }
    }
}
