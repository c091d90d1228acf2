using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TorlaLin.Controls
{
    public partial class MenuPictureBoxButton : PictureBox
    {
        #region constructors
        /// <summary>
        /// Builds a menu button from an image rectangle and two back colours. mainMenuFormIncoming
        /// must not be null, because every border pen below reads its colorToSHow setting. The pens
        /// take the day or night colour in force at construction, and nothing here rebuilds them if
        /// that setting changes later.
        /// </summary>
        public MenuPictureBoxButton(MainMenuForm mainMenuFormIncoming, //////////////////incoming form
                                Rectangle imgRectangleIncoming,//////////////////incoming location
                                Color backColor,////////////////////////////////incoming back color
                                Color backColorWhenPressed)/////////////////////incoming back color when pressed
       {
            //assign incoming object
            mainMenuForm = mainMenuFormIncoming;
            //assign method to disposed event
            this.Disposed += new EventHandler(PictureBoxButton_Disposed);
            //define class reference from constructor 2
            ClassCreatedBy = enumClassCreatedBy.Constructor2_OnlyImage;
            //assigns pixel width of button border lines
            PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;
            //assign incoming image rectangle for future use
            rectImage = imgRectangleIncoming;
            //assign incoming color object
            colButtonBackColor = backColor;
            //assign incoming color object
            colButtonBackColorWhenPressed = backColorWhenPressed;
            //instantiate brush
            sb = new SolidBrush(colButtonBackColorWhenPressed);
            ////////***************BEGIN - Define Location via Constructor************
            //set size for picturebox only
            Size = new Size(rectImage.Width, rectImage.Height);
            //set location for this picturebox only
            Location = new Point(rectImage.X, rectImage.Y);
            ////////***************END - Define Location via Constructor************
            #region Instantiate the pens for Top, Bottom, Left and Right
            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow,255, 255, 255)); //255, 255, 255 white
            // Each side gets eight one-pixel pens, level one to level eight. Levels two to seven
            // share one colour, and levels one and eight differ, so any colour change has to keep
            // that pattern on all four sides.
            LevelOneTopTargetArrowPen.Width = 1; //set thickness of pen stroke

            // Levels two to seven of the top edge are kept identical. Changing one of them alone
            // would break the even band between the outer and inner lines.
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelTwoTopTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelThreeTopTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelFourTopTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelFiveTopTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelSixTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelSixTopTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelSevenTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208));
            LevelSevenTopTargetArrowPen.Width = 1; //set thickness of pen stroke
            // Level eight uses a slightly darker tone than levels two to seven, which marks the
            // last border line on this side.
            LevelEightTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205));
            LevelEightTopTargetArrowPen.Width = 1; //set thickness of pen stroke




            // The bottom pens are darker than the top pens. Light top and left against dark bottom
            // and right gives the raised look. Swapping these sets would make the idle button look
            // pressed.
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206));
            LevelOneBottomTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelTwoBottomTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelThreeBottomTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelFourBottomTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelFiveBottomTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelSixBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelSixBottomTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelSevenBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158));
            LevelSevenBottomTargetArrowPen.Width = 1; //set thickness of pen stroke
            // Level eight on the bottom side is lighter than levels two to seven, the reverse of
            // the top side.
            LevelEightBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177));
            LevelEightBottomTargetArrowPen.Width = 1; //set thickness of pen stroke




            // The left pens are light like the top ones, so light falls on the button from the
            // upper left.
            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214));
            LevelOneLeftTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelTwoLeftTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelThreeLeftTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelFourLeftTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelFiveLeftTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelSixLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelSixLeftTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelSevenLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220));
            LevelSevenLeftTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelEightLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199));
            LevelEightLeftTargetArrowPen.Width = 1; //set thickness of pen stroke




            // The right pens are the darkest of the raised set. They form the shadow edge along
            // with the bottom pens.
            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138));
            LevelOneRightTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelTwoRightTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelThreeRightTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelFourRightTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelFiveRightTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelSixRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelSixRightTargetArrowPen.Width = 1; //set thickness of pen stroke
            LevelSevenRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118));
            LevelSevenRightTargetArrowPen.Width = 1; //set thickness of pen stroke
            // Level eight on the right side is much lighter than levels two to seven, in the same
            // way as bottom level eight.
            LevelEightRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186));
            LevelEightRightTargetArrowPen.Width = 1; //set thickness of pen stroke


            // The pressed state uses its own yellow-toned set of pens built the same way, with
            // eight levels per side. Only the top level one matches its raised counterpart, as
            // white.
            LevelOneTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255));
            LevelOneTopPushedPen.Width = 1; //set thickness of pen stroke
            LevelTwoTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelTwoTopPushedPen.Width = 1; //set thickness of pen stroke
            LevelThreeTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelThreeTopPushedPen.Width = 1; //set thickness of pen stroke
            LevelFourTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelFourTopPushedPen.Width = 1; //set thickness of pen stroke
            LevelFiveTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelFiveTopPushedPen.Width = 1; //set thickness of pen stroke
            LevelSixTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelSixTopPushedPen.Width = 1; //set thickness of pen stroke
            LevelSevenTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50));
            LevelSevenTopPushedPen.Width = 1; //set thickness of pen stroke
            // Top level eight of the pressed set is a slightly deeper yellow than levels two to
            // seven.
            LevelEightTopPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38));
            LevelEightTopPushedPen.Width = 1; //set thickness of pen stroke




            // The bottom pressed pens are darker than the top ones. The shading direction is the
            // same as in the raised set, and the colour shift marks the pressed state.
            LevelOneBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127));
            LevelOneBottomPushedPen.Width = 1; //set thickness of pen stroke
            LevelTwoBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelTwoBottomPushedPen.Width = 1; //set thickness of pen stroke
            LevelThreeBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelThreeBottomPushedPen.Width = 1; //set thickness of pen stroke
            LevelFourBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelFourBottomPushedPen.Width = 1; //set thickness of pen stroke
            LevelFiveBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelFiveBottomPushedPen.Width = 1; //set thickness of pen stroke
            LevelSixBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelSixBottomPushedPen.Width = 1; //set thickness of pen stroke
            LevelSevenBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0));
            LevelSevenBottomPushedPen.Width = 1; //set thickness of pen stroke
            // Bottom level eight of the pressed set is lighter than levels two to seven.
            LevelEightBottomPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0));
            LevelEightBottomPushedPen.Width = 1; //set thickness of pen stroke




            // The left pressed pens keep one colour for levels one to seven. Only level eight
            // differs.
            LevelOneLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelOneLeftPushedPen.Width = 1; //set thickness of pen stroke
            LevelTwoLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelTwoLeftPushedPen.Width = 1; //set thickness of pen stroke
            LevelThreeLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelThreeLeftPushedPen.Width = 1; //set thickness of pen stroke
            LevelFourLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelFourLeftPushedPen.Width = 1; //set thickness of pen stroke
            LevelFiveLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelFiveLeftPushedPen.Width = 1; //set thickness of pen stroke
            LevelSixLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelSixLeftPushedPen.Width = 1; //set thickness of pen stroke
            LevelSevenLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102));
            LevelSevenLeftPushedPen.Width = 1; //set thickness of pen stroke
            // Left level eight of the pressed set is a stronger yellow than the levels before it.
            LevelEightLeftPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0));
            LevelEightLeftPushedPen.Width = 1; //set thickness of pen stroke




            // The right pressed pens are the darkest of the pressed set and act as its shadow
            // edge.
            LevelOneRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0));
            LevelOneRightPushedPen.Width = 1; //set thickness of pen stroke
            LevelTwoRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelTwoRightPushedPen.Width = 1; //set thickness of pen stroke
            LevelThreeRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelThreeRightPushedPen.Width = 1; //set thickness of pen stroke
            LevelFourRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelFourRightPushedPen.Width = 1; //set thickness of pen stroke
            LevelFiveRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelFiveRightPushedPen.Width = 1; //set thickness of pen stroke
            LevelSixRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelSixRightPushedPen.Width = 1; //set thickness of pen stroke
            LevelSevenRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0));
            LevelSevenRightPushedPen.Width = 1; //set thickness of pen stroke
            // Right level eight of the pressed set is lighter than levels two to seven, in the
            // same way as right level eight of the raised set.
            LevelEightRightPushedPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0));
            LevelEightRightPushedPen.Width = 1; //set thickness of pen stroke
            #endregion



            //adjusts the size and location of this control based on screen size
            AdjustToScreenSize();
        }
        #endregion
    }
}
