/*
 * Builds a PictureBoxButton from a screen rectangle, a normal and a pressed background colour, a
 * caption with its font and colour, and a numeric button type. The control takes its size and
 * location from the rectangle, and the caption is measured on a scratch bitmap so it can be
 * centred vertically by default. It then creates 64 one-pixel pens, eight levels for each side in
 * a target-arrow set and a pushed set. A switch on the button type sets the image offset, the
 * image size reductions and sometimes the text position. AdjustToScreenSize runs last, after all
 * these fields hold their final values.
 */
#region Using directives

using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace TorlaLin.Controls
{
  public partial class PictureBoxButton : PictureBox
  {
    /// <summary>
    /// The fXTextPositionIncoming and fYTextPositionIncoming arguments are not applied directly:
    /// only button types 7, 8 and 14 copy the incoming Y value, and the X position is always either
    /// fixed or computed here.
    /// </summary>
    public PictureBoxButton(MainMenuForm mainMenuFormIncoming, Rectangle imgRectangleIncoming, Color backColor,
      Color backColorWhenPressed, string sTextStringIncoming, Font TextFontIncoming, float fXTextPositionIncoming,
      float fYTextPositionIncoming, Color TextColorIncoming, int iButtonTypeIncoming)
    {
      // The form must be stored first, because every pen created below reads
      // mainMenuForm.colorToSHow.
      mainMenuForm = mainMenuFormIncoming;
      // Subscribing here means PictureBoxButton_Disposed runs whenever this control is disposed,
      // whichever constructor overload built it.
      Disposed += PictureBoxButton_Disposed;
      // Marks which constructor built the instance, so other members of the partial class can
      // branch on how the button was set up.
      ClassCreatedBy = enumClassCreatedBy.Constructor4_ImageAndText_SpecialButtons;
      PixelThicknessOfBorderLines = enumPixelThicknessOfBorderLines.Four_Pixels;

      //*******************************************************************************
      this.rectImage = imgRectangleIncoming;
      // Both background colours are kept as fields: the normal colour for the resting state and
      // the pressed colour for the pushed state.
      this.colButtonBackColor = backColor;
      this.colButtonBackColorWhenPressed = backColorWhenPressed;
      // The solid brush is built once from the pressed colour, so later changes to
      // colButtonBackColorWhenPressed do not alter this brush.
      this.sb = new SolidBrush(colButtonBackColorWhenPressed);

      //***********************************************************************************
      this.sTextString = sTextStringIncoming;


      // Font and colour must be set before the measuring step below, which reads this.TextFont,
      // and before TextBrush is created from TextColor.
      this.TextFont = TextFontIncoming;
      this.TextColor = TextColorIncoming;
      // This value selects the case in the switch further down. It must be set before that switch
      // runs.
      this.iButtonType_Constructor4 = iButtonTypeIncoming;

      //***********************************************************************************
      this.Size = new Size(this.rectImage.Width, this.rectImage.Height);

      //Create a temporary graphics object to measure the text size 
      System.Drawing.Image thumbnail = new Bitmap(10, 10);
      // MeasureString needs a Graphics object, so a 10 by 10 bitmap serves only as a drawing
      // surface. Its size has no effect on the measured result.
      Graphics MeasureString = System.Drawing.Graphics.FromImage(thumbnail);
      // The measured height feeds the default vertical centring just below. The measured width is
      // used only by the horizontally centred cases (7, 8 and 14).
      SizeF MeasuredText = MeasureString.MeasureString(this.sTextString, this.TextFont);

      //***********************************************************************************
      this.Location = new Point(this.rectImage.X, this.rectImage.Y);

      // Default left offset of the caption in pixels. Cases 7, 8, 9 and 14 replace it, while case
      // 13 sets the same 40 again.
      this.fXTextPosition = 40;

      //***********************************************************************************
      this.fYTextPosition = (int)System.Math.Round(this.Height / 2d) - (int)System.Math.Round((double)(MeasuredText.Height / 2));
      // The Graphics object is no longer needed once the size is known.
      MeasureString.Dispose();

      //***********************************************************************************
      this.TextBrush = new SolidBrush(TextColor);

      // The pen fields below come in eight groups: top, bottom, left and right for the
      // target-arrow set, then the same four sides for the pushed set. In each group, levels two
      // to seven share one colour, and level eight always differs from them. Each colour comes
      // from passing the form's colorToSHow and an RGB triple to ReturnColorAfterSettings, and
      // every pen is one pixel wide.
      LevelOneTopTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
      LevelTwoTopTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
      LevelThreeTopTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
      LevelFourTopTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
      LevelFiveTopTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
      LevelSixTopTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
      LevelSevenTopTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 244, 208), 1);
      LevelEightTopTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 246, 243, 205), 1);

      // Bottom target-arrow pens follow the same pattern: level one, levels two to seven sharing
      // one triple, and a separate level eight.
      LevelOneBottomTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 225, 224, 206), 1);
      LevelTwoBottomTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
      LevelThreeBottomTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
      LevelFourBottomTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
      LevelFiveBottomTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
      LevelSixBottomTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
      LevelSevenBottomTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 196, 194, 158), 1);
      LevelEightBottomTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 219, 217, 177), 1);

      // Left target-arrow pens. Here level one (247, 245, 214) is slightly darker than levels two
      // to seven (248, 247, 220).
      LevelOneLeftTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 247, 245, 214), 1);
      LevelTwoLeftTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
      LevelThreeLeftTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
      LevelFourLeftTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
      LevelFiveLeftTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
      LevelSixLeftTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
      LevelSevenLeftTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 248, 247, 220), 1);
      LevelEightLeftTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 244, 242, 199), 1);

      // Right target-arrow pens use the darkest triples of the target-arrow set, and level eight
      // is again the odd one out.
      LevelOneRightTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 171, 169, 138), 1);
      LevelTwoRightTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
      LevelThreeRightTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
      LevelFourRightTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
      LevelFiveRightTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
      LevelSixRightTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
      LevelSevenRightTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 146, 145, 118), 1);
      LevelEightRightTargetArrowPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 231, 229, 186), 1);

      // The pushed set starts here. Its level-one top pen reuses the white triple of the
      // target-arrow top pen, but levels two to eight switch to the yellow triples.
      LevelOneTopPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 255, 255), 1);
      LevelTwoTopPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
      LevelThreeTopPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
      LevelFourTopPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
      LevelFiveTopPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
      LevelSixTopPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
      LevelSevenTopPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 214, 50), 1);
      LevelEightTopPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 212, 38), 1);

      // Bottom pushed pens. Levels two to seven share the triple (205, 164, 0).
      LevelOneBottomPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 209, 127), 1);
      LevelTwoBottomPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
      LevelThreeBottomPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
      LevelFourBottomPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
      LevelFiveBottomPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
      LevelSixBottomPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
      LevelSevenBottomPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 205, 164, 0), 1);
      LevelEightBottomPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 230, 184, 0), 1);

      // In the left pushed group, levels one to seven all share (254, 225, 102). Only level eight
      // differs.
      LevelOneLeftPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
      LevelTwoLeftPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
      LevelThreeLeftPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
      LevelFourLeftPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
      LevelFiveLeftPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
      LevelSixLeftPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
      LevelSevenLeftPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 225, 102), 1);
      LevelEightLeftPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 254, 204, 0), 1);

      // Right pushed pens. Level one and level eight each have their own triple, and levels two to
      // seven share (153, 122, 0).
      LevelOneRightPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 204, 163, 0), 1);
      LevelTwoRightPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
      LevelThreeRightPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
      LevelFourRightPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
      LevelFiveRightPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
      LevelSixRightPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
      LevelSevenRightPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 153, 122, 0), 1);
      LevelEightRightPushedPen = new Pen(
        DrawingClasses.GraphicClasses.SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 229, 184, 0), 1);

      // Default image X offset. Types 3 to 6 keep it, types 11 and 15 set the same 300 again, and
      // the other cases replace it.
      this.iXImagePosition = 300;

      // Button types outside 3 to 15 match no case. For them, iYImagePosition and both image
      // reductions are not set here, while the image X stays 300 and the text stays at 40 and
      // vertically centred.
      switch (this.iButtonType_Constructor4)
      {
        // Types 3 to 6 change only the image's vertical offset and size reductions. The caption
        // keeps its default X of 40 and its vertical centring.
        case 3:
          this.iYImagePosition = 6;
          this.iImageWidthReduction = 60;
          this.iImageHeightReduction = 60;
          break;

        case 4:
          this.iYImagePosition = 4;
          this.iImageWidthReduction = 86;
          this.iImageHeightReduction = 57;
          break;

        case 5:
          this.iYImagePosition = 8;
          this.iImageWidthReduction = 87;
          this.iImageHeightReduction = 67;
          break;

        case 6:
          this.iYImagePosition = 8;
          this.iImageWidthReduction = 102;
          this.iImageHeightReduction = 67;
          break;

        // Types 7, 8 and 14 centre the caption horizontally and use the caller's Y. For example,
        // Width 200 and measured width 81 give Round(100) - Round(40.5) = 100 - 40 = 60, since
        // Math.Round rounds halves to even.
        case 7:
          this.iXImagePosition = 10;
          this.iYImagePosition = 10;
          this.iImageWidthReduction = 27;
          this.iImageHeightReduction = 18;
          // Each half is rounded separately before subtracting, so the result can differ by one
          // pixel from rounding the full difference.
          this.fXTextPosition = (int)System.Math.Round(this.Width / 2d) - (int)System.Math.Round(MeasuredText.Width / 2d);
          this.fYTextPosition = fYTextPositionIncoming;
          break;

        // Same layout rule as type 7, but the image sits 30 pixels down and the height reduction
        // is 16 instead of 18.
        case 8:
          this.iXImagePosition = 10;
          this.iYImagePosition = 30;
          this.iImageWidthReduction = 27;
          this.iImageHeightReduction = 16;
          this.fXTextPosition = (int)System.Math.Round(this.Width / 2d) - (int)System.Math.Round(MeasuredText.Width / 2d);
          this.fYTextPosition = fYTextPositionIncoming;
          break;

        // Type 9 moves the caption to X 70 and repeats the default vertical-centring formula. As a
        // result, its Y does not depend on the caller's value.
        case 9:
          this.iXImagePosition = 10;
          this.iYImagePosition = 25;
          this.iImageWidthReduction = 80;
          this.iImageHeightReduction = 80;
          this.fXTextPosition = 70;
          this.fYTextPosition = (int)System.Math.Round(this.Height / 2d) - (int)System.Math.Round(MeasuredText.Height / 2d);
          break;

        // Types 10 to 13 and 15 set their own image X and reductions but leave the caption at its
        // default position.
        case 10:
          this.iYImagePosition = 8;
          this.iXImagePosition = 350;
          this.iImageWidthReduction = 68;
          this.iImageHeightReduction = 68;
          break;

        case 11:
          this.iYImagePosition = 8;
          this.iXImagePosition = 300;
          this.iImageWidthReduction = 34;
          this.iImageHeightReduction = 34;
          break;

        case 12:
          this.iYImagePosition = 8;
          this.iXImagePosition = 250;
          this.iImageWidthReduction = 105;
          this.iImageHeightReduction = 38;
          break;

        // Setting fXTextPosition to 40 here matches the default, so type 13 behaves the same even
        // if that default changes.
        case 13:
          this.iYImagePosition = 8;
          this.iXImagePosition = 140;
          this.iImageWidthReduction = 53;
          this.iImageHeightReduction = 53;
          this.fXTextPosition = 40;
          break;

        // Type 14 applies no size reduction, so the image keeps its full dimensions. The caption
        // is centred as in type 7.
        case 14:
          this.iXImagePosition = 10;
          this.iYImagePosition = 10;
          this.iImageWidthReduction = 0;
          this.iImageHeightReduction = 0;
          this.fXTextPosition = (int)System.Math.Round(this.Width / 2d) - (int)System.Math.Round(MeasuredText.Width / 2d);
          this.fYTextPosition = fYTextPositionIncoming;
          break;

        case 15:
          this.iYImagePosition = 8;
          this.iXImagePosition = 300;
          this.iImageWidthReduction = 68;
          this.iImageHeightReduction = 68;
          break;
      }

      // Called last so that it sees the final Size, Location and the offsets chosen by the switch.
      // Moving this call earlier would let the switch overwrite whatever it changes.
      AdjustToScreenSize();
    }
  }
}
