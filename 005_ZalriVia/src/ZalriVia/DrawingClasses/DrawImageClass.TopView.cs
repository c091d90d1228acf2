/*
 * Renders the top-view panel of the digging screen for the selected machine mode. Panel content is
 * drawn onto an offscreen bitmap through TopViewGraphics. A graded border of five lines per side
 * is drawn straight onto the main surface through DrawImageGraphics, around recWhereToDrawTopView.
 * A back-tool doser check is made first; otherwise the GNSS mode picks a layout: 2D modes branch
 * again on the digging mode, Belrobex places arrows and limits around the bucket tip, and the 3D
 * modes show string-line, test-point or height-point text. Fields such as fGradeZConstant, the
 * polygon arrays and the bitmap with its size rectangles carry over between frames.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses;
using TorlaLin.Text;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.DrawingClasses.GPS_Classes;
using Pipe = System.IO.Pipes.NamedPipeClientStream;
using Microsoft.DirectX.Direct3D;
using System.Drawing.Drawing2D;

namespace ZalriVia.DrawingClasses
{
	public partial class DrawImageClass
	{


        #region Draw topview

        /// <summary>
        /// This void is acalled when draw topview is active
        /// </summary>
        private void DrawTopView()
        {
            // The back-tool doser check runs before anything else and produces a complete panel on
            // its own. When it is true, UpDateRotationPointsTopView is not called and the GNSS
            // mode switch below is never reached, so any trench, profile or Belrobex state is left
            // untouched for that frame.
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {
                #region Draw backToolView
                // Clears only the offscreen bitmap; the main surface is not cleared here, so the
                // frame lines that follow are drawn over whatever the main surface already holds
                // at those pixels.
                TopViewGraphics.Clear(ColorDP.ZalriViaGreen);
                
                // Top edge of the frame, drawn straight onto the main surface. Five horizontal
                // lines stack outward from one pixel above the panel to five above it, each one
                // pixel longer at both ends than the one inside it. With the panel at X 100 and Y
                // 50 and a bitmap 200 pixels wide, the outermost line runs at Y 45 from X 95 to X
                // 305.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
                // The second line sits one pixel further in and is one pixel shorter at each end,
                // so the LevelOne pen always takes the outermost line and LevelFive the innermost.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);

                // Bottom edge: the lines sit from Height+3 down to Height-1 below the panel's Y,
                // so the innermost bottom line lies on the panel's last row while the innermost
                // top line is one pixel outside it. With Y 50 and a bitmap height of 100, the
                // outer line is at Y 153 and the inner one at Y 149.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1);

                // Right edge: vertical lines from X+Width+4 in to X+Width, the outermost spanning
                // Y-5 to Y+Height+4. Widths and heights come from TopViewBitmap, not from
                // recWhereToDrawTopView, so the frame follows the bitmap's size; a 200-pixel
                // bitmap at X 100 puts the outer right line at X 304.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                // Left edge, from X-5 in to X-1; its lines start at the same corner points as the
                // top edge, so the outer left and outer top lines meet at (X-5, Y-5).
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                // Angle between bucket and tool in degrees from updateExcavator, shown with one
                // decimal by the "F1" format: 12.34 becomes "12.3", with the decimal separator of
                // the current culture, followed by the short degree text.
                float fDegreeDiff = updateExcavator.GetAngleDiffBucketAndToolInDegree();
                // The layout rectangle starts at textBucketViewLocation and is as large as the
                // full screen resolution, so wrapping only happens past a screen's width, and any
                // part that falls outside the bitmap is clipped by it.
                TopViewGraphics.DrawString( 
                    fDegreeDiff.ToString("F1") + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, backToolFont,
                    solidBrushDrawImageClass.OnTargetExcavatorBrush, 
                    new RectangleF(                    
                        textBucketViewLocation.X, textBucketViewLocation.Y, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height));

                // Copies the bitmap onto the main surface last, after the angle text is on it. The
                // source rectangle recSizeOfTopView is read in pixels and scaled into
                // recWhereToDrawTopView if the two sizes differ; anything drawn onto
                // TopViewGraphics after this call would not appear until the next copy.
                DrawImageGraphics.DrawImage(
                    TopViewBitmap, 
                    recWhereToDrawTopView, 
                    recSizeOfTopView, 
                    GraphicsUnit.Pixel);
                #endregion
            }
            else
            {
                // Runs for every mode that reaches this branch, including Harvester, which then
                // draws nothing, and always before any drawing below.
                updateExcavator.UpDateRotationPointsTopView();

                // A mode without a case here falls through with nothing drawn, after the rotation
                // points have already been updated.
                switch (mainMenuForm.SelectedMode)
                {
                    // 2D excavator and backhoe share this branch; topLevelDiggingModeEnum then
                    // picks how the ground is shown.
                    case GNSSMode.BackHoe2D: case GNSSMode.Excavator2D:
                    
                    #region for 2D

                    // Starts the bitmap from the plain background colour. Plane, grade and trench
                    // digging draw on top of it, while profile digging and the zero-grade canal
                    // and wall paths clear it again with a grade colour.
                    TopViewGraphics.Clear(colTopViewBackGroundColor);

                    // A digging mode without a case here leaves only the background, with no
                    // frame, and DrawExcavatorTopView still runs after the switch.
                    switch (topLevelDiggingModeEnum)
                    {                      
                        // Plane digging draws only the target-coloured frame; the bitmap keeps the
                        // background colour plus whatever DrawExcavatorTopView adds.
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            #region Plane Digging
                            // Same five-line-per-side geometry as the back-tool frame, with the
                            // same target pens.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);

                            // Bottom edge for plane digging, with the same offsets as the
                            // back-tool frame: the outermost line at Height+3 below Y, the
                            // innermost at Height-1.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1);

                            // Right edge; the outermost line reaches Y+Height+4, one pixel past
                            // the outermost bottom line at Y+Height+3.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                            // Left edge; the outer line starts at (X-5, Y-5), the same point where
                            // the outer top line starts.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height);
                            #endregion
                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging: case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            #region Grade Digging
                            // Grade modes use the GradeTopView pens instead of the target pens,
                            // with identical coordinates, so only the frame colours differ between
                            // the plane and grade views.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopGradeTopViewPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopGradeTopViewPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopGradeTopViewPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopGradeTopViewPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopGradeTopViewPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);

                            // Bottom grade edge, offset from Height+3 down to Height-1 like the
                            // target frames.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomGradeTopViewPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomGradeTopViewPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomGradeTopViewPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomGradeTopViewPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomGradeTopViewPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1);

                            // Right grade edge, from X+Width+4 in to X+Width.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                            // Left grade edge, from X-5 in to X-1.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftGradeTopViewPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftGradeTopViewPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftGradeTopViewPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftGradeTopViewPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftGradeTopViewPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                            // Adds the grade drawing after the frame. It serves single grade, dual
                            // grade and bucket-defined digging alike, so a change to it affects
                            // all three.
                            ToDrawTopViewGrade();
                            #endregion
                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            #region Trench Digging

                            // The sign of fGradeZConstant decides which end of the seven trench
                            // polygons gets which colour. When it is positive, level one gets the
                            // seventh grade brush and level seven the first; when it is negative
                            // the order is reversed. Zero, and also NaN because it fails both
                            // tests, falls to the single-rectangle case.
                            if (fGradeZConstant > 0)
                            {
                                // The polygons are filled from level one to level seven, so where
                                // they overlap a later level paints over an earlier one; keep that
                                // order if levels are added.
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SeventhGradeBrush, TrenchArrayLevelOne);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, TrenchArrayLevelTwo);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, TrenchArrayLevelThree);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, TrenchArrayLevelFour);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, TrenchArrayLevelFive);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, TrenchArrayLevelSix);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FirstGradeBrush, TrenchArrayLevelSeven);
                            }
                            else if (fGradeZConstant < 0)
                            {
                                // Mirror of the positive case: the same fill order, with the
                                // brushes running from the first grade up to the seventh.
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FirstGradeBrush, TrenchArrayLevelOne);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, TrenchArrayLevelTwo);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, TrenchArrayLevelThree);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, TrenchArrayLevelFour);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, TrenchArrayLevelFive);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, TrenchArrayLevelSix);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SeventhGradeBrush, TrenchArrayLevelSeven);
                            }
                            else
                            {
                                // With no grade, the trench is one rectangle in the third grade
                                // colour. It starts at the X of the third point of
                                // TrenchArrayLevelOne and covers the full bitmap height; a half
                                // width of 20 pixels gives a band 40 pixels wide. This path needs
                                // TrenchArrayLevelOne to hold at least three points.
                                TopViewGraphics.FillRectangle(solidBrushDrawImageClass.ThirdGradeBrush, TrenchArrayLevelOne[2].X, 0,
                                                            2 * iHalfTrenchWidthInPixels, TopViewBitmap.Height);

                            }
                            
                            

                            // Trench digging reuses the target-coloured frame, drawn on the main
                            // surface after the fills are on the bitmap.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);

                            // Bottom edge of the trench frame, same offsets as the other target
                            // frames.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1);

                            // Right edge of the trench frame; its outer line ends at Y+Height+4.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                            // Left edge of the trench frame, from X-5 in to X-1.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                            #endregion
                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            #region Profile Digging
                            // The profile flag is tested before the grade sign, so a zero vertical
                            // distance gives a flat third-grade panel whatever fGradeZConstant
                            // holds. Each path clears the bitmap again, replacing the background
                            // cleared earlier for 2D.
                            if (bProfileVerticalDistanceEqualsZero) { TopViewGraphics.Clear(solidBrushDrawImageClass.ThirdGradeBrush.Color); }
                            else if (fGradeZConstant < 0)
                            {
                                // For a negative grade, the panel starts in the seventh grade
                                // colour and the six profile polygons step down through sixth to
                                // first. The end level is filled last and so lies on top.
                                TopViewGraphics.Clear(solidBrushDrawImageClass.SeventhGradeBrush.Color);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, ProfileArrayLevelOne);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, ProfileArrayLevelTwo);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, ProfileArrayLevelThree);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, ProfileArrayLevelFour);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, ProfileArrayLevelFive);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FirstGradeBrush, ProfileArrayEndLevel);
                            }
                            else if (fGradeZConstant > 0)
                            {
                                // A positive grade reverses the scale: the base is the first grade
                                // colour and the polygons run from second up to seventh, filled in
                                // the same level order as the negative case.
                                TopViewGraphics.Clear(solidBrushDrawImageClass.FirstGradeBrush.Color);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, ProfileArrayLevelOne);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, ProfileArrayLevelTwo);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, ProfileArrayLevelThree);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, ProfileArrayLevelFour);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, ProfileArrayLevelFive);
                                TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SeventhGradeBrush, ProfileArrayEndLevel);
                            }
                            else { TopViewGraphics.Clear(solidBrushDrawImageClass.ThirdGradeBrush.Color); }

                            // Profile digging uses the grade-coloured frame, like the grade modes.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopGradeTopViewPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopGradeTopViewPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopGradeTopViewPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopGradeTopViewPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopGradeTopViewPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);

                            // Bottom edge of the profile frame.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomGradeTopViewPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomGradeTopViewPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomGradeTopViewPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomGradeTopViewPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomGradeTopViewPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1);

                            // Right edge of the profile frame.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                            // Left edge of the profile frame.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftGradeTopViewPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftGradeTopViewPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftGradeTopViewPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftGradeTopViewPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftGradeTopViewPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                            #endregion
                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            #region CanalDigging
                            // Canal and wall digging share the zero-distance flag
                            // bCanalVerticalDistanceEqualsZero and the same two wall routines, but
                            // use them the other way round: under canal digging a positive grade
                            // calls DrawNegTopViewCanalWall, under wall digging it calls
                            // DrawPosTopViewCanalWall. A zero or NaN grade falls to the third
                            // grade colour.
                            if (bCanalVerticalDistanceEqualsZero) 
                            { TopViewGraphics.Clear(solidBrushDrawImageClass.ThirdGradeBrush.Color); }
                            else if (fGradeZConstant > 0) { DrawNegTopViewCanalWall(); }
                            else if (fGradeZConstant < 0) { DrawPosTopViewCanalWall(); }
                            else { TopViewGraphics.Clear(solidBrushDrawImageClass.ThirdGradeBrush.Color); }

                            // Canal and wall digging draw their frame through DrawFrame instead of
                            // the inline line sets used by the other digging modes.
                            DrawFrame();
                            #endregion
                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            #region WalldDigging
                            // Wall digging mirrors canal digging, with the wall routine for each
                            // sign of the grade swapped.
                            if (bCanalVerticalDistanceEqualsZero) { TopViewGraphics.Clear(solidBrushDrawImageClass.ThirdGradeBrush.Color); }
                            else if (fGradeZConstant > 0) { DrawPosTopViewCanalWall(); }
                            else if (fGradeZConstant < 0) { DrawNegTopViewCanalWall(); }
                            else { TopViewGraphics.Clear(solidBrushDrawImageClass.ThirdGradeBrush.Color); }
                            // Same frame call as canal digging.
                            DrawFrame();
                            #endregion
                            break;
                    }
                    // Both 2D and Belrobex end here. This method does not copy TopViewBitmap onto
                    // the main surface for those modes.
                    DrawExcavatorTopView();
                    break;
                    #endregion for 2D

                  // Belrobex mode takes its grade and its bucket outline from the Belrobex data
                  // instead of the 2D project state.
                  case GNSSMode.Belrobex:
                    #region for Belrobex
                    // Belrobex clears to the same background colour as 2D, then draws its own
                    // arrows on top.
                    TopViewGraphics.Clear(colTopViewBackGroundColor);

                    // This overwrites the field fGradeZConstant. Later frames in 2D branches also
                    // read this field, so the Belrobex value stays in it until something else sets
                    // it.
                    fGradeZConstant = updateExcavator.belrobexClass.fGradeForwardRegular;
                    // Returns the bucket outline for the top view. The cases below read points 1
                    // and 18 from it, so it must hold at least 19 points.
                    ZaltetroTopView = updateExcavator.ReturnTopViewBucketArrays();

                    // Picks which point of the bucket edge the limits are measured from. A value
                    // not covered here leaves pBucketTipPointTopView at whatever an earlier frame
                    // set.
                    switch (updateExcavator.partOfBucketTipToUse)
                    {

                        case PartOfBucketTipToUse.Middle:
                            // Middle takes the midpoint of points 1 and 18, rounded to a whole
                            // pixel. Math.Round uses banker's rounding by default, so X values of
                            // 10 and 15 give 12.5, which rounds to 12, while 11 and 16 give 13.5,
                            // which rounds to 14.
                            pBucketTipPointTopView.X = (int)Math.Round((double)(ZaltetroTopView[1].X + ZaltetroTopView[18].X) / 2, 0);
                            pBucketTipPointTopView.Y = (int)Math.Round((double)(ZaltetroTopView[1].Y + ZaltetroTopView[18].Y) / 2, 0);
                            break;

                        case PartOfBucketTipToUse.Right:
                            // Right uses point 1 as it stands.
                            pBucketTipPointTopView.X = ZaltetroTopView[1].X;
                            pBucketTipPointTopView.Y = ZaltetroTopView[1].Y;
                            break;

                        case PartOfBucketTipToUse.Left: case PartOfBucketTipToUse.LeftAndRight:
                            // Left and LeftAndRight both use point 18; LeftAndRight gets no
                            // separate handling here.
                            pBucketTipPointTopView.X = ZaltetroTopView[18].X;
                            pBucketTipPointTopView.Y = ZaltetroTopView[18].Y;
                            break; 
                    }

                    // The limits are horizontal pixel positions: the tip's X plus the limit
                    // distance scaled by fMeterEqualsPixelsTopView and rounded. A tip at X 120, a
                    // left distance of -1.5 and a scale of 40 give 120 - 60 = 60; a positive
                    // distance places the limit to the right of the tip. Only X is offset; the
                    // tip's Y is used as it stands further down.
                    ZaltetroDistLeftLimit =
                        pBucketTipPointTopView.X + (int)Math.Round((double)(updateExcavator.belrobexClass.fDistanceToLeftLimit * fMeterEqualsPixelsTopView), 0);
                    ZaltetroDistRightLimit =
                        pBucketTipPointTopView.X + (int)Math.Round((double)(updateExcavator.belrobexClass.fDistanceToRightLimit * fMeterEqualsPixelsTopView), 0);

                    // One arrow shape is reused for every position. Each pass rewrites
                    // pToDrawZaltetro through ref and fills it straight away, so the fill has to stay
                    // inside the loop.
                    for (int ii = 0; pWhereToDrawZaltetroArraws.Length > ii; ii++)
                    {
                        // Each pass gets the same source shape pOriginalArrowZaltetro and the same
                        // profile direction; only the target position changes. An empty
                        // pWhereToDrawZaltetroArraws draws no arrows.
                        UpdateExcavatorArrays.UpDateArrowTopView(
                            updateExcavator.belrobexClass.fProfileDirection, pOriginalArrowZaltetro,
                            ref pToDrawZaltetro, pWhereToDrawZaltetroArraws[ii]);

                        // The arrows are filled with the ground brush on the bitmap, before
                        // DrawExcavatorTopView is called.
                        TopViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pToDrawZaltetro);
                    }


                    // Stores four corners, two at each limit X, 5 pixels below and above the tip's
                    // Y. Screen Y grows downward, so indexes 0 and 2 are the lower corners and 1
                    // and 3 the upper ones, left before right. For a tip at Y 80 the band spans Y
                    // 75 to 85. ZaltetroArrayLevel must already hold at least four points.
                    ZaltetroArrayLevel[0] = new Point(ZaltetroDistLeftLimit, pBucketTipPointTopView.Y + 5);
                    ZaltetroArrayLevel[1] = new Point(ZaltetroDistLeftLimit, pBucketTipPointTopView.Y - 5);
                    ZaltetroArrayLevel[2] = new Point(ZaltetroDistRightLimit, pBucketTipPointTopView.Y + 5);
                    ZaltetroArrayLevel[3] = new Point(ZaltetroDistRightLimit, pBucketTipPointTopView.Y - 5);


                    // Belrobex uses the target-coloured frame.
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);

                    // Bottom edge of the Belrobex frame, with the usual offsets. Heights come from
                    // TopViewBitmap; if an earlier frame ran a 3D branch that recreated the bitmap
                    // with a new height, that height carries into this frame.
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1);

                    // Right edge of the Belrobex frame.
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                    // Left edge of the Belrobex frame.
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
                    DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height);

                    // DrawExcavatorTopView runs after the arrows and the frame, as in the 2D
                    // branch.
                    DrawExcavatorTopView();
                    break;
                    #endregion for Belrobex

                  // Harvester modes draw no top view at all, although the rotation points were
                  // still updated above.
                  case GNSSMode.Harvester: case GNSSMode.DemoHarvester:
                     break;

                  // All 3D machine modes share one panel whose contents depend on two flags. If
                  // bShowBackGroundMap and bShowHeightPoint are both false, nothing is drawn and
                  // no copy is made.
                  case GNSSMode.Excavator3D: case GNSSMode.DemoExcavator3D: case GNSSMode.WheelLoader: case GNSSMode.DemoWheelLoader:
                  case GNSSMode.DemoDoser: case GNSSMode.Doser:
                  case GNSSMode.DemoDredger:case GNSSMode.Dredger:
                  case GNSSMode.DoserWithAntennasOnBackTool: case GNSSMode.DoserWithAntennasOnBackToolDemo:
                  case GNSSMode.DoserWithAntennasOnRoof: case GNSSMode.DoserWithAntennasOnRoofDemo: case GNSSMode.DoserWithAntennasOnRoofWithBackTool: 
                  case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    {

                        // The map panel shows only while no height point is selected.
                        // bShowHeightPoint takes precedence and uses the block further down, so
                        // the two blocks never both run in one frame.
                        if (bShowBackGroundMap && !bShowHeightPoint)
                        {
                            // String-line projects show a list of labelled rows; every other dig
                            // mode shows the distance layout in the else branch.
                            if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
                            {
                                #region Draw On StringLinesOnly

                                // The panel height follows the number of rows, each 30 units
                                // scaled to the screen. For example, four rows give 120 before
                                // scaling. The bitmap is recreated when its height differs, so
                                // this height of it is filled and copied.
                                recSizeOfTopView.Height = InformationToDisplayTopViewArray.Length * SizeAndLocationClass.AdjustToScreenSize(30, false);
                                // The on-screen rectangle gets the same height, so the copy at the
                                // end is not stretched vertically. The array needs at least one
                                // entry: a height of zero would reach the Bitmap constructor,
                                // which throws ArgumentException for a zero size.
                                recWhereToDrawTopView.Height = InformationToDisplayTopViewArray.Length * SizeAndLocationClass.AdjustToScreenSize(30, false);
                                // Compares the bitmap's real height with the new target, so while
                                // the row count stays the same the bitmap is reused from frame to
                                // frame.
                                if (TopViewBitmap.Height != recSizeOfTopView.Height)
                                {
                                    // A new bitmap and a Graphics for it replace the fields
                                    // together, because TopViewGraphics must draw onto the current
                                    // TopViewBitmap. The width stays at recSizeOfTopView.Width.
                                    TopViewBitmap = new Bitmap(recSizeOfTopView.Width, recSizeOfTopView.Height);
                                    TopViewGraphics = Graphics.FromImage(TopViewBitmap);
                                }

                                // Fills recSizeOfTopView, which after the resize above covers the
                                // whole bitmap.
                                TopViewGraphics.FillRectangle(
                                    solidBrushDrawImageClass.colTopViewBackGroundColorBrush, recSizeOfTopView);

                                // Unlike the 2D frames, this frame takes its vertical extent from
                                // recSizeOfTopView.Height, which was just set, while its widths
                                // still come from the bitmap.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);

                                // With four rows and a screen scale of 1, Height is 120 and the
                                // outer bottom line lands at Y+123.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height - 1);

                                // Right edge, its outer line from Y-5 to Y+Height+4 of the
                                // row-based height.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + recSizeOfTopView.Height);

                                // Left edge, mirroring the right one at X-5 in to X-1.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height);

                                // One row per entry. Row ii is placed at an unscaled Y of 5 + 30 *
                                // ii, so row 2 sits at 65, matching the 30-unit row height used to
                                // size the panel.
                                for (int ii = 0; ii < InformationToDisplayTopViewArray.Length; ii++)
                                {
                                    // The label goes in the left column inside a scaled 200 by 100
                                    // rectangle; the row's value follows at a scaled X of 105.
                                    TopViewGraphics.DrawString(
                                        InformationToDisplayTopViewArray[ii].sTringToDisplayFirstItem,
                                        font_s16_SA,
                                        solidBrushDrawImageClass.ExcavatorBrush,
                                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(5, 5 + 30 * ii, 200, 100), 
                                        SizeAndLocationClass.AdjustMentType.Regular));

                                    // Entry types without a case here show only their label.
                                    switch (InformationToDisplayTopViewArray[ii].infoToDisplay)
                                    {
                                        case DrawImageClass.InformationToDisplayTopView.DistanceToRefLine:
                                            if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
                                            {
                                                // Shows DistanceFromLineToMeasureAgainst with
                                                // sShortForMeter appended, without passing it
                                                // through the two-decimal helper used by the other
                                                // rows.
                                                TopViewGraphics.DrawString(
                                                    ": " + gpsGetInfo.getStringLineInfo.DistanceFromLineToMeasureAgainst + sShortForMeter,
                                                    font_s16_SA,
                                                    solidBrushDrawImageClass.ExcavatorBrush,
                                                    SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                                    SizeAndLocationClass.AdjustToScreenSize(5f + 30 * ii, false));
                                            }
                                            else
                                            {
                                                TopViewGraphics.DrawString(
                                                    ": " + UsefulStringMethods.ReturnStringWithTwoDecimals(Convert.ToString(gpsGetInfo.fDistanceFromString)) + sShortForMeter,
                                                    font_s16_SA,
                                                    solidBrushDrawImageClass.ExcavatorBrush,
                                                    SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                                    SizeAndLocationClass.AdjustToScreenSize(5f + 30 * ii, false));
                                            }
                                            break;
                                        case DrawImageClass.InformationToDisplayTopView.DistanceInnerFlake:
                                            // When the calculation result says P5_BT is outside
                                            // the map, alone or together with P4_BP, a dash is
                                            // shown in place of the inner distance.
                                            if (gpsGetInfo.ProjectCalculationResult == ProjectCalculationResultEnum.Both_P4_BP_and_P5_BT_OutsideMap
                                            || gpsGetInfo.ProjectCalculationResult == ProjectCalculationResultEnum.P5_BT_OutsideMap)
                                            {
                                                TopViewGraphics.DrawString(": -", font_s16_SA,
                                                    solidBrushDrawImageClass.ExcavatorBrush,
                                                    SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                                    SizeAndLocationClass.AdjustToScreenSize(5f + 30 * ii, false));
                                            }
                                            else
                                            {
                                                // Otherwise the inner distance is converted with
                                                // Convert.ToString, which follows the current
                                                // culture, and passed through
                                                // ReturnStringWithTwoDecimals before the unit is
                                                // added.
                                                TopViewGraphics.DrawString(
                                                    ": " + UsefulStringMethods.ReturnStringWithTwoDecimals(Convert.ToString(gpsGetInfo.getStringLineInfo.fDistInnerFlake)) + sShortForMeter,
                                                    font_s16_SA,
                                                    solidBrushDrawImageClass.ExcavatorBrush,
                                                    SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                                    SizeAndLocationClass.AdjustToScreenSize(5f + 30 * ii, false));
                                            }
                                            break;
                                        case DrawImageClass.InformationToDisplayTopView.ProfileNumber:
                                            // The profile number goes through the same two-decimal
                                            // helper and has no unit after it.
                                            TopViewGraphics.DrawString(
                                                ": " + UsefulStringMethods.ReturnStringWithTwoDecimals(Convert.ToString(gpsGetInfo.getStringLineInfo.fProfileNumber)),
                                                font_s16_SA,
                                                solidBrushDrawImageClass.ExcavatorBrush,
                                                SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                                SizeAndLocationClass.AdjustToScreenSize(5f + 30 * ii, false));
                                            break;
                                        case DrawImageClass.InformationToDisplayTopView.DistanceOuterFlake:
                                            // The same outside-map rule as for the inner distance
                                            // decides between a dash and the value.
                                            if (gpsGetInfo.ProjectCalculationResult == ProjectCalculationResultEnum.Both_P4_BP_and_P5_BT_OutsideMap
                                            || gpsGetInfo.ProjectCalculationResult == ProjectCalculationResultEnum.P5_BT_OutsideMap)
                                            {
                                                TopViewGraphics.DrawString(": -", font_s16_SA,
                                                    solidBrushDrawImageClass.ExcavatorBrush,
                                                    SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                                    SizeAndLocationClass.AdjustToScreenSize(5f + 30 * ii, false));
                                            }
                                            else
                                            {
                                                // The outer distance is formatted the same way as
                                                // the inner one.
                                                TopViewGraphics.DrawString(
                                                    ": " + UsefulStringMethods.ReturnStringWithTwoDecimals(Convert.ToString(gpsGetInfo.getStringLineInfo.fDistOuterFlake)) + sShortForMeter,
                                                    font_s16_SA,
                                                    solidBrushDrawImageClass.ExcavatorBrush,
                                                    SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                                    SizeAndLocationClass.AdjustToScreenSize(5f + 30 * ii, false));
                                            }
                                            break;
                                        case DrawImageClass.InformationToDisplayTopView.FlakeName:
                                            // The surface name is passed to TrimEndFromRemove with
                                            // a fixed marker string. It is drawn from an unscaled
                                            // X of 5, in the label column, and not at the value
                                            // column at 105.
                                            TopViewGraphics.DrawString(
                                                UsefulStringMethods.TrimEndFromRemove(gpsGetInfo.getStringLineInfo.sSurfaceName, "33Pippen"),
                                                font_s16_SA,
                                                solidBrushDrawImageClass.ExcavatorBrush,
                                                5,
                                                SizeAndLocationClass.AdjustToScreenSize(5f + 30 * ii, false));
                                            break;
                                    }
                                }

                                #endregion StringLinesOnly
                            }
                            else
                            {
                                #region Draw On Test Points
                                // The test-point layout does not resize anything: it keeps
                                // whatever bitmap and rectangle heights the string-line or
                                // height-point block last set.
                                TopViewGraphics.FillRectangle(
                                    solidBrushDrawImageClass.colTopViewBackGroundColorBrush, recSizeOfTopView);

                                // Same target frame, sized from the current
                                // recSizeOfTopView.Height.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);

                                // Bottom edge, placed from the carried-over height, so it follows
                                // whichever panel height is current.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height - 1);

                                // Right edge of the test-point frame.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + recSizeOfTopView.Height);

                                // Left edge of the test-point frame.
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 4);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1);
                                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height);

                                // One distance string is built from the distance to the string
                                // plus the measuring-unit text; it is used both to measure and to
                                // draw.
                                string sDistance =
                                    UsefulStringMethods.ReturnStringWithTwoDecimals(Convert.ToString(gpsGetInfo.fDistanceFromString)) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit;

                                // Within the measured line the text uses the on-target brush,
                                // otherwise the normal excavator brush; font and position are the
                                // same in both cases.
                                if (isWithinMeasuredLine())
                                {
                                    // Right-aligned in the bitmap: X is the panel width minus the
                                    // measured text width minus 5. A 300-pixel panel and a
                                    // 120-pixel string give X 175; Y is a fixed 5.
                                    TopViewGraphics.DrawString(
                                        sDistance,
                                        font_s40_SA,
                                        solidBrushDrawImageClass.OnTargetExcavatorBrush,
                                        (recWhereToDrawTopView.Width - (DrawImageGraphics.MeasureString(sDistance, font_s40_SA).Width) - 5),
                                        5);

                                }
                                else
                                {
                                    // Same position and font as the on-target case, only the brush
                                    // differs.
                                    TopViewGraphics.DrawString(sDistance,
                                        font_s40_SA,
                                        solidBrushDrawImageClass.ExcavatorBrush,
                                        (recWhereToDrawTopView.Width - (DrawImageGraphics.MeasureString(sDistance, font_s40_SA).Width) - 5),
                                        5);
                                }



                                //Only show distance to first and second point when when set in landXML or carrotXML
                                if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints
                                || gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                                {
                                    // The point-distance box is drawn only when measuring against
                                    // the string and in one of the two line-and-points modes.
                                    if (gpsGetInfo.bMeasureAgainstString)
                                    {
                                        // this works, this is a frame design
                                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(
                                            DrawImageGraphics,
                                            new Rectangle(
                                                recWhereToDrawTopView.X,
                                                recWhereToDrawTopView.Y + recWhereToDrawTopView.Height + 10,
                                                recWhereToDrawTopView.Width,
                                                recWhereToDrawTopView.Height - 5),
                                            true);
                                        //frame

                                        if(mainMenuForm.HighContrast)
                                        {
                                             // In high contrast, the box interior is filled with
                                             // the bucket view background after the frame call, so
                                             // this fill is drawn over anything that call put
                                             // inside the rectangle. The box starts 10 pixels
                                             // below the panel and is 5 pixels shorter than it: a
                                             // panel at Y 50 with height 90 gives a box from Y 150
                                             // to 235.
                                             DrawImageGraphics.FillRectangle(
                                                solidBrushDrawImageClass.colBucketViewBackGroundColorBrush,
                                                new Rectangle(
                                                    recWhereToDrawTopView.X,
                                                    recWhereToDrawTopView.Y + recWhereToDrawTopView.Height + 10,
                                                    recWhereToDrawTopView.Width,
                                                    recWhereToDrawTopView.Height - 5));
                                        }

                                      
                                        //String
                                        string StringToDraw = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gpsGetInfo.fDistanceFromFirstPoint.ToString(), 2) + " (" + gpsGetInfo.NameFirstPoint + ")";

                                        // Both point lines go straight onto the main surface,
                                        // since the box lies below the panel and outside the
                                        // bitmap's area. The first line, a distance with the
                                        // point's name in brackets, uses the excavator brush, is
                                        // right-aligned 5 pixels inside the panel's right edge and
                                        // starts 15 pixels below the panel, at Y 155 for the panel
                                        // above.
                                        DrawImageGraphics.DrawString(
                                            StringToDraw,
                                            font_s22_SA, solidBrushDrawImageClass.ExcavatorBrush,
                                            (recWhereToDrawTopView.X + recWhereToDrawTopView.Width - DrawImageGraphics.MeasureString(StringToDraw, font_s20_SA).Width - 5),
                                            recWhereToDrawTopView.Y + recWhereToDrawTopView.Height + 15);

                                        // the second one
                                        StringToDraw = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gpsGetInfo.fDistanceFromSecondPoint.ToString(), 2) + " (" + gpsGetInfo.NameSecondPoint + ")";

                                        // The second point's line uses the below-target brush and
                                        // sits one measured text height plus 5 pixels under the
                                        // first; with a 20-pixel text height it starts at Y 180
                                        // for that same panel.
                                        DrawImageGraphics.DrawString(
                                            StringToDraw,
                                            font_s22_SA, 
                                            solidBrushDrawImageClass.BelowTargetExcavatorBrush,
                                            (recWhereToDrawTopView.X + recWhereToDrawTopView.Width - DrawImageGraphics.MeasureString(StringToDraw, font_s20_SA).Width - 5),
                                            recWhereToDrawTopView.Y + recWhereToDrawTopView.Height + 15 + DrawImageGraphics.MeasureString(StringToDraw, font_s20_SA).Height + 5);

                                       
                                    }

                                }
                                
                                #endregion Draw On Test Points
                            }

                            // Runs for both the string-line and the test-point layout once the
                            // bitmap text is complete. It copies the bitmap into the panel
                            // rectangle; the point-distance box lies below the panel and is not
                            // covered by it.
                            DrawImageGraphics.DrawImage(
                                    TopViewBitmap,
                                    recWhereToDrawTopView,
                                    recSizeOfTopView,
                                    GraphicsUnit.Pixel);
                        }

                        // A separate test rather than an else, so this block runs whenever a
                        // height point is selected, whatever bShowBackGroundMap holds.
                        if (bShowHeightPoint)
                        {
                            // The height-point panel always has three rows of 30 scaled units, 90
                            // before scaling. The bitmap is recreated when its height differs, as
                            // in the string-line layout.
                            recSizeOfTopView.Height = 3 * SizeAndLocationClass.AdjustToScreenSize(30, false);
                            recWhereToDrawTopView.Height = 3 * SizeAndLocationClass.AdjustToScreenSize(30, false);

                            if (TopViewBitmap.Height != recSizeOfTopView.Height)
                            {
                                // Bitmap and Graphics are again replaced as a pair so that drawing
                                // reaches the new bitmap.
                                TopViewBitmap = new Bitmap(recSizeOfTopView.Width, recSizeOfTopView.Height);
                                TopViewGraphics = Graphics.FromImage(TopViewBitmap);
                            }
                            // Background fill over the three-row area, which after the resize
                            // above is the whole bitmap.
                            TopViewGraphics.FillRectangle(
                                solidBrushDrawImageClass.colTopViewBackGroundColorBrush, recSizeOfTopView);

                            // Target frame sized from the three-row height.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);

                            // Bottom edge; with a scale of 1 the outer line lands at Y+93.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height - 1);

                            // Right edge of the height-point frame.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + recSizeOfTopView.Height);

                            // Left edge of the height-point frame.
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 4);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 3);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 2);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + recSizeOfTopView.Height + 1);
                            DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + recSizeOfTopView.Height);

                            // Row one: the project coordinate label, with the name of the selected
                            // background-map point at X 105.
                            TopViewGraphics.DrawString(mainMenuForm.allTextStrings.Project_Coordinate,
                                font_s16_SA,
                                solidBrushDrawImageClass.ExcavatorBrush,
                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(5, 5, 200, 100), 
                                SizeAndLocationClass.AdjustMentType.Regular));

                            // iBackMapPoint picks the map entry and jBackMapPoint the point within
                            // it; both must be valid indexes into zalriViaBackGroundMapStruct and
                            // into its sNameOfPoints and vVectorArray arrays.
                            TopViewGraphics.DrawString(
                                ": " + mainMenuForm.zalriViaBackGroundMapStruct[iBackMapPoint].sNameOfPoints[jBackMapPoint],
                                font_s16_SA,
                                solidBrushDrawImageClass.ExcavatorBrush,
                                SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                SizeAndLocationClass.AdjustToScreenSize(5f, false));

                            // Row two starts 30 units below row one, the same spacing as the
                            // string-line rows.
                            TopViewGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Height,
                                font_s16_SA,
                                solidBrushDrawImageClass.ExcavatorBrush,
                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(5, 35, 200, 100), 
                                SizeAndLocationClass.AdjustMentType.Regular));

                            // The height shown is the point's stored Y plus
                            // ValueToSubtractFromEverything.Z, rounded to two decimals: a stored
                            // 12.3456 with an offset of 100 shows as 112.35 followed by the unit.
                            TopViewGraphics.DrawString(
                                ": " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(mainMenuForm.zalriViaBackGroundMapStruct[iBackMapPoint].vVectorArray[jBackMapPoint].Y + mainMenuForm.ValueToSubtractFromEverything.Z, 2).ToString(), 2) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                font_s16_SA,
                                solidBrushDrawImageClass.ExcavatorBrush,
                                SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                SizeAndLocationClass.AdjustToScreenSize(35f, false));

                            // Row three, another 30 units down at Y 65.
                            TopViewGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Distance,
                                font_s16_SA,
                                solidBrushDrawImageClass.ExcavatorBrush,
                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(5, 65, 200, 100), 
                                SizeAndLocationClass.AdjustMentType.Regular));

                            // Distance to the point, rounded to two decimals before it is
                            // formatted and given the unit.
                            TopViewGraphics.DrawString(
                                ": " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(gpsGetInfo.fDistanseToPointWhenPoint, 2).ToString(), 2) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                font_s16_SA,
                                solidBrushDrawImageClass.ExcavatorBrush,
                                SizeAndLocationClass.AdjustToScreenSize(105f, false),
                                SizeAndLocationClass.AdjustToScreenSize(65f, false));

                            // Copies the three-row bitmap into the panel rectangle; this copy is
                            // the only output of the height-point block.
                            DrawImageGraphics.DrawImage(
                                TopViewBitmap,
                                recWhereToDrawTopView,
                                recSizeOfTopView,
                                GraphicsUnit.Pixel);
                        }


                            // Ends the shared 3D case; each inner block that ran has already
                            // copied its bitmap.
                            break;
                    }
                }
            }
        }

        #endregion

    }
}
