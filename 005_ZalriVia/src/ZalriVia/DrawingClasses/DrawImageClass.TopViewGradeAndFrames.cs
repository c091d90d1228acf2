/*
 * Paints the grade and canal indications into the top-view bitmap, outlines areas with five-line
 * colored frames, and draws the variation calibration scale and its target marker in the side
 * view. ToDrawTopViewGrade and the two canal wall methods fill polygon arrays on TopViewGraphics
 * with the class's seven grade brushes. The brush order comes from the sign of a grade constant,
 * or from which of the two canal methods is called. DrawFrame and DrawVariationCalibrationScale
 * draw on other Graphics objects, nesting five lines per edge one pixel apart so each pen gives
 * one color ring. The scale method writes its start point, line length, target x position and
 * target rectangle into fields before drawing with them, so those fields hold the values from the
 * last call. AddPoint sums two points component by component.
 */
using System;
using System.Drawing;

namespace ZalriVia.DrawingClasses
{
	public partial class DrawImageClass
	{

		#region Variables related to the external screen/monitor.





		/// <summary>
		/// Length in pixels of the calibration scale line, recomputed on each
		/// DrawVariationCalibrationScale call as the box width minus a screen-adjusted 40; it sets
		/// where the right end tick falls and how far along the line the target can move.
		/// </summary>
		private int											iVarianCalibrationLineLength;



		/// <summary>
		/// Grade constant along X; ToDrawTopViewGrade reads only whether it is exactly zero and its
		/// sign, and with the branches as laid out its sign does not change the colors drawn.
		/// </summary>
		private float										fGradeXConstant;
		/// <summary>
		/// Grade constant along Z; its sign alone picks between the green-first and white-first
		/// color order in ToDrawTopViewGrade, and when it and the X constant are both exactly zero
		/// the flat fill is chosen instead.
		/// </summary>
		private float										fGradeZConstant;




























		#endregion
		#region Functions related to the external screen/monitor.
		/*++
@method:	ToDrawTopViewGrade

@comm:		Draw grade level to viewers. It has two options, the first is for side slope contruction
			and the second is for plain grade construction.
--*/

		private void ToDrawTopViewGrade()
		{
			// Exact float equality is used, so a tiny nonzero value such as 0.0001 on either axis
			// skips this flat fill and paints the seven polygons instead. The four sign branches
			// below form two identical pairs. The two with Z at or above zero fill FirstGradeArray
			// through SeventhGradeArray with the first to seventh brushes. The two with Z below
			// zero use the same arrays with the brushes reversed, so only the sign of Z changes
			// the picture. Polygons are filled in array order, so a later array covers any overlap
			// with an earlier one.
			if (fGradeXConstant == 0 && fGradeZConstant == 0)
			{
				// Only to draw anything if the instrument is level.

				TopViewGraphics.FillRectangle(solidBrushDrawImageClass.ThirdGradeBrush, 0, 0, TopViewBitmap.Width, TopViewBitmap.Height);
			}
			else
			{
				// To draw the grade level when the machine is on a grade.
				// True if bulldozer on a positive z and x.
				if (fGradeXConstant >= 0 && fGradeZConstant >= 0)
				{
					// To draw level one grade (green)
					TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FirstGradeBrush, FirstGradeArray);

					// To draw level two grade (blue )
					TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, SecondGradeArray);

					// To draw level three grade (red)
					TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, ThirdGradeArray);

					// To draw level four grade (magenta)
					TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, FourthGradeArray);

					// To draw level five grade (orange red)
					TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, FifthGradeArray);

					// To draw level six grade (yellow)
					TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, SixthGradeArray);

					// To draw level seven grade (white)
					TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SeventhGradeBrush, SeventhGradeArray);
				}
				else
				{
					// True if bulldozer on a positive z and negative x.
					if (fGradeXConstant < 0 && fGradeZConstant >= 0)
					{
						// To draw level one grade (green)
						TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FirstGradeBrush, FirstGradeArray);

						// To draw level two grade (blue )
						TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, SecondGradeArray);

						// To draw level three grade (red)
						TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, ThirdGradeArray);

						// To draw level four grade (magenta)
						TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, FourthGradeArray);

						// To draw level five grade (orange red)
						TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, FifthGradeArray);

						// To draw level six grade (yellow)
						TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, SixthGradeArray);

						// To draw level seven grade (white)
						TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SeventhGradeBrush, SeventhGradeArray);
					}
					else
					{
						// True if bulldozer on a negative z and positive x.
						if (fGradeXConstant >= 0 && fGradeZConstant < 0)
						{
							// To draw level one grade (white)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SeventhGradeBrush, FirstGradeArray);
							
							// To draw level two grade (yellow )
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, SecondGradeArray);

							// To draw level three grade (orange red)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, ThirdGradeArray);
							
							// To draw level four grade (magenta)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, FourthGradeArray);

							// To draw level five grade (red)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, FifthGradeArray);

							// To draw level six grade (blue )
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, SixthGradeArray);

							// To draw level seven grade (green)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FirstGradeBrush, SeventhGradeArray);
						}
						else
						{
							// True if bulldozer on a negative z and x.
							// To draw level one grade (white)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SeventhGradeBrush, FirstGradeArray);
							
							// To draw level two grade (yellow )
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, SecondGradeArray);

							// To draw level three grade (orange red)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, ThirdGradeArray);
							
							// To draw level four grade (magenta)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, FourthGradeArray);

							// To draw level five grade (red)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, FifthGradeArray);

							// To draw level six grade (blue )
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, SixthGradeArray);

							// To draw level seven grade (green)
							TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FirstGradeBrush, SeventhGradeArray);
						}
					}
				}
			}
		}
		/*++
@method:	AddPoint

@parm:		Point  | pFirstIncoming  |      First point to add
@parm:		Point  | pSecondIncoming |      Second point to add

@rdesc:		A sum of two Point.

@comm:		This method will add two point to give an total value while both points are relational to a
			same origin.
--*/

		private Point AddPoint(Point pFirstIncoming, Point pSecondIncoming)
		{
			// Totalling two points
			return new Point(pFirstIncoming.X + pSecondIncoming.X, pFirstIncoming.Y + pSecondIncoming.Y);
		}

/*++
@method:	DrawFrame

@comm:		This modules will draw a frame around of the warning light.
--*/

		private void DrawFrame()
		{
			// Top band: five horizontal lines from Y-5 down to Y-1, each one pixel longer at both
			// ends than the next inner one. With the view at X=100, Y=50 and a 200-wide bitmap,
			// the outermost runs from (95,45) to (305,45) and the innermost from (99,49) to
			// (301,49). The frame size follows TopViewBitmap rather than recWhereToDrawTopView's
			// own width and height.
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopGradeTopViewPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y - 5);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopGradeTopViewPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopGradeTopViewPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopGradeTopViewPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopGradeTopViewPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 1);
			
			// Bottom band: the outermost line sits at Y+Height+3 and the innermost at Y+Height-1,
			// so its outer ring is four rows past the area's last row while the top band's is five
			// rows before its first. With Y=50 and Height=80 the lines fall on rows 133 down to
			// 129.
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomGradeTopViewPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomGradeTopViewPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomGradeTopViewPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomGradeTopViewPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height);
			// Unlike the other bands, this innermost bottom line lies on the area's last row
			// (Y+Height-1) rather than just outside it.
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomGradeTopViewPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height - 1);

			// Right band: vertical lines from X+Width+4 in to X+Width. With X=100, Y=50, Width=200
			// and Height=80, the outermost runs from (304,45) to (304,134) and the innermost from
			// (300,49) to (300,130).
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X + TopViewBitmap.Width + 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X + TopViewBitmap.Width + 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X + TopViewBitmap.Width + 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X + TopViewBitmap.Width + 1, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
			// X+Width is the first column past an area that starts at X, so this innermost right
			// line sits just outside it.
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightGradeTopViewPen, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X + TopViewBitmap.Width, recWhereToDrawTopView.Y + TopViewBitmap.Height);
			
			// Left band: vertical lines from X-5 in to X-1, with the same vertical spans as the
			// right band. Both side bands therefore sit five columns outside the area's first and
			// last columns, X and X+Width-1, and the same example gives a left outermost line from
			// (95,45) to (95,134).
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftGradeTopViewPen, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y - 5, recWhereToDrawTopView.X - 5, recWhereToDrawTopView.Y + TopViewBitmap.Height + 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftGradeTopViewPen, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y - 4, recWhereToDrawTopView.X - 4, recWhereToDrawTopView.Y + TopViewBitmap.Height + 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftGradeTopViewPen, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y - 3, recWhereToDrawTopView.X - 3, recWhereToDrawTopView.Y + TopViewBitmap.Height + 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftGradeTopViewPen, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y - 2, recWhereToDrawTopView.X - 2, recWhereToDrawTopView.Y + TopViewBitmap.Height + 1);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftGradeTopViewPen, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y - 1, recWhereToDrawTopView.X - 1, recWhereToDrawTopView.Y + TopViewBitmap.Height);
		}

/*++
@method:	DrawFrame

@parm:		Rectangle  | recIncoming  |      Area to draw the frame around

@comm:		Another option for drawing a frame around the warning light.
--*/

		private void DrawFrame(Rectangle recIncoming)
		{
			// Same ring layout as the parameterless overload, but sized from recIncoming's own
			// Width and Height, so any rectangle can be framed. A zero-sized rectangle still gets
			// rings, the outermost top line running from X-5 to X+5.
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopGradeTopViewPen, recIncoming.X - 5, recIncoming.Y - 5, recIncoming.X + recIncoming.Width + 5, recIncoming.Y - 5);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopGradeTopViewPen, recIncoming.X - 4, recIncoming.Y - 4, recIncoming.X + recIncoming.Width + 4, recIncoming.Y - 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopGradeTopViewPen, recIncoming.X - 3, recIncoming.Y - 3, recIncoming.X + recIncoming.Width + 3, recIncoming.Y - 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopGradeTopViewPen, recIncoming.X - 2, recIncoming.Y - 2, recIncoming.X + recIncoming.Width + 2, recIncoming.Y - 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopGradeTopViewPen, recIncoming.X - 1, recIncoming.Y - 1, recIncoming.X + recIncoming.Width + 1, recIncoming.Y - 1);
			
			// Bottom band with the same offsets as the overload above: outermost at Y+Height+3,
			// innermost at Y+Height-1 on the rectangle's last row.
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomGradeTopViewPen, recIncoming.X - 5, recIncoming.Y + recIncoming.Height + 3, recIncoming.X + recIncoming.Width + 5, recIncoming.Y + recIncoming.Height + 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomGradeTopViewPen, recIncoming.X - 4, recIncoming.Y + recIncoming.Height + 2, recIncoming.X + recIncoming.Width + 4, recIncoming.Y + recIncoming.Height + 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomGradeTopViewPen, recIncoming.X - 3, recIncoming.Y + recIncoming.Height + 1, recIncoming.X + recIncoming.Width + 3, recIncoming.Y + recIncoming.Height + 1);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomGradeTopViewPen, recIncoming.X - 2, recIncoming.Y + recIncoming.Height, recIncoming.X + recIncoming.Width + 2, recIncoming.Y + recIncoming.Height);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomGradeTopViewPen, recIncoming.X - 1, recIncoming.Y + recIncoming.Height - 1, recIncoming.X + recIncoming.Width + 1, recIncoming.Y + recIncoming.Height - 1);

			// Right band from X+Width+4 in to X+Width. The outermost line spans Y-5 to Y+Height+4
			// and the innermost Y-1 to Y+Height.
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightGradeTopViewPen, recIncoming.X + recIncoming.Width + 4, recIncoming.Y - 5, recIncoming.X + recIncoming.Width + 4, recIncoming.Y + recIncoming.Height + 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightGradeTopViewPen, recIncoming.X + recIncoming.Width + 3, recIncoming.Y - 4, recIncoming.X + recIncoming.Width + 3, recIncoming.Y + recIncoming.Height + 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightGradeTopViewPen, recIncoming.X + recIncoming.Width + 2, recIncoming.Y - 3, recIncoming.X + recIncoming.Width + 2, recIncoming.Y + recIncoming.Height + 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightGradeTopViewPen, recIncoming.X + recIncoming.Width + 1, recIncoming.Y - 2, recIncoming.X + recIncoming.Width + 1, recIncoming.Y + recIncoming.Height + 1);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightGradeTopViewPen, recIncoming.X + recIncoming.Width, recIncoming.Y - 1, recIncoming.X + recIncoming.Width, recIncoming.Y + recIncoming.Height);
			
			// Left band from X-5 in to X-1, with the same vertical spans as the right band, so
			// each ring's top-left corner meets its top line.
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftGradeTopViewPen, recIncoming.X - 5, recIncoming.Y - 5, recIncoming.X - 5, recIncoming.Y + recIncoming.Height + 4);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftGradeTopViewPen, recIncoming.X - 4, recIncoming.Y - 4, recIncoming.X - 4, recIncoming.Y + recIncoming.Height + 3);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftGradeTopViewPen, recIncoming.X - 3, recIncoming.Y - 3, recIncoming.X - 3, recIncoming.Y + recIncoming.Height + 2);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftGradeTopViewPen, recIncoming.X - 2, recIncoming.Y - 2, recIncoming.X - 2, recIncoming.Y + recIncoming.Height + 1);
			DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftGradeTopViewPen, recIncoming.X - 1, recIncoming.Y - 1, recIncoming.X - 1, recIncoming.Y + recIncoming.Height);
		}


/*++
@method:	DrawPosTopViewCanalWall

@rdesc:		None.

@comm:		To draw a positive bulldozer on the bottom bitmap pane. This module will be called
			if the external canal width is set greater then the internal canal width.
--*/

		private void DrawPosTopViewCanalWall()
		{
			// External canal width
			TopViewGraphics.Clear(solidBrushDrawImageClass.FirstGradeBrush.Color);

			// Fills CanalArrayLevelOne to Five with the second to sixth brushes over the
			// first-brush background cleared above. Where these polygons overlap, each later fill
			// covers the earlier one, so the array order decides which band shows.
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, CanalArrayLevelOne);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, CanalArrayLevelTwo);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, CanalArrayLevelThree);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, CanalArrayLevelFour);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, CanalArrayLevelFive);

			// Final wall level
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SeventhGradeBrush, CanalArrayEndLevel);

			// Internal canal width
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, CanalArrayEndLevelOne);
			// After the seventh-brush end level, the inner arrays take the same brushes back down,
			// sixth to second. The color sequence therefore climbs to the seventh brush and then
			// steps back down.
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, CanalArrayEndLevelTwo);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, CanalArrayEndLevelThree);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, CanalArrayEndLevelFour);
			// Being the last fill, this polygon covers any overlap with everything filled before
			// it.
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, CanalArrayEndLevelFive);
		}

/*++
@method:	DrawNegTopViewCanalWall

@rdesc:		None.

@comm:		To draw a negative bulldozer on the bottom bitmap pane. This module will be called
			if the external canal width is set less then the internal canal width.
--*/

		private void DrawNegTopViewCanalWall()
		{
			// External canal width
			TopViewGraphics.Clear(solidBrushDrawImageClass.SeventhGradeBrush.Color);

			// Same arrays in the same fill order as DrawPosTopViewCanalWall, but every brush is
			// swapped end for end: the background is seventh, the outer bands sixth to second, the
			// end level first and the inner bands second to sixth. The two methods differ only in
			// color.
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, CanalArrayLevelOne);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, CanalArrayLevelTwo);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, CanalArrayLevelThree);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, CanalArrayLevelFour);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, CanalArrayLevelFive);

			// Final wall level
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FirstGradeBrush, CanalArrayEndLevel);

			// Internal canal width
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SecondGradeBrush, CanalArrayEndLevelOne);
			// Here the inner bands climb from the third to the sixth brush, the reverse of the
			// positive case.
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.ThirdGradeBrush, CanalArrayEndLevelTwo);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FourthGradeBrush, CanalArrayEndLevelThree);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.FifthGradeBrush, CanalArrayEndLevelFour);
			TopViewGraphics.FillPolygon(solidBrushDrawImageClass.SixthGradeBrush, CanalArrayEndLevelFive);
		}

		/// <summary>
		/// Draws onto SideviewGraphics a filled box at pVariationCalibrationLocation, a five-ring
		/// frame, a horizontal scale with end ticks, and TargetBitmap centered at the point
		/// matching fVarianCalibrationValue. All positions are recomputed on each call from the
		/// current location, size and value and written back into fields.
		/// </summary>
		private void DrawVariationCalibrationScale()
		{
			// To draw a background for the align calibration scale 
			SideviewGraphics.FillRectangle(solidBrushDrawImageClass.TargetArrowBackGroundBrush, pVariationCalibrationLocation.X, pVariationCalibrationLocation.Y, VariationCalibrationSize.Width + 1, VariationCalibrationSize.Height + 1);

			// To draw a frame at the dashboard screen
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, pVariationCalibrationLocation.X - 5, pVariationCalibrationLocation.Y - 5, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 5, pVariationCalibrationLocation.Y - 5);
			// Top frame lines run from Y-5 to Y-1, each ring one pixel wider on each side than the
			// next. Unlike DrawFrame, every side here keeps a five-pixel outer offset, so the
			// rings sit evenly around the Width+1 by Height+1 background filled above.
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, pVariationCalibrationLocation.X - 4, pVariationCalibrationLocation.Y - 4, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 4, pVariationCalibrationLocation.Y - 4);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, pVariationCalibrationLocation.X - 3, pVariationCalibrationLocation.Y - 3, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 3, pVariationCalibrationLocation.Y - 3);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, pVariationCalibrationLocation.X - 2, pVariationCalibrationLocation.Y - 2, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 2, pVariationCalibrationLocation.Y - 2);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, pVariationCalibrationLocation.X - 1, pVariationCalibrationLocation.Y - 1, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 1, pVariationCalibrationLocation.Y - 1);
			
			// Bottom lines run from Y+Height+5 up to Y+Height+1; the innermost is one row below
			// the background's last row, Y+Height.
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, pVariationCalibrationLocation.X - 5, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 5, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 5, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 5);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, pVariationCalibrationLocation.X - 4, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 4, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 4, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 4);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, pVariationCalibrationLocation.X - 3, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 3, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 3, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 3);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, pVariationCalibrationLocation.X - 2, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 2, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 2, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 2);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, pVariationCalibrationLocation.X - 1, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 1, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 1, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 1);
			
			// Right lines run from X+Width+5 in to X+Width+1, each spanning the full height of its
			// ring.
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 5, pVariationCalibrationLocation.Y - 5, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 5, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 5);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 4, pVariationCalibrationLocation.Y - 4, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 4, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 4);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 3, pVariationCalibrationLocation.Y - 3, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 3, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 3);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 2, pVariationCalibrationLocation.Y - 2, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 2, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 2);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 1, pVariationCalibrationLocation.Y - 1, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 1, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 1);
			
			// Left lines run from X-5 in to X-1. Each ring's four lines share end points, so they
			// close into rectangles.
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, pVariationCalibrationLocation.X - 5, pVariationCalibrationLocation.Y - 5, pVariationCalibrationLocation.X - 5, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 5);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, pVariationCalibrationLocation.X - 4, pVariationCalibrationLocation.Y - 4, pVariationCalibrationLocation.X - 4, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 4);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, pVariationCalibrationLocation.X - 3, pVariationCalibrationLocation.Y - 3, pVariationCalibrationLocation.X - 3, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 3);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, pVariationCalibrationLocation.X - 2, pVariationCalibrationLocation.Y - 2, pVariationCalibrationLocation.X - 2, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 2);
			SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, pVariationCalibrationLocation.X - 1, pVariationCalibrationLocation.Y - 1, pVariationCalibrationLocation.X - 1, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 1);

			// The scale starts 15 screen-adjusted pixels in from the box's left edge;
			// AdjustToScreenSize is called with false here and for the 40 and 30 values below.
			pVariationCalibrationStartLine.X = pVariationCalibrationLocation.X + ZalriVia.SizeAndLocationClass.AdjustToScreenSize(15, false);
			// Vertical center of the box, rounded with Math.Round's default midpoint-to-even rule.
			// A height of 61 gives 30.5, which rounds to 30, while 63 gives 31.5, which rounds to
			// 32.
			pVariationCalibrationStartLine.Y = pVariationCalibrationLocation.Y + (int)System.Math.Round((double)VariationCalibrationSize.Height / 2, 0);

			// If AdjustToScreenSize returns 15 and 40, a box width of 200 gives a 160-pixel line
			// from X+15 to X+175, leaving 25 pixels on the right. If the adjusted 40 exceeds the
			// width, the length goes negative and the scale runs leftward from its start. The end
			// ticks drawn below reach a fixed 15 pixels above and below the line, without screen
			// adjustment.
			iVarianCalibrationLineLength = VariationCalibrationSize.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40, false);

			// Maps the value linearly onto the line. With start x 115, length 160, value 2.5 and
			// scale length 10, the offset is 160*2.5/10 = 40, so iTargetWidth is 155. A value of 0
			// puts the target on the left tick and a value equal to the scale length puts it on
			// the right tick. Values outside that range place it beyond the ticks, and the scale
			// length must be nonzero for a finite position.
			iTargetWidth = pVariationCalibrationStartLine.X + (int)System.Math.Round((iVarianCalibrationLineLength * fVarianCalibrationValue / fLengthVariationCalibrationScale), 0);

			// To draw a calibration scale
			SideviewGraphics.DrawLine(pensDrawImageClass.TargetPen, pVariationCalibrationStartLine.X, pVariationCalibrationStartLine.Y, pVariationCalibrationStartLine.X + iVarianCalibrationLineLength, pVariationCalibrationStartLine.Y);

			// To draw line at left end
			SideviewGraphics.DrawLine(pensDrawImageClass.TargetPen, pVariationCalibrationStartLine.X, pVariationCalibrationStartLine.Y - 15, pVariationCalibrationStartLine.X, pVariationCalibrationStartLine.Y + 15);

			// To draw line at right end
			SideviewGraphics.DrawLine(pensDrawImageClass.TargetPen, pVariationCalibrationStartLine.X + iVarianCalibrationLineLength, pVariationCalibrationStartLine.Y - 15, pVariationCalibrationStartLine.X + iVarianCalibrationLineLength, pVariationCalibrationStartLine.Y + 15);

			// To draw target

			TargetBitmapRectangle.Width = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(30, false);
			// Width and height use the same adjusted 30, so the target box is square.
			TargetBitmapRectangle.Height = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(30, false);
			// Centers the box on iTargetWidth, with half the width rounded to even. A width of 30
			// gives 15, so a target x of 155 starts the box at 140.
			TargetBitmapRectangle.X = iTargetWidth - (int)System.Math.Round((double)TargetBitmapRectangle.Width / 2, 0);
			// Centers the box vertically on the scale line in the same way, so the marker sits
			// across the line.
			TargetBitmapRectangle.Y = pVariationCalibrationStartLine.Y - (int)System.Math.Round((double)TargetBitmapRectangle.Height / 2, 0);
			
			// Scales the whole TargetBitmap, from its origin to its full pixel size, into
			// TargetBitmapRectangle, applying the ImageAttributesTargetBall settings during the
			// draw.
			SideviewGraphics.DrawImage(TargetBitmap, TargetBitmapRectangle, 0, 0, TargetBitmap.Width, TargetBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesTargetBall);
		}

		#endregion
	}
}
