/*
 * Draws the bucket view, a cross-section of ground, target band and bucket around the bucket tip,
 * into BucketViewBitmap and then copies that bitmap onto the main drawing surface. DrawBucketView
 * clears the bitmap and picks the ground and target shapes from mainMenuForm.SelectedMode. In the
 * 2D modes it also uses topLevelDiggingModeEnum and the profile or canal part that updateExcavator
 * reports. It then draws the bucket on top, passes a grade to DrawPercentGroundBucketView, adds an
 * optional string line and composes the result. The point arrays and held band ends are class
 * fields, so values from one call carry into the next.
 */
using System;
using System.Linq;
using System.Drawing;
using TorlaLin.Enums;
using ZalriVia.Business.Kinematics;
using ZalriVia.Geodesy;
using System.Windows.Forms;
using System.Management;
using ZalriVia.GnssPositioning;

namespace ZalriVia.DrawingClasses
{
    //Partial class
    public partial class DrawImageClass
    {
        /// <summary>
        /// Builds the view in layers: background, then ground and target band, then bucket, grade
        /// readout and string line, and last the copy to DrawImageGraphics. Later layers paint over
        /// earlier ones, so moving a block changes what stays visible. Shapes are placed relative
        /// to pBucketTipPointBucketView, and metres become pixels through
        /// updateExcavator.MeterEqualsPixelsBucketView. Screen Y grows downwards, so a larger Y is
        /// lower on the bitmap.
        /// </summary>
        private void DrawBucketView()
        {
            // RecalcalculateBucketViewValues runs only when bRecalcBucketView is set, and the flag
            // is cleared right after, so it runs once per request rather than once per frame. It
            // runs before anything is drawn, so this frame already uses the new values.
            if (bRecalcBucketView == true)
            {
                RecalcalculateBucketViewValues();
                bRecalcBucketView = false;
            }

            // fUpperXValue and fLowerXValue are class fields that only the trench branch below
            // writes. Zeroing them here leaves them at 0 after a frame drawn in any other mode.
            // After a trench frame they hold the right-hand wall values.
            fUpperXValue = 0;
            fLowerXValue = 0;
            // Clear paints the whole bitmap and wipes the previous frame. In the big view the
            // background can also signal the bucket's height against the target; in the small view
            // it only shows whether dredging is active.
            if (bBigBucketView == true)
            {
                // With ChangeBackGroundColor the colour follows heightOfBucketEnum. An active
                // dredge turns the over-target and on-target backgrounds to the fixed grey (192,
                // 192, 192). The below-target colour is not overridden by dredging.
                if (changeColorEnum == ChangeColor.ChangeBackGroundColor)
                {
                    switch (heightOfBucketEnum)
                    {
                        case HeightOfBucket.BelowTarget:
                            BucketViewGraphics.Clear(solidBrushDrawImageClass.BelowTargetExcavatorBrush.Color);
                            break;

                        case HeightOfBucket.OverTarget:
                            if (updateExcavator.DredgeActive) {
                                BucketViewGraphics.Clear(Color.FromArgb(192, 192, 192));
                            } else {
                                BucketViewGraphics.Clear(colBucketViewBackGroundColor);
                            }
                            break;

                        case HeightOfBucket.OnTarget:
                            if (updateExcavator.DredgeActive) {
                                BucketViewGraphics.Clear(Color.FromArgb(192, 192, 192));
                            } else {
                                BucketViewGraphics.Clear(solidBrushDrawImageClass.OnTargetExcavatorBrush.Color);
                            }
                            break;
                    }
                }
                else
                {
                    // Any other colour setting in the big view uses the plain background colour
                    // and does not check for dredging.
                    BucketViewGraphics.Clear(colBucketViewBackGroundColor);
                }
            }
            else
            {
                // The small view does not read changeColorEnum or heightOfBucketEnum. It is grey
                // while dredging and the plain background colour otherwise.
                if (updateExcavator.DredgeActive) {
                    BucketViewGraphics.Clear(Color.FromArgb(192, 192, 192));
                } else {
                    BucketViewGraphics.Clear(colBucketViewBackGroundColor);
                }
            }

            // Tip position in bucket-view pixels for this frame; the target and ground geometry
            // below is anchored to it.
            pBucketTipPointBucketView = updateExcavator.GetBucketTipPointBucketView();
            // Point for the right part of the tip, kept in a field next to the default tip point.
            pRightPointWhenBoth = updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Right);

            // First pass over the machine mode builds the ground fill and the target band. A mode
            // not listed falls to default and gets only the background, the bucket and the frame.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.Excavator2D:
                case GNSSMode.BackHoe2D:
                    // The 2D modes branch again on the digging project. Plane, grade and trench
                    // share one vertical anchor: the target level is the tip Y plus
                    // fBucketHeightComparedToDiggingHeight converted to pixels.
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // Example: tip Y 200, fBucketHeightComparedToDiggingHeight 0.5 and 100
                            // pixels per metre put the level at row 250, 50 pixels below the tip.
                            // A height of -0.5 would put it at row 150, above the tip.
                            iLevelUnderBucketTipHeightBucketView = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)));
                            // The ground rectangle fills from the level row down to the bitmap
                            // bottom across the full width.
                            BucketViewGraphics.FillRectangle(solidBrushDrawImageClass.GroundBrush, new Rectangle(0, iLevelUnderBucketTipHeightBucketView, BucketViewBitmap.Width, BucketViewBitmap.Height - iLevelUnderBucketTipHeightBucketView));
                            // The level line is drawn after the ground fill, so it lies on top of
                            // the ground's upper edge.
                            BucketViewGraphics.DrawLine(pensDrawImageClass.BucketViewLevelPen, 0, iLevelUnderBucketTipHeightBucketView, BucketViewBitmap.Width, iLevelUnderBucketTipHeightBucketView);
                        break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            // For the grade projects, updateExcavator supplies the sideways gain.
                            // It is the change in Y pixels per pixel of X and tilts the level line
                            // about the tip.
                            fGradeTotalGainBucketView = updateExcavator.GetGradeDrawingParametersBucketView();
                            iLevelUnderBucketTipHeightBucketView = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)));
                            // The line pivots on the tip column. The left end rises by gain times
                            // the tip's X, and the right end drops by gain times the remaining
                            // width. Example: width 400, tip X 150, gain 0.1 and level 250 give 15
                            // and 25, so the line runs from (0, 235) to (400, 275). A negative
                            // gain tilts it the other way.
                            iYLeftGradePointToSubtractBucketView = (int)Math.Round(fGradeTotalGainBucketView * (pBucketTipPointBucketView.X), 0);
                            iYRightGradePointToAddBucketView = (int)Math.Round(fGradeTotalGainBucketView * (BucketViewBitmap.Width - pBucketTipPointBucketView.X), 0);

                            // The ground polygon is the two ends of the tilted line followed by
                            // the bottom-right and bottom-left corners, so the fill covers
                            // everything under the grade line.
                            GroundUnderTargetLineBucketView[0] = new Point(0, iLevelUnderBucketTipHeightBucketView - iYLeftGradePointToSubtractBucketView);
                            GroundUnderTargetLineBucketView[1] = new Point(BucketViewBitmap.Width, iLevelUnderBucketTipHeightBucketView + iYRightGradePointToAddBucketView);
                            GroundUnderTargetLineBucketView[2] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                            GroundUnderTargetLineBucketView[3] = new Point(0, BucketViewBitmap.Height);
                            // The band ends held in pFirstDiggingDepthPointBucketView and
                            // pSecondDiggingDepthPointBucketView move only when a new end differs
                            // from its held value by more than one pixel, and then both ends move
                            // together. Example: held Y 250 with new Y 251 keeps 250, while new Y
                            // 252 moves both. The ground fill uses the new ends and the band uses
                            // the held ones, so the two can differ by one pixel.
                            if (Math.Abs(GroundUnderTargetLineBucketView[0].Y - pFirstDiggingDepthPointBucketView.Y) > 1 || Math.Abs(GroundUnderTargetLineBucketView[1].Y - pSecondDiggingDepthPointBucketView.Y) > 1)
                            {
                                pFirstDiggingDepthPointBucketView = GroundUnderTargetLineBucketView[0];
                                pSecondDiggingDepthPointBucketView = GroundUnderTargetLineBucketView[1];
                            }
                            // The ground is filled before the band lines and the band fill, so
                            // those lie on top of it.
                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, GroundUnderTargetLineBucketView);

                            // Points 0 and 1 lie on the lower edge at held Y plus half the
                            // tolerance minus 1; points 3 and 2 lie on the upper edge at held Y
                            // minus half plus 1. Example: held Y 235 and
                            // iHalfOfDiggingToleranceBucketView 5 give rows 239 and 231, a band 2
                            // * half - 2 = 8 pixels tall. The order 0, 1, 2, 3 walks round the
                            // band, so FillPolygon gets a closed quadrilateral.
                            pGradeArrayBucketView[0] = new Point(0, pFirstDiggingDepthPointBucketView.Y + iHalfOfDiggingToleranceBucketView - 1);                            
                            pGradeArrayBucketView[1] = new Point(BucketViewBitmap.Width, pSecondDiggingDepthPointBucketView.Y + iHalfOfDiggingToleranceBucketView - 1);  
                            pGradeArrayBucketView[2] = new Point(BucketViewBitmap.Width, pSecondDiggingDepthPointBucketView.Y - iHalfOfDiggingToleranceBucketView + 1);                            
                            pGradeArrayBucketView[3] = new Point(0, pFirstDiggingDepthPointBucketView.Y - iHalfOfDiggingToleranceBucketView + 1);
                                                         
                            // Five pens are drawn one after another along the same upper edge,
                            // from point 2 to point 3. Each later pen paints over the earlier ones
                            // where they overlap, so their order sets the final look.
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);

                            // The same five-pen stack for the lower edge, from point 0 to point 1.
                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);

                            // The band fill comes after both edge stacks and covers the part of
                            // them that falls inside the band.
                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pGradeArrayBucketView);
                        break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            // GetTrenchDrawingParametersBucketView fills these locals through ref.
                            // They hold the distances in metres from the tip to the left and right
                            // walls and the slope value used for both walls. They are zeroed first
                            // because a ref argument must be definitely assigned before the call.
                            float TextFilefDistanceToTheLeft;
                            float TextFilefDistanceToTheRight;
                            float TextFilefSlopeSteepnes;
                            TextFilefDistanceToTheLeft = 0;
                            TextFilefDistanceToTheRight = 0;
                            TextFilefSlopeSteepnes = 0;
                            iLevelUnderBucketTipHeightBucketView = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)));
                                                        
                            // The same call also refreshes fGradeTotalGainBucketView. The trench
                            // floor therefore tilts with the same gain scheme as the grade
                            // projects, and the percent readout later uses this value.
                            updateExcavator.GetTrenchDrawingParametersBucketView(ref TextFilefDistanceToTheLeft, ref TextFilefDistanceToTheRight, ref TextFilefSlopeSteepnes, ref fGradeTotalGainBucketView);

                            // Wall distances in whole pixels. Rounding them again when they are
                            // added to the tip X below leaves them unchanged.
                            double LeftDistanceToDrawAt = Math.Round((TextFilefDistanceToTheLeft * updateExcavator.MeterEqualsPixelsBucketView), 0);
                            double RightDistanceToDrawAt = Math.Round((TextFilefDistanceToTheRight * updateExcavator.MeterEqualsPixelsBucketView), 0);

                            // Floor tilt, ground polygon, held band ends and band drawing repeat
                            // the grade branch step for step.
                            iYLeftGradePointToSubtractBucketView = (int)Math.Round(fGradeTotalGainBucketView * (pBucketTipPointBucketView.X), 0);
                            iYRightGradePointToAddBucketView = (int)Math.Round(fGradeTotalGainBucketView * (BucketViewBitmap.Width - pBucketTipPointBucketView.X), 0);

                            GroundUnderTargetLineBucketView[0] = new Point(0, iLevelUnderBucketTipHeightBucketView - iYLeftGradePointToSubtractBucketView);
                            GroundUnderTargetLineBucketView[1] = new Point(BucketViewBitmap.Width, iLevelUnderBucketTipHeightBucketView + iYRightGradePointToAddBucketView);
                            GroundUnderTargetLineBucketView[2] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                            GroundUnderTargetLineBucketView[3] = new Point(0, BucketViewBitmap.Height);
                            
                            

                            // These held ends are the same fields the grade and Belrobex branches
                            // use. After a switch of project they keep their last values until an
                            // end moves by more than a pixel.
                            if (Math.Abs(GroundUnderTargetLineBucketView[0].Y - pFirstDiggingDepthPointBucketView.Y) > 1 || Math.Abs(GroundUnderTargetLineBucketView[1].Y - pSecondDiggingDepthPointBucketView.Y) > 1)
                            {
                                pFirstDiggingDepthPointBucketView = GroundUnderTargetLineBucketView[0];
                                pSecondDiggingDepthPointBucketView = GroundUnderTargetLineBucketView[1];
                            }
                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, GroundUnderTargetLineBucketView);

                            pGradeArrayBucketView[0] = new Point(0, pFirstDiggingDepthPointBucketView.Y + iHalfOfDiggingToleranceBucketView - 1);
                            pGradeArrayBucketView[1] = new Point(BucketViewBitmap.Width, pSecondDiggingDepthPointBucketView.Y + iHalfOfDiggingToleranceBucketView - 1);
                            pGradeArrayBucketView[2] = new Point(BucketViewBitmap.Width, pSecondDiggingDepthPointBucketView.Y - iHalfOfDiggingToleranceBucketView + 1);
                            pGradeArrayBucketView[3] = new Point(0, pFirstDiggingDepthPointBucketView.Y - iHalfOfDiggingToleranceBucketView + 1);
                           
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);

                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);

                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pGradeArrayBucketView);

                            Point[] LeftSlopeArray;
                            Point[] RightSlopeArray;

                            // The left wall polygon has five points: the wall point at tip height,
                            // the wall's crossing of the top row, the top-left and bottom-left
                            // corners, and the wall's crossing of the bottom row. Filling it
                            // paints ground from the wall out to the left edge.
                            LeftSlopeArray = new Point[5];
                            LeftSlopeArray[0] = new Point(pBucketTipPointBucketView.X - (int)Math.Round((LeftDistanceToDrawAt), 0), pBucketTipPointBucketView.Y);
                            // The wall is a straight line through point 0 whose X changes by one
                            // pixel for every TextFilefSlopeSteepnes pixels of height. Example:
                            // wall X 50, tip Y 200 and steepness 2 give a top crossing at 50 - 200
                            // / 2 = -50, so the wall leans outward going up. An X left of the
                            // bitmap still closes the polygon.
                            fUpperXValue = LeftSlopeArray[0].X - (pBucketTipPointBucketView.Y) / TextFilefSlopeSteepnes;
                            // Bottom crossing of the same line. Continuing the example with bitmap
                            // height 400 gives 50 + (400 - 200) / 2 = 150, right of the point at
                            // tip height.
                            fLowerXValue = LeftSlopeArray[0].X + (BucketViewBitmap.Height - pBucketTipPointBucketView.Y) / TextFilefSlopeSteepnes;
                            LeftSlopeArray[1] = new Point((int)Math.Round(fUpperXValue, 0), 0);
                            LeftSlopeArray[2] = new Point(0, 0);
                            LeftSlopeArray[3] = new Point(0, BucketViewBitmap.Height);
                            LeftSlopeArray[4] = new Point((int)Math.Round(fLowerXValue, 0), BucketViewBitmap.Height);

                            RightSlopeArray = new Point[5];
                            // The right wall mirrors the left. Point 0 is right of the tip by the
                            // right distance, the top crossing moves right and the bottom crossing
                            // left, and the polygon closes through the top-right and bottom-right
                            // corners. These values overwrite the left ones in fUpperXValue and
                            // fLowerXValue.
                            RightSlopeArray[0] = new Point(pBucketTipPointBucketView.X + (int)Math.Round((RightDistanceToDrawAt), 0), pBucketTipPointBucketView.Y);
                            fUpperXValue = RightSlopeArray[0].X + (pBucketTipPointBucketView.Y) / TextFilefSlopeSteepnes;
                            fLowerXValue = RightSlopeArray[0].X - (BucketViewBitmap.Height - pBucketTipPointBucketView.Y) / TextFilefSlopeSteepnes;
                            RightSlopeArray[1] = new Point((int)Math.Round(fUpperXValue, 0), 0);
                            RightSlopeArray[2] = new Point(BucketViewBitmap.Width, 0);
                            RightSlopeArray[3] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                            RightSlopeArray[4] = new Point((int)Math.Round(fLowerXValue, 0), BucketViewBitmap.Height);

                            // The walls are filled after the band, so band parts that lie outside
                            // the walls are covered by ground.
                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, LeftSlopeArray);
                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, RightSlopeArray);

                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // The profile parameters arrive through ref into class fields and stay
                            // there after this frame. The percent readout reads fProfileSteepnes
                            // again.
                            updateExcavator.GetProfileDrawingParametersBucketView(ref fDistToProfileStartPoint, ref fProfileHeightDifference, ref fDistanceToProfileFloorFromProfileStart, ref fProfileSteepnes, ref fDistanceFromBucketTipProfileEnd);

                            // When the steepness is below fUnderThisSteepnesDisregardGrade in
                            // absolute value, the profile is drawn as one flat band across the
                            // full width. The part-by-part layout and the reference line are then
                            // skipped.
                            if (Math.Abs(fProfileSteepnes) < fUnderThisSteepnesDisregardGrade)
                            {
                                // Flat case: points 0 and 1 form the lower edge from left to right
                                // at level plus half minus 1. Points 2 and 3 form the upper edge 2
                                // * half - 2 rows higher. Example: level 250 and half 5 give rows
                                // 254 and 246.
                                iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                pProfileArray[0].X = 0;
                                pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                pProfileArray[1].X = BucketViewBitmap.Width;
                                pProfileArray[1].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                pProfileArray[2].X = BucketViewBitmap.Width;
                                pProfileArray[2].Y = pProfileArray[0].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                pProfileArray[3].X = 0;
                                pProfileArray[3].Y = pProfileArray[2].Y;
                                // pProfileArray holds ten points for the stepped layouts. Here the
                                // six spare points repeat point 3, so the polygon collapses onto
                                // the rectangle and points from an earlier frame add no corners.
                                pProfileArray[4] = pProfileArray[3];
                                pProfileArray[5] = pProfileArray[3];
                                pProfileArray[6] = pProfileArray[3];
                                pProfileArray[7] = pProfileArray[3];
                                pProfileArray[8] = pProfileArray[3];
                                pProfileArray[9] = pProfileArray[3];

                                // iLowestPointInBucketViewDrawing becomes the largest Y of the
                                // outline, its lowest point on screen. Because the scan starts
                                // from 0, a band entirely above row 0 leaves it at 0. It is set
                                // before DrawProfileArrayBucketView runs, so that call sees this
                                // frame's value.
                                iLowestPointInBucketViewDrawing = 0;
                                for (int i = 0; i < pProfileArray.Length; i++)
                                {
                                    if (iLowestPointInBucketViewDrawing < pProfileArray[i].Y)
                                    {
                                        iLowestPointInBucketViewDrawing = pProfileArray[i].Y;
                                    }
                                }

                                // DrawProfileArrayBucketView runs before the ground and target
                                // fills below, so anything it paints ends up underneath them.
                                DrawProfileArrayBucketView();

                                // The ground polygon has seven points: the bottom-left corner, the
                                // band's lower edge, then the bottom-right corner. With a flat
                                // band the middle slots repeat point 1 to fill the fixed length.
                                pGroundUnderTargetLineBucketView[0] = new Point(0, BucketViewBitmap.Height);
                                pGroundUnderTargetLineBucketView[1] = pProfileArray[0];
                                pGroundUnderTargetLineBucketView[2] = pProfileArray[1];
                                pGroundUnderTargetLineBucketView[3] = pProfileArray[1];
                                pGroundUnderTargetLineBucketView[4] = pProfileArray[1];
                                pGroundUnderTargetLineBucketView[5] = pProfileArray[1];
                                pGroundUnderTargetLineBucketView[6] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                                BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pGroundUnderTargetLineBucketView);
                                // The target fill is painted after the ground, so the band stays
                                // visible above the ground's top edge.
                                BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pProfileArray);
                            }
                            else
                            {
                                // For a steep profile the layout depends on which part of the
                                // profile the tip is on, as given by
                                // updateExcavator.partOfProfileEnum. A value outside the three
                                // cases draws neither ground nor band.
                                switch (updateExcavator.partOfProfileEnum)
                                {
                                    case PartOfProfile.FlatStartSurface:
                                        // Each part recomputes the level under the tip the same
                                        // way as the flat case.
                                        iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                        // A compass angle at or below π selects one layout. Above
                                        // π, the same formulas are used with the left and right
                                        // bitmap edges swapped as the ends of the outline.
                                        if (updateExcavator.AS.fCompassAngle <= (float)(Math.PI))
                                        {
                                            // In this layout the lower edge runs from the tip
                                            // through the profile start, the floor point and the
                                            // left end (points 0 to 3). The outline then steps up
                                            // a band (4), returns along the upper edge (5 to 8) to
                                            // the right edge and closes down at point 9.
                                            pProfileArray[0].X = pBucketTipPointBucketView.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            // The profile start X is the tip X plus
                                            // fDistToProfileStartPoint in pixels. Example: tip X
                                            // 300 and distance -1.2 m at 100 pixels per metre give
                                            // 180. A result below 0 is clamped to the left edge.
                                            pProfileArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + fDistToProfileStartPoint * updateExcavator.MeterEqualsPixelsBucketView), 0);

                                            if (pProfileArray[1].X < 0)
                                            {
                                                pProfileArray[1].X = 0;
                                            }

                                            pProfileArray[1].Y = pProfileArray[0].Y;
                                            // The floor point lies left of the start by
                                            // fDistanceToProfileFloorFromProfileStart in pixels,
                                            // with Y reduced by fProfileHeightDifference in
                                            // pixels. Example: start (180, 254), floor 2 m and
                                            // height 0.5 m at 100 pixels per metre give (-20,
                                            // 204).
                                            pProfileArray[2].X = pProfileArray[1].X - (int)Math.Round(fDistanceToProfileFloorFromProfileStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pProfileArray[2].Y = pProfileArray[1].Y - (int)Math.Round(fProfileHeightDifference * updateExcavator.MeterEqualsPixelsBucketView, 0);

                                            // If the floor point is already left of the bitmap,
                                            // point 3 repeats it and the floor ends there;
                                            // otherwise point 3 carries the floor row to X 0. In
                                            // the example above, X -20 makes point 3 repeat point
                                            // 2.
                                            if (pProfileArray[2].X < 0)
                                            {
                                                pProfileArray[3] = pProfileArray[2];
                                            }
                                            else
                                            {
                                                pProfileArray[3].X = 0;
                                                pProfileArray[3].Y = pProfileArray[2].Y;
                                            }

                                            // Both branches give point 4 the same Y, one band
                                            // above the floor row (2 * half - 2 rows up), and in
                                            // both its X equals point 3's X.
                                            if (pProfileArray[2].X < 0)
                                            {
                                                pProfileArray[4].X = pProfileArray[3].X;
                                                pProfileArray[4].Y = pProfileArray[1].Y - (int)Math.Round(fProfileHeightDifference * updateExcavator.MeterEqualsPixelsBucketView, 0) - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            }
                                            else
                                            {
                                                pProfileArray[4].X = 0;
                                                pProfileArray[4].Y = pProfileArray[1].Y - (int)Math.Round(fProfileHeightDifference * updateExcavator.MeterEqualsPixelsBucketView, 0) - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            }
                                            // Points 5 to 7 retrace the floor, start and tip
                                            // columns on the upper edge. Point 6 uses the level
                                            // directly, which equals point 1's row minus 2 * half
                                            // - 2.
                                            pProfileArray[5].X = pProfileArray[2].X;
                                            pProfileArray[5].Y = pProfileArray[4].Y;
                                            pProfileArray[6].X = pProfileArray[1].X;
                                            pProfileArray[6].Y = iLevelUnderBucketTipHeight - iHalfOfDiggingToleranceBucketView + 1;
                                            pProfileArray[7].X = pProfileArray[0].X;
                                            pProfileArray[7].Y = pProfileArray[6].Y;
                                            // Points 8 and 9 close the outline at the right edge,
                                            // upper then lower, so right of the tip the band stays
                                            // flat at the tip's level.
                                            pProfileArray[8].X = BucketViewBitmap.Width;
                                            pProfileArray[8].Y = pProfileArray[7].Y;
                                            pProfileArray[9].X = BucketViewBitmap.Width;
                                            pProfileArray[9].Y = pProfileArray[0].Y;

                                            // The same lowest-point scan as the flat case, over
                                            // all ten points.
                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pProfileArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pProfileArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pProfileArray[i].Y;
                                                }
                                            }

                                            DrawProfileArrayBucketView();

                                            // The ground follows only the lower edge, points 3, 2,
                                            // 1, 0 and 9 between the bottom corners, so it meets
                                            // the band's underside.
                                            pGroundUnderTargetLineBucketView[0] = new Point(0, BucketViewBitmap.Height);
                                            pGroundUnderTargetLineBucketView[1] = pProfileArray[3];
                                            pGroundUnderTargetLineBucketView[2] = pProfileArray[2];
                                            pGroundUnderTargetLineBucketView[3] = pProfileArray[1];
                                            pGroundUnderTargetLineBucketView[4] = pProfileArray[0];
                                            pGroundUnderTargetLineBucketView[5] = pProfileArray[9];
                                            pGroundUnderTargetLineBucketView[6] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pGroundUnderTargetLineBucketView);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pProfileArray);
                                        }
                                        else
                                        {
                                            // Mirrored layout: the tip, start and floor formulas
                                            // are the same, but the floor row runs to the right
                                            // edge (point 3) and the tip row runs to the left edge
                                            // (points 8 and 9).
                                            pProfileArray[0].X = pBucketTipPointBucketView.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pProfileArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + fDistToProfileStartPoint * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            pProfileArray[1].Y = pProfileArray[0].Y;

                                            // The clamp comes after point 1's Y is set here; only
                                            // X is clamped, so this order gives the same result as
                                            // the other branch.
                                            if (pProfileArray[1].X < 0)
                                            {
                                                pProfileArray[1].X = 0;
                                            }

                                            pProfileArray[2].X = pProfileArray[1].X - (int)Math.Round(fDistanceToProfileFloorFromProfileStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pProfileArray[2].Y = pProfileArray[1].Y - (int)Math.Round(fProfileHeightDifference * updateExcavator.MeterEqualsPixelsBucketView, 0);

                                            if (pProfileArray[2].X < 0)
                                            {
                                                pProfileArray[2].Y = 0;
                                            }

                                            pProfileArray[3].X = BucketViewBitmap.Width;
                                            pProfileArray[3].Y = pProfileArray[2].Y;
                                            pProfileArray[4].X = BucketViewBitmap.Width;
                                            pProfileArray[4].Y = pProfileArray[1].Y - (int)Math.Round(fProfileHeightDifference * updateExcavator.MeterEqualsPixelsBucketView, 0) - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pProfileArray[5].X = pProfileArray[2].X;
                                            pProfileArray[5].Y = pProfileArray[4].Y;
                                            pProfileArray[6].X = pProfileArray[1].X;
                                            pProfileArray[6].Y = iLevelUnderBucketTipHeight - iHalfOfDiggingToleranceBucketView + 1;
                                            pProfileArray[7].X = pProfileArray[0].X;
                                            pProfileArray[7].Y = pProfileArray[6].Y;
                                            pProfileArray[8].X = 0;
                                            pProfileArray[8].Y = pProfileArray[7].Y;
                                            pProfileArray[9].X = 0;
                                            pProfileArray[9].Y = pProfileArray[0].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pProfileArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pProfileArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pProfileArray[i].Y;
                                                }
                                            }

                                            DrawProfileArrayBucketView();

                                            // Here the ground runs from the left edge's lower
                                            // point 9 through the tip, the start, the floor and
                                            // the right-edge floor point 3.
                                            pGroundUnderTargetLineBucketView[0] = new Point(0, BucketViewBitmap.Height);
                                            pGroundUnderTargetLineBucketView[1] = pProfileArray[9];
                                            pGroundUnderTargetLineBucketView[2] = pProfileArray[0];
                                            pGroundUnderTargetLineBucketView[3] = pProfileArray[1];
                                            pGroundUnderTargetLineBucketView[4] = pProfileArray[2];
                                            pGroundUnderTargetLineBucketView[5] = pProfileArray[3];
                                            pGroundUnderTargetLineBucketView[6] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pGroundUnderTargetLineBucketView);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pProfileArray);
                                        }
                                        break;
                                    case PartOfProfile.SteepSurface:
                                        // Steep part: the level row again starts at the tip, and
                                        // the profile start is reached along the slope.
                                        iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                        if (updateExcavator.AS.fCompassAngle <= (float)(Math.PI))
                                        {
                                            pProfileArray[0].X = pBucketTipPointBucketView.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pProfileArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + fDistToProfileStartPoint * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            // The start's Y moves from the tip row by
                                            // fProfileSteepnes times the start distance in pixels,
                                            // so the band slopes between tip and start. Example:
                                            // steepness 0.5, distance 2 m and 100 pixels per metre
                                            // add 100 rows; a negative product lifts the start
                                            // instead.
                                            pProfileArray[1].Y = pProfileArray[0].Y + (int)Math.Round(fProfileSteepnes * fDistToProfileStartPoint * updateExcavator.MeterEqualsPixelsBucketView);
                                            // Beyond the start the lower edge stays flat out to
                                            // the right edge (point 2). The outline then steps up
                                            // a band (3) and comes back along the upper edge
                                            // through the start (4) and the tip (5).
                                            pProfileArray[2].X = BucketViewBitmap.Width;
                                            pProfileArray[2].Y = pProfileArray[1].Y;
                                            pProfileArray[3].X = BucketViewBitmap.Width;
                                            pProfileArray[3].Y = pProfileArray[2].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pProfileArray[4].X = pProfileArray[1].X;
                                            pProfileArray[4].Y = pProfileArray[3].Y;
                                            pProfileArray[5].X = pProfileArray[0].X;
                                            pProfileArray[5].Y = pProfileArray[0].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            // Point 6, the floor end on the upper edge, lies left
                                            // of point 4 by the floor distance. Its Y is reduced
                                            // by floor distance times steepness, which continues
                                            // the slope between tip and start.
                                            pProfileArray[6].X = pProfileArray[4].X - (int)Math.Round(fDistanceToProfileFloorFromProfileStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pProfileArray[6].Y = pProfileArray[4].Y - (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToProfileFloorFromProfileStart * fProfileSteepnes, 0);

                                            // If point 6 is already off the left edge, the outline
                                            // turns down at point 6 itself; otherwise point 7
                                            // carries its row to X 0.
                                            if (pProfileArray[6].X < 0)
                                            {
                                                pProfileArray[7] = pProfileArray[6];
                                            }
                                            else
                                            {
                                                pProfileArray[7].X = 0;
                                                pProfileArray[7].Y = pProfileArray[6].Y;
                                            }

                                            // Points 8 and 9 return along the lower edge, 2 * half
                                            // - 2 rows below points 7 and 6, and the outline
                                            // closes back at the tip, point 0.
                                            pProfileArray[8].X = pProfileArray[7].X;
                                            pProfileArray[8].Y = pProfileArray[7].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;
                                            pProfileArray[9].X = pProfileArray[6].X;
                                            pProfileArray[9].Y = pProfileArray[8].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pProfileArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pProfileArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pProfileArray[i].Y;
                                                }
                                            }

                                            DrawProfileArrayBucketView();

                                            // The ground follows the lower edge: points 8 and 9 on
                                            // the left, then the tip, the start and the right-edge
                                            // point 2.
                                            pGroundUnderTargetLineBucketView[0] = new Point(0, BucketViewBitmap.Height);
                                            pGroundUnderTargetLineBucketView[1] = pProfileArray[8];
                                            pGroundUnderTargetLineBucketView[2] = pProfileArray[9];
                                            pGroundUnderTargetLineBucketView[3] = pProfileArray[0];
                                            pGroundUnderTargetLineBucketView[4] = pProfileArray[1];
                                            pGroundUnderTargetLineBucketView[5] = pProfileArray[2];
                                            pGroundUnderTargetLineBucketView[6] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pGroundUnderTargetLineBucketView);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pProfileArray);
                                        }
                                        else
                                        {
                                            // Mirrored steep layout: the flat run after the start
                                            // goes to the left edge (points 2 and 3), and the far
                                            // end is tested against the bitmap width instead of 0.
                                            pProfileArray[0].X = pBucketTipPointBucketView.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pProfileArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + fDistToProfileStartPoint * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            pProfileArray[1].Y = pProfileArray[0].Y + (int)Math.Round(fProfileSteepnes * fDistToProfileStartPoint * updateExcavator.MeterEqualsPixelsBucketView);
                                            pProfileArray[2].X = 0;
                                            pProfileArray[2].Y = pProfileArray[1].Y;
                                            pProfileArray[3].X = 0;
                                            pProfileArray[3].Y = pProfileArray[2].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pProfileArray[4].X = pProfileArray[1].X;
                                            pProfileArray[4].Y = pProfileArray[3].Y;
                                            pProfileArray[5].X = pProfileArray[0].X;
                                            pProfileArray[5].Y = pProfileArray[0].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pProfileArray[6].X = pProfileArray[4].X - (int)Math.Round(fDistanceToProfileFloorFromProfileStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pProfileArray[6].Y = pProfileArray[4].Y - (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToProfileFloorFromProfileStart * fProfileSteepnes, 0);

                                            // If point 6 lies beyond the right edge, the upper
                                            // edge ends at point 6 itself with point 8 below it.
                                            // Otherwise points 7 and 8 sit on the right edge, at
                                            // point 6's row and one band lower.
                                            if (pProfileArray[6].X > BucketViewBitmap.Width)
                                            {
                                                pProfileArray[7] = pProfileArray[6];
                                                pProfileArray[8].X = pProfileArray[6].X;
                                                pProfileArray[8].Y = pProfileArray[7].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;

                                            }
                                            else
                                            {
                                                pProfileArray[7].X = BucketViewBitmap.Width;
                                                pProfileArray[7].Y = pProfileArray[6].Y;
                                                pProfileArray[8].X = BucketViewBitmap.Width;
                                                pProfileArray[8].Y = pProfileArray[7].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;
                                            }
                                            pProfileArray[9].X = pProfileArray[6].X;
                                            pProfileArray[9].Y = pProfileArray[8].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pProfileArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pProfileArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pProfileArray[i].Y;
                                                }
                                            }

                                            DrawProfileArrayBucketView();

                                            // The ground runs from the left-edge point 2 through
                                            // the start and the tip to points 9 and 8 on the
                                            // right.
                                            pGroundUnderTargetLineBucketView[0] = new Point(0, BucketViewBitmap.Height);
                                            pGroundUnderTargetLineBucketView[1] = pProfileArray[2];
                                            pGroundUnderTargetLineBucketView[2] = pProfileArray[1];
                                            pGroundUnderTargetLineBucketView[3] = pProfileArray[0];
                                            pGroundUnderTargetLineBucketView[4] = pProfileArray[9];
                                            pGroundUnderTargetLineBucketView[5] = pProfileArray[8];
                                            pGroundUnderTargetLineBucketView[6] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pGroundUnderTargetLineBucketView);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pProfileArray);
                                        }
                                        break;
                                    case PartOfProfile.FlatEndsurface:
                                        // Flat end part: the band is flat around the tip, and the
                                        // slope lies beyond the profile end.
                                        iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                        if (updateExcavator.AS.fCompassAngle <= (float)(Math.PI))
                                        {
                                            // Order in this layout: the lower edge runs from the
                                            // tip to the left edge (0, 1), steps up a band (2) and
                                            // returns along the upper edge past the tip (3) to the
                                            // profile end (4). It follows the slope to the far
                                            // point (5), runs on to the right edge (6), steps down
                                            // (7) and comes back along the lower edge (8, 9).
                                            pProfileArray[0].X = pBucketTipPointBucketView.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pProfileArray[1].X = 0;
                                            pProfileArray[1].Y = pProfileArray[0].Y;
                                            pProfileArray[2].X = 0;
                                            pProfileArray[2].Y = pProfileArray[1].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pProfileArray[3].X = pProfileArray[0].X;
                                            pProfileArray[3].Y = pProfileArray[2].Y;
                                            // Point 4 is fDistanceFromBucketTipProfileEnd in
                                            // pixels from the tip, on the upper edge. Example: 1 m
                                            // at 100 pixels per metre puts it 100 pixels right of
                                            // the tip when the distance is positive.
                                            pProfileArray[4].X = pProfileArray[0].X + (int)Math.Round(fDistanceFromBucketTipProfileEnd * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pProfileArray[4].Y = pProfileArray[3].Y;
                                            // Point 5's X is the start distance measured from the
                                            // tip. Its Y is the end row moved by floor distance
                                            // times steepness. Example: floor 2 m, steepness 0.5
                                            // and 100 pixels per metre put it 100 rows below point
                                            // 4.
                                            pProfileArray[5].X = pBucketTipPointBucketView.X + (int)Math.Round(fDistToProfileStartPoint * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pProfileArray[5].Y = pProfileArray[4].Y + (int)Math.Round(fDistanceToProfileFloorFromProfileStart * fProfileSteepnes * updateExcavator.MeterEqualsPixelsBucketView, 0);

                                            // If point 5 lies right of the bitmap, points 6 and 7
                                            // fold onto its column. Otherwise they sit on the
                                            // right edge, at its row and one band lower.
                                            if (pProfileArray[5].X > BucketViewBitmap.Width)
                                            {
                                                pProfileArray[6] = pProfileArray[5];
                                                pProfileArray[7].X = pProfileArray[5].X;
                                                pProfileArray[7].Y = pProfileArray[6].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;

                                            }
                                            else
                                            {
                                                pProfileArray[6].X = BucketViewBitmap.Width;
                                                pProfileArray[6].Y = pProfileArray[5].Y;
                                                pProfileArray[7].X = BucketViewBitmap.Width;
                                                pProfileArray[7].Y = pProfileArray[6].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;
                                            }
                                            pProfileArray[8].X = pProfileArray[5].X;
                                            pProfileArray[8].Y = pProfileArray[7].Y;
                                            // Point 9 lies under point 4 on the tip's lower row,
                                            // so the lower edge is flat from the tip to the
                                            // profile end before the outline closes at point 0.
                                            pProfileArray[9].X = pProfileArray[4].X;
                                            pProfileArray[9].Y = pProfileArray[0].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pProfileArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pProfileArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pProfileArray[i].Y;
                                                }
                                            }

                                            DrawProfileArrayBucketView();

                                            // The ground runs along the lower edge: the left-edge
                                            // point 1, the tip 0, the end 9, the far point 8 and
                                            // the right-edge point 7.
                                            pGroundUnderTargetLineBucketView[0] = new Point(0, BucketViewBitmap.Height);
                                            pGroundUnderTargetLineBucketView[1] = pProfileArray[1];
                                            pGroundUnderTargetLineBucketView[2] = pProfileArray[0];
                                            pGroundUnderTargetLineBucketView[3] = pProfileArray[9];
                                            pGroundUnderTargetLineBucketView[4] = pProfileArray[8];
                                            pGroundUnderTargetLineBucketView[5] = pProfileArray[7];
                                            pGroundUnderTargetLineBucketView[6] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pGroundUnderTargetLineBucketView);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pProfileArray);
                                        }
                                        else
                                        {
                                            // Mirrored flat end: the tip row runs to the right
                                            // edge (points 1 and 2) and the slope side ends at the
                                            // left edge. The formulas for points 4 and 5 are
                                            // unchanged.
                                            pProfileArray[0].X = pBucketTipPointBucketView.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pProfileArray[1].X = BucketViewBitmap.Width;
                                            pProfileArray[1].Y = pProfileArray[0].Y;
                                            pProfileArray[2].X = BucketViewBitmap.Width;
                                            pProfileArray[2].Y = pProfileArray[1].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pProfileArray[3].X = pProfileArray[0].X;
                                            pProfileArray[3].Y = pProfileArray[2].Y;
                                            pProfileArray[4].X = pProfileArray[0].X + (int)Math.Round(fDistanceFromBucketTipProfileEnd * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pProfileArray[4].Y = pProfileArray[3].Y;
                                            pProfileArray[5].X = pBucketTipPointBucketView.X + (int)Math.Round(fDistToProfileStartPoint * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pProfileArray[5].Y = pProfileArray[4].Y + (int)Math.Round(fDistanceToProfileFloorFromProfileStart * fProfileSteepnes * updateExcavator.MeterEqualsPixelsBucketView, 0);

                                            // If point 5 lies left of the bitmap, points 6 and 7
                                            // share its X; otherwise they go to X 0. Both branches
                                            // give point 7 the same Y, one band below point 6.
                                            if (pProfileArray[5].X < 0)
                                            {
                                                pProfileArray[6] = pProfileArray[5];
                                            }
                                            else
                                            {
                                                pProfileArray[6].X = 0;
                                                pProfileArray[6].Y = pProfileArray[5].Y;
                                            }

                                            if (pProfileArray[5].X < 0)
                                            {
                                                pProfileArray[7].X = pProfileArray[5].X;
                                                pProfileArray[7].Y = pProfileArray[6].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;
                                            }
                                            else
                                            {
                                                pProfileArray[7].X = 0;
                                                pProfileArray[7].Y = pProfileArray[6].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;
                                            }
                                            pProfileArray[8].X = pProfileArray[5].X;
                                            pProfileArray[8].Y = pProfileArray[7].Y;
                                            pProfileArray[9].X = pProfileArray[4].X;
                                            pProfileArray[9].Y = pProfileArray[0].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pProfileArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pProfileArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pProfileArray[i].Y;
                                                }
                                            }

                                            DrawProfileArrayBucketView();

                                            // Here the ground starts at the left-edge lower point
                                            // 7 and runs through 8, 9, the tip and the right-edge
                                            // point 1.
                                            pGroundUnderTargetLineBucketView[0] = new Point(0, BucketViewBitmap.Height);
                                            pGroundUnderTargetLineBucketView[1] = pProfileArray[7];
                                            pGroundUnderTargetLineBucketView[2] = pProfileArray[8];
                                            pGroundUnderTargetLineBucketView[3] = pProfileArray[9];
                                            pGroundUnderTargetLineBucketView[4] = pProfileArray[0];
                                            pGroundUnderTargetLineBucketView[5] = pProfileArray[1];
                                            pGroundUnderTargetLineBucketView[6] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pGroundUnderTargetLineBucketView);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pProfileArray);
                                        }
                                        break;
                                }

                                // The reference line for steep profiles follows ground points 1 to
                                // 5, which all lie on the band's lower edge. Each point is moved
                                // up by half minus 1 to reach the target row, then up again by
                                // iDiggingDepthToReferenceLevelBucketView. Example: lower edge
                                // 254, half 5 and reference depth 30 give row 254 - 5 + 1 - 30 =
                                // 220.
                                if (iNumberOfTimesReferenceLevelShown < iNumberOfTimesToShowReferenceLevel)
                                {
                                    BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, pGroundUnderTargetLineBucketView[1].X, pGroundUnderTargetLineBucketView[1].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, pGroundUnderTargetLineBucketView[2].X, pGroundUnderTargetLineBucketView[2].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);
                                    BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, pGroundUnderTargetLineBucketView[2].X, pGroundUnderTargetLineBucketView[2].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, pGroundUnderTargetLineBucketView[3].X, pGroundUnderTargetLineBucketView[3].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);
                                    BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, pGroundUnderTargetLineBucketView[3].X, pGroundUnderTargetLineBucketView[3].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, pGroundUnderTargetLineBucketView[4].X, pGroundUnderTargetLineBucketView[4].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);
                                    BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, pGroundUnderTargetLineBucketView[4].X, pGroundUnderTargetLineBucketView[4].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, pGroundUnderTargetLineBucketView[5].X, pGroundUnderTargetLineBucketView[5].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);
                                }
                            }                            
                        break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                            // Canal and wall projects share one parameter call that fills six
                            // class fields through ref, including the bottom length and the
                            // distance from the tip to the canal end. The percent readout reads
                            // fCanalSteepnes again.
                            updateExcavator.GetCanalDrawingParametersBucketView(ref fDistToCanalStartPoint, ref fCanalHeightDifference, ref fDistanceToCanalFloorFromCanalStart, ref fCanalSteepnes, ref fCanalBottomLength, ref fDistanceFromBucketTipCanalEnd);

                            // Below the steepness threshold the canal is drawn as one flat band
                            // across the width, as in the flat profile case.
                            if (Math.Abs(fCanalSteepnes) < fUnderThisSteepnesDisregardGrade)
                            {
                                iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                // X -1 lies one column left of the bitmap, so the band's left end
                                // edge is not drawn inside it. iBucketWiewBitMapWidthPlussOne
                                // serves as the matching right end. The canal layouts use these
                                // two values where the profile layouts use 0 and the width.
                                pCanalArray[0].X = -1;
                                pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                pCanalArray[1].X = iBucketWiewBitMapWidthPlussOne;
                                pCanalArray[1].Y = pCanalArray[0].Y;
                                pCanalArray[2].X = iBucketWiewBitMapWidthPlussOne;
                                pCanalArray[2].Y = pCanalArray[1].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                pCanalArray[3].X = -1;
                                pCanalArray[3].Y = pCanalArray[2].Y;
                                // pCanalArray has fourteen points. The ten spare ones repeat point
                                // 3, so the polygon collapses onto the rectangle.
                                pCanalArray[4] = pCanalArray[3];
                                pCanalArray[5] = pCanalArray[3];
                                pCanalArray[6] = pCanalArray[3];
                                pCanalArray[7] = pCanalArray[3];
                                pCanalArray[8] = pCanalArray[3];
                                pCanalArray[9] = pCanalArray[3];
                                pCanalArray[10] = pCanalArray[3];
                                pCanalArray[11] = pCanalArray[3];
                                pCanalArray[12] = pCanalArray[3];
                                pCanalArray[13] = pCanalArray[3];

                                iLowestPointInBucketViewDrawing = 0;
                                for (int i = 0; i < pCanalArray.Length; i++)
                                {
                                    if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                    {
                                        iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                    }
                                }

                                DrawCanalArrayBucketView();

                                // The canal ground polygon has nine points: bottom-left at X -1,
                                // seven outline points and bottom-right. The flat case fills the
                                // middle slots with repeats of point 1.
                                CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                CanalGroundUnderTargetLine[1] = pCanalArray[0];
                                CanalGroundUnderTargetLine[2] = pCanalArray[1];
                                CanalGroundUnderTargetLine[3] = pCanalArray[1];
                                CanalGroundUnderTargetLine[4] = pCanalArray[1];
                                CanalGroundUnderTargetLine[5] = pCanalArray[1];
                                CanalGroundUnderTargetLine[6] = pCanalArray[1];
                                CanalGroundUnderTargetLine[7] = pCanalArray[1];
                                CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                            }
                            else
                            {
                                // A sloped canal has five parts, chosen by
                                // updateExcavator.partOfCanalEnum. Each part has two layouts,
                                // picked by the compass angle as in the profile.
                                switch (updateExcavator.partOfCanalEnum)
                                {
                                    case PartOfCanal.FirstFlatSurface:
                                        iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                        if (updateExcavator.AS.fCompassAngle <= (float)(Math.PI))
                                        {
                                            // First flat part. The lower edge runs from the tip
                                            // (0) to the canal start (1), across the first slope
                                            // to the bottom start (2), along the bottom (3),
                                            // across the second slope to the rim (4) and on to the
                                            // far end (5). The upper edge comes back through
                                            // points 6 to 12, and point 13 closes at the near end.
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pCanalArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + fDistToCanalStartPoint * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;
                                            // The bottom start is one floor distance from the
                                            // canal start. Its Y is reduced by floor distance
                                            // times fCanalSteepnes. Example: floor 1 m, steepness
                                            // 1.5 and 100 pixels per metre give 100 pixels across
                                            // and 150 rows up from point 1.
                                            pCanalArray[2].X = pCanalArray[1].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fCanalSteepnes * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            // Point 3 lies one bottom length further on the same
                                            // row. Point 4 is one more floor distance away and
                                            // returns to point 1's row, so both slopes span the
                                            // same horizontal run.
                                            pCanalArray[3].X = pCanalArray[2].X - (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[3].Y = pCanalArray[2].Y;
                                            pCanalArray[4].X = pCanalArray[3].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[4].Y = pCanalArray[1].Y;
                                            pCanalArray[5].X = -1;
                                            pCanalArray[5].Y = pCanalArray[4].Y;
                                            // Upper edge points 6 to 11 sit 2 * half - 2 rows
                                            // above their lower partners 5, 4, 3, 2, 1 and 0.
                                            // Point 9 takes point 8's row, which is point 2's
                                            // raised row because points 2 and 3 share a row.
                                            pCanalArray[6].X = pCanalArray[5].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[7].X = pCanalArray[4].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            pCanalArray[8].X = pCanalArray[3].X;
                                            pCanalArray[8].Y = pCanalArray[3].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[9].X = pCanalArray[2].X;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[1].X;
                                            pCanalArray[10].Y = pCanalArray[1].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[11].X = pCanalArray[0].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[12].Y = pCanalArray[11].Y;
                                            pCanalArray[13].X = pCanalArray[12].X;
                                            pCanalArray[13].Y = pCanalArray[0].Y;

                                            // Lowest-point scan over all fourteen points, done
                                            // before the outline is drawn, as in the profile
                                            // branches.
                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            // DrawCanalArrayBucketView runs before the fills, so
                                            // the fills lie on top of anything it paints.
                                            DrawCanalArrayBucketView();

                                            // The ground follows the lower edge from the far end 5
                                            // back through 4, 3, 2, 1 and the tip 0 to the near
                                            // end 13.
                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            CanalGroundUnderTargetLine[1] = pCanalArray[5];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        else
                                        {
                                            // Mirrored first flat part: the point formulas are the
                                            // same, and the end columns of points 5 and 12 are
                                            // swapped.
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pCanalArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + fDistToCanalStartPoint * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;
                                            pCanalArray[2].X = pCanalArray[1].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fCanalSteepnes * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[3].X = pCanalArray[2].X - (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[3].Y = pCanalArray[2].Y;
                                            pCanalArray[4].X = pCanalArray[3].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[4].Y = pCanalArray[1].Y;
                                            pCanalArray[5].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[5].Y = pCanalArray[4].Y;
                                            pCanalArray[6].X = pCanalArray[5].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[7].X = pCanalArray[4].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            pCanalArray[8].X = pCanalArray[3].X;
                                            pCanalArray[8].Y = pCanalArray[3].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[9].X = pCanalArray[2].X;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[1].X;
                                            pCanalArray[10].Y = pCanalArray[1].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[11].X = pCanalArray[0].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = -1;
                                            pCanalArray[12].Y = pCanalArray[11].Y;
                                            pCanalArray[13].X = pCanalArray[12].X;
                                            pCanalArray[13].Y = pCanalArray[0].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            DrawCanalArrayBucketView();

                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            CanalGroundUnderTargetLine[1] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[5];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        break;

                                    case PartOfCanal.FirstSteepSurface:
                                        iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                        if (updateExcavator.AS.fCompassAngle <= (float)(Math.PI))
                                        {
                                            // First steep part: the tip is on the first slope.
                                            // Point 1, the canal start, is found by moving along
                                            // the slope from the tip, and beyond it the band runs
                                            // flat to the edge (points 2 and 3).
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pCanalArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + fDistToCanalStartPoint * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            // The start's Y is the tip's lower row plus steepness
                                            // times the start distance in pixels. Example:
                                            // steepness 1.5, distance -0.4 m and 100 pixels per
                                            // metre give -60 rows.
                                            pCanalArray[1].Y = pCanalArray[0].Y + (int)Math.Round(fCanalSteepnes * fDistToCanalStartPoint * updateExcavator.MeterEqualsPixelsBucketView);
                                            pCanalArray[2].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[2].Y = pCanalArray[1].Y;
                                            pCanalArray[3].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[3].Y = pCanalArray[2].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[4].X = pCanalArray[1].X;
                                            pCanalArray[4].Y = pCanalArray[3].Y;
                                            pCanalArray[5].X = pCanalArray[0].X;
                                            pCanalArray[5].Y = pCanalArray[0].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            // Point 6, the bottom start on the upper edge, lies
                                            // one floor distance from point 4, with Y reduced by
                                            // floor distance times steepness. Point 7, the
                                            // bottom's other end, is one bottom length further on.
                                            pCanalArray[6].X = pCanalArray[4].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[6].Y = pCanalArray[4].Y - (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);
                                            pCanalArray[7].X = pCanalArray[6].X - (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            // Point 8 is the far rim: point 7 moved by the same X
                                            // step as from point 4 to point 6. Example: point 4 at
                                            // X 300 with floor 1 m at 100 pixels per metre puts
                                            // point 6 at 200; bottom 2 m puts point 7 at 0, and
                                            // point 8 is 0 + (200 - 300) = -100. Point 8 takes
                                            // point 4's row, so both rims are level.
                                            pCanalArray[8].X = pCanalArray[7].X + (pCanalArray[6].X - pCanalArray[4].X);
                                            pCanalArray[8].Y = pCanalArray[4].Y;
                                            // Points 9 and 10 are the outline's end at X -1, upper
                                            // then lower. Points 11, 12 and 13 return along the
                                            // lower edge under points 8, 7 and 6.
                                            pCanalArray[9].X = -1;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[9].X;
                                            pCanalArray[10].Y = pCanalArray[1].Y;
                                            pCanalArray[11].X = pCanalArray[8].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = pCanalArray[7].X;
                                            pCanalArray[12].Y = pCanalArray[7].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;
                                            pCanalArray[13].X = pCanalArray[6].X;
                                            pCanalArray[13].Y = pCanalArray[12].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            DrawCanalArrayBucketView();

                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            // The ground follows the lower edge from end point 10
                                            // through 11, 12, 13, the tip and the start to the
                                            // flat-end point 2.
                                            CanalGroundUnderTargetLine[1] = pCanalArray[10];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[11];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        else
                                        {
                                            // Mirrored first steep part: the flat run after the
                                            // start goes to X -1, and the far rim's row ends at
                                            // the right end.
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pCanalArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + fDistToCanalStartPoint * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y + (int)Math.Round(fCanalSteepnes * fDistToCanalStartPoint * updateExcavator.MeterEqualsPixelsBucketView);
                                            pCanalArray[2].X = -1;
                                            pCanalArray[2].Y = pCanalArray[1].Y;
                                            pCanalArray[3].X = pCanalArray[2].X;
                                            pCanalArray[3].Y = pCanalArray[2].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[4].X = pCanalArray[1].X;
                                            pCanalArray[4].Y = pCanalArray[3].Y;
                                            pCanalArray[5].X = pCanalArray[0].X;
                                            pCanalArray[5].Y = pCanalArray[0].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[6].X = pCanalArray[4].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[6].Y = pCanalArray[4].Y - (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);
                                            pCanalArray[7].X = pCanalArray[6].X - (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            pCanalArray[8].X = pCanalArray[7].X + (pCanalArray[6].X - pCanalArray[4].X);
                                            pCanalArray[8].Y = pCanalArray[4].Y;
                                            pCanalArray[9].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[9].X;
                                            pCanalArray[10].Y = pCanalArray[1].Y;
                                            pCanalArray[11].X = pCanalArray[8].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = pCanalArray[7].X;
                                            pCanalArray[12].Y = pCanalArray[7].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;
                                            pCanalArray[13].X = pCanalArray[6].X;
                                            pCanalArray[13].Y = pCanalArray[12].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            DrawCanalArrayBucketView();

                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            CanalGroundUnderTargetLine[1] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[11];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[10];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        break;
                                    case PartOfCanal.BottomSurface:
                                        iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                        if (updateExcavator.AS.fCompassAngle <= (float)(Math.PI))
                                        {
                                            // Bottom part: the tip is on the canal bottom. Point 1
                                            // is fDistanceFromBucketTipCanalEnd in pixels from the
                                            // tip, on the tip row, and marks the bottom's end.
                                            // Point 2, the rim beyond it, is one floor distance
                                            // further, with Y increased by floor distance times
                                            // steepness.
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            // Example: an end distance of 0.8 m at 100 pixels per
                                            // metre puts point 1 80 pixels from the tip, on the
                                            // side given by the sign.
                                            pCanalArray[1].X = pCanalArray[0].X + (int)Math.Round(fDistanceFromBucketTipCanalEnd * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;
                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fCanalSteepnes * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[3].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[3].Y = pCanalArray[2].Y;
                                            pCanalArray[4].X = pCanalArray[3].X;
                                            pCanalArray[4].Y = pCanalArray[3].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[5].X = pCanalArray[2].X;
                                            pCanalArray[5].Y = pCanalArray[4].Y;
                                            pCanalArray[6].X = pCanalArray[1].X;
                                            pCanalArray[6].Y = pCanalArray[0].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[7].X = pCanalArray[0].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            // On the upper edge, point 8 lies one bottom length
                                            // back from point 6, which is above point 1, so the
                                            // bottom's other end is one bottom length from point
                                            // 1.
                                            pCanalArray[8].X = pCanalArray[6].X - (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[8].Y = pCanalArray[6].Y;
                                            // Point 9, the other rim, is one floor distance beyond
                                            // point 8 and takes point 5's row, so both rims share
                                            // that row.
                                            pCanalArray[9].X = pCanalArray[8].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[9].Y = pCanalArray[5].Y;
                                            // Points 10 to 13 close the outline: the end column at
                                            // X -1, upper then lower at point 2's row, then back
                                            // under points 9 and 8 to the tip row.
                                            pCanalArray[10].X = -1;
                                            pCanalArray[10].Y = pCanalArray[9].Y;
                                            pCanalArray[11].X = pCanalArray[10].X;
                                            pCanalArray[11].Y = pCanalArray[2].Y;
                                            pCanalArray[12].X = pCanalArray[9].X;
                                            pCanalArray[12].Y = pCanalArray[11].Y;
                                            pCanalArray[13].X = pCanalArray[8].X;
                                            pCanalArray[13].Y = pCanalArray[0].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            DrawCanalArrayBucketView();

                                            // Ground: left end 11, far rim 12, bottom end 13, the
                                            // tip, bottom end 1, rim 2 and right end 3.
                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            CanalGroundUnderTargetLine[1] = pCanalArray[11];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        else
                                        {
                                            // Mirrored bottom layout: the same formulas with the
                                            // two end columns swapped.
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pCanalArray[1].X = pCanalArray[0].X + (int)Math.Round(fDistanceFromBucketTipCanalEnd * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;
                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fCanalSteepnes * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[3].X = -1;
                                            pCanalArray[3].Y = pCanalArray[2].Y;
                                            pCanalArray[4].X = pCanalArray[3].X;
                                            pCanalArray[4].Y = pCanalArray[3].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[5].X = pCanalArray[2].X;
                                            pCanalArray[5].Y = pCanalArray[4].Y;
                                            pCanalArray[6].X = pCanalArray[1].X;
                                            pCanalArray[6].Y = pCanalArray[0].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[7].X = pCanalArray[0].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            pCanalArray[8].X = pCanalArray[6].X - (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[8].Y = pCanalArray[6].Y;
                                            pCanalArray[9].X = pCanalArray[8].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[9].Y = pCanalArray[5].Y;
                                            pCanalArray[10].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[10].Y = pCanalArray[9].Y;
                                            pCanalArray[11].X = pCanalArray[10].X;
                                            pCanalArray[11].Y = pCanalArray[2].Y;
                                            pCanalArray[12].X = pCanalArray[9].X;
                                            pCanalArray[12].Y = pCanalArray[11].Y;
                                            pCanalArray[13].X = pCanalArray[8].X;
                                            pCanalArray[13].Y = pCanalArray[0].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            DrawCanalArrayBucketView();

                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            CanalGroundUnderTargetLine[1] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[11];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        break;

                                    case PartOfCanal.SecondSteepSurface:
                                        iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                        if (updateExcavator.AS.fCompassAngle <= (float)(Math.PI))
                                        {
                                            // Second steep part: the tip is on the second slope.
                                            // Point 1, the start of the bottom, is reached from
                                            // the tip by the end distance less the bottom length,
                                            // with Y reduced by steepness times that same
                                            // distance.
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            // Example: end distance 3 m, bottom 2 m, 100 pixels
                                            // per metre and tip X 300 put point 1 at X 400. With
                                            // steepness 1.5 it sits 150 rows above the tip's lower
                                            // row, and point 2 sits 200 pixels further on at X
                                            // 600.
                                            pCanalArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + (fDistanceFromBucketTipCanalEnd- fCanalBottomLength) * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y - (int)Math.Round(fCanalSteepnes * (fDistanceFromBucketTipCanalEnd - fCanalBottomLength) * updateExcavator.MeterEqualsPixelsBucketView);
                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y;
                                            // Point 3, the far rim, is one floor distance past
                                            // point 2. Its Y equals point 1's Y plus floor
                                            // distance times steepness.
                                            pCanalArray[3].X = pCanalArray[2].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[3].Y = pCanalArray[1].Y + (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);
                                            pCanalArray[4].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[4].Y = pCanalArray[3].Y;
                                            pCanalArray[5].X = pCanalArray[4].X;
                                            pCanalArray[5].Y = pCanalArray[4].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[6].X = pCanalArray[3].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y;
                                            pCanalArray[7].X = pCanalArray[2].X;
                                            // Upper edge points 6 to 9 sit one band above points
                                            // 3, 2, 1 and 0. Point 10 is the near rim, one floor
                                            // distance back from point 8 at point 6's row. Points
                                            // 11 to 13 close the outline at X -1 and under point
                                            // 10.
                                            pCanalArray[7].Y = pCanalArray[2].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;

                                            pCanalArray[8].X = pCanalArray[1].X;
                                            pCanalArray[8].Y = pCanalArray[7].Y;
                                            pCanalArray[9].X = pCanalArray[0].X;
                                            pCanalArray[9].Y = pCanalArray[0].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[10].X = pCanalArray[8].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[10].Y = pCanalArray[6].Y;
                                            pCanalArray[11].X = -1;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = pCanalArray[11].X;
                                            pCanalArray[12].Y = pCanalArray[11].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;
                                            pCanalArray[13].X = pCanalArray[10].X;
                                            pCanalArray[13].Y = pCanalArray[12].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            DrawCanalArrayBucketView();

                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            // Ground: left end 12, near rim 13, the tip, bottom
                                            // ends 1 and 2, far rim 3 and right end 4.
                                            CanalGroundUnderTargetLine[1] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        else
                                        {
                                            // Mirrored second steep part: the same formulas with
                                            // the end columns swapped.
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pCanalArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + (fDistanceFromBucketTipCanalEnd - fCanalBottomLength) * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y - (int)Math.Round(fCanalSteepnes * (fDistanceFromBucketTipCanalEnd - fCanalBottomLength) * updateExcavator.MeterEqualsPixelsBucketView);
                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y;
                                            pCanalArray[3].X = pCanalArray[2].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[3].Y = pCanalArray[1].Y + (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);
                                            pCanalArray[4].X = -1;
                                            pCanalArray[4].Y = pCanalArray[3].Y;
                                            pCanalArray[5].X = pCanalArray[4].X;
                                            pCanalArray[5].Y = pCanalArray[4].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[6].X = pCanalArray[3].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y;
                                            pCanalArray[7].X = pCanalArray[2].X;
                                            pCanalArray[7].Y = pCanalArray[2].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;

                                            pCanalArray[8].X = pCanalArray[1].X;
                                            pCanalArray[8].Y = pCanalArray[7].Y;
                                            pCanalArray[9].X = pCanalArray[0].X;
                                            pCanalArray[9].Y = pCanalArray[0].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[10].X = pCanalArray[8].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[10].Y = pCanalArray[6].Y;
                                            pCanalArray[11].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = pCanalArray[11].X;
                                            pCanalArray[12].Y = pCanalArray[11].Y + 2 * iHalfOfDiggingToleranceBucketView - 2;
                                            pCanalArray[13].X = pCanalArray[10].X;
                                            pCanalArray[13].Y = pCanalArray[12].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            DrawCanalArrayBucketView();

                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            CanalGroundUnderTargetLine[1] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        break;

                                    case PartOfCanal.SecondFlatSurface:
                                        iLevelUnderBucketTipHeight = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)), 0);
                                        if (updateExcavator.AS.fCompassAngle <= (float)(Math.PI))
                                        {
                                            // Second flat part: the tip is past the canal. Point
                                            // 1, the canal start, lies from the tip by the end
                                            // distance less the bottom length and one slope run.
                                            // The outline then follows slope, bottom and slope to
                                            // the rim (points 2, 3 and 4) and runs on to the edge
                                            // (point 5).
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            // Example: end 5 m, bottom 2 m and floor 1 m at 100
                                            // pixels per metre put point 1 200 pixels from the
                                            // tip. Points 2, 3 and 4 follow at steps of 100, 200
                                            // and 100 pixels.
                                            pCanalArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + (fDistanceFromBucketTipCanalEnd - fCanalBottomLength - fDistanceToCanalFloorFromCanalStart) * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;
                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            // Point 2's Y is reduced by a rounded term, and point
                                            // 4's Y is increased from point 3 by the same rounded
                                            // term. Point 4 therefore ends exactly on point 1's
                                            // row.
                                            pCanalArray[2].Y = pCanalArray[1].Y - (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);
                                            pCanalArray[3].X = pCanalArray[2].X + (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[3].Y = pCanalArray[2].Y;
                                            pCanalArray[4].X = pCanalArray[3].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[4].Y = pCanalArray[3].Y + (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);
                                            pCanalArray[5].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[5].Y = pCanalArray[4].Y;
                                            pCanalArray[6].X = pCanalArray[5].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[7].X = pCanalArray[4].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            pCanalArray[8].X = pCanalArray[3].X;
                                            pCanalArray[8].Y = pCanalArray[3].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;

                                            pCanalArray[9].X = pCanalArray[2].X;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[1].X;
                                            // Point 10 lies above point 1 and takes point 7's row,
                                            // the same rim row as point 11 above the tip.
                                            pCanalArray[10].Y = pCanalArray[7].Y;
                                            pCanalArray[11].X = pCanalArray[0].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = -1;
                                            pCanalArray[12].Y = pCanalArray[11].Y;
                                            pCanalArray[13].X = pCanalArray[12].X;
                                            pCanalArray[13].Y = pCanalArray[0].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            DrawCanalArrayBucketView();

                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            // Ground: near end 13, the tip, the start 1, slope and
                                            // bottom points 2 and 3, rim 4 and far end 5.
                                            CanalGroundUnderTargetLine[1] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[5];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        else
                                        {
                                            // Mirrored second flat part: the same formulas with
                                            // the end columns swapped.
                                            pCanalArray[0].X = pBucketTipPointBucketView.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingToleranceBucketView - 1;
                                            pCanalArray[1].X = (int)Math.Round((pBucketTipPointBucketView.X + (fDistanceFromBucketTipCanalEnd - fCanalBottomLength - fDistanceToCanalFloorFromCanalStart) * updateExcavator.MeterEqualsPixelsBucketView), 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;
                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y - (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);
                                            pCanalArray[3].X = pCanalArray[2].X + (int)Math.Round(fCanalBottomLength * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[3].Y = pCanalArray[2].Y;
                                            pCanalArray[4].X = pCanalArray[3].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * updateExcavator.MeterEqualsPixelsBucketView, 0);
                                            pCanalArray[4].Y = pCanalArray[3].Y + (int)Math.Round(updateExcavator.MeterEqualsPixelsBucketView * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);
                                            pCanalArray[5].X = -1;
                                            pCanalArray[5].Y = pCanalArray[4].Y;
                                            pCanalArray[6].X = pCanalArray[5].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;
                                            pCanalArray[7].X = pCanalArray[4].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            pCanalArray[8].X = pCanalArray[3].X;
                                            pCanalArray[8].Y = pCanalArray[3].Y - 2 * iHalfOfDiggingToleranceBucketView + 2;

                                            pCanalArray[9].X = pCanalArray[2].X;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[1].X;
                                            pCanalArray[10].Y = pCanalArray[7].Y;
                                            pCanalArray[11].X = pCanalArray[0].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = iBucketWiewBitMapWidthPlussOne;
                                            pCanalArray[12].Y = pCanalArray[11].Y;
                                            pCanalArray[13].X = pCanalArray[12].X;
                                            pCanalArray[13].Y = pCanalArray[0].Y;

                                            iLowestPointInBucketViewDrawing = 0;
                                            for (int i = 0; i < pCanalArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                                }
                                            }

                                            DrawCanalArrayBucketView();

                                            CanalGroundUnderTargetLine[0] = new Point(-1, BucketViewBitmap.Height);
                                            CanalGroundUnderTargetLine[1] = pCanalArray[5];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[8] = new Point(iBucketWiewBitMapWidthPlussOne, BucketViewBitmap.Height);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, CanalGroundUnderTargetLine);
                                            BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pCanalArray);
                                        }
                                        break;
                                }
                            } 
                            
                            // The reference line follows every ground outline segment from point 1
                            // to point 7 that lies on the band. Each one is raised by half a band
                            // and by the reference depth in pixels. The shown-count is advanced
                            // here, so the line disappears once the limit is reached.
                            if (iNumberOfTimesReferenceLevelShown < iNumberOfTimesToShowReferenceLevel)
                            {
                                // Example: a lower edge at row 304 with half 4 and a reference
                                // depth of 50 pixels gives 304 - 4 + 1 - 50 = 251, which is 50
                                // rows above the target row 301.
                                BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, CanalGroundUnderTargetLine[1].X, CanalGroundUnderTargetLine[1].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, CanalGroundUnderTargetLine[2].X, CanalGroundUnderTargetLine[2].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);
                                BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, CanalGroundUnderTargetLine[2].X, CanalGroundUnderTargetLine[2].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, CanalGroundUnderTargetLine[3].X, CanalGroundUnderTargetLine[3].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);
                                BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, CanalGroundUnderTargetLine[3].X, CanalGroundUnderTargetLine[3].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, CanalGroundUnderTargetLine[4].X, CanalGroundUnderTargetLine[4].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);
                                BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, CanalGroundUnderTargetLine[4].X, CanalGroundUnderTargetLine[4].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, CanalGroundUnderTargetLine[5].X, CanalGroundUnderTargetLine[5].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);
                                BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, CanalGroundUnderTargetLine[5].X, CanalGroundUnderTargetLine[5].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, CanalGroundUnderTargetLine[6].X, CanalGroundUnderTargetLine[6].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);
                                BucketViewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, CanalGroundUnderTargetLine[6].X, CanalGroundUnderTargetLine[6].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView, CanalGroundUnderTargetLine[7].X, CanalGroundUnderTargetLine[7].Y - iHalfOfDiggingToleranceBucketView + 1 - iDiggingDepthToReferenceLevelBucketView);

                                iNumberOfTimesReferenceLevelShown++;
                            }

                        break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // trenchWithOffsetInfo returns the target line as points relative to
                            // the tip. It builds them from the pixel scale, the bucket height and
                            // the compass angle turned by a quarter turn (π / 2).
                            pPointArrayToDrawLevels = updateExcavator.trenchWithOffsetInfo.GetPointArrayToDrawBucketLevel(updateExcavator.MeterEqualsPixelsBucketView, fBucketHeightComparedToDiggingHeight, updateExcavator.AS.fCompassAngle + (float)(Math.PI / 2));

                            // When both tip parts are in use, GetInfoBothBuTips is called in this
                            // branch before any drawing.
                            if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight)
                            {
                                updateExcavator.GetInfoBothBuTips();
                            }

                            // An empty point array draws no ground and no band, so only the
                            // background lies under the bucket.
                            if (pPointArrayToDrawLevels.Length != 0)
                            {
                                pToDrawGroundBitmap = new Rectangle();
                                // pToFillGround needs room for the points plus two closing
                                // corners. pToDrawTargetLine holds the lower edge forwards and the
                                // upper edge backwards, so it is twice the point count.
                                pToFillGround = new Point[pPointArrayToDrawLevels.Length + 2];
                                pToDrawTargetLine = new Point[pPointArrayToDrawLevels.Length * 2];
                                iLowestPoint = 0;
                                
                                // First pass: each point moves into bitmap coordinates and down by
                                // half the tolerance onto the band's lower edge. It is also copied
                                // one slot in into the ground outline, and iLowestPoint records
                                // the largest Y. This band is 2 * half tall, without the one-pixel
                                // trims used in the 2D projects.
                                for (int i = 0; i < pPointArrayToDrawLevels.Length; i++)
                                {
                                    pToDrawTargetLine[i] = pPointArrayToDrawLevels[i];
                                    pToDrawTargetLine[i].X = pBucketTipPointBucketView.X + pToDrawTargetLine[i].X;
                                    pToDrawTargetLine[i].Y = pBucketTipPointBucketView.Y + pToDrawTargetLine[i].Y + iHalfOfDiggingToleranceBucketView;
                                    pToFillGround[i + 1] = pToDrawTargetLine[i];
                                    if (pToDrawTargetLine[i].Y > iLowestPoint)
                                    {
                                        iLowestPoint = pToDrawTargetLine[i].Y;
                                    }
                                }

                                // The second pass fills the upper edge from the back of the array,
                                // so the outline returns the way it came. Example: with three
                                // points, slots 0, 1 and 2 hold the lower edge, and slots 5, 4 and
                                // 3 hold points 0, 1 and 2 raised by half the tolerance.
                                for (int i = 0; i < pPointArrayToDrawLevels.Length; i++)
                                {
                                    pToDrawTargetLine[pToDrawTargetLine.Length - i - 1] = pPointArrayToDrawLevels[i];
                                    pToDrawTargetLine[pToDrawTargetLine.Length - i - 1].X = pBucketTipPointBucketView.X + pToDrawTargetLine[pToDrawTargetLine.Length - i - 1].X;
                                    pToDrawTargetLine[pToDrawTargetLine.Length - i - 1].Y = pBucketTipPointBucketView.Y + pToDrawTargetLine[pToDrawTargetLine.Length - i - 1].Y - iHalfOfDiggingToleranceBucketView;
                                }

                                // The ground outline closes with vertical edges below the first
                                // and last points, so ground is filled only between their X
                                // values.
                                pToFillGround[0] = new Point(pToFillGround[1].X, BucketViewBitmap.Height);
                                pToFillGround[pToFillGround.Length - 1] = new Point(pToFillGround[pToFillGround.Length - 2].X, mainMenuForm.ComputerScreenResolution.Height);
                                BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pToFillGround);
                                // The band is filled after the ground, so it lies on top.
                                BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pToDrawTargetLine);
                            }

                        break;
                    }
                break;

                case GNSSMode.Belrobex:
                    // Belrobex draws a single sideways grade through the tip, using the same scheme
                    // as grade digging.
                    fGradeTotalGainBucketView = updateExcavator.belrobexClass.fGradeSideWays;
                    iLevelUnderBucketTipHeightBucketView = pBucketTipPointBucketView.Y + (int)Math.Round(((fBucketHeightComparedToDiggingHeight * updateExcavator.MeterEqualsPixelsBucketView)));
                    iYLeftGradePointToSubtractBucketView = (int)Math.Round(fGradeTotalGainBucketView * (pBucketTipPointBucketView.X), 0);
                    iYRightGradePointToAddBucketView = (int)Math.Round(fGradeTotalGainBucketView * (BucketViewBitmap.Width - pBucketTipPointBucketView.X), 0);

                    GroundUnderTargetLineBucketView[0] = new Point(0, iLevelUnderBucketTipHeightBucketView - iYLeftGradePointToSubtractBucketView);
                    GroundUnderTargetLineBucketView[1] = new Point(BucketViewBitmap.Width, iLevelUnderBucketTipHeightBucketView + iYRightGradePointToAddBucketView);
                    GroundUnderTargetLineBucketView[2] = new Point(BucketViewBitmap.Width, BucketViewBitmap.Height);
                    GroundUnderTargetLineBucketView[3] = new Point(0, BucketViewBitmap.Height);
                    // These held band ends are the same fields the grade and trench branches use,
                    // so after a mode switch they keep their values until an end moves by more
                    // than one pixel.
                    if (Math.Abs(GroundUnderTargetLineBucketView[0].Y - pFirstDiggingDepthPointBucketView.Y) > 1 || Math.Abs(GroundUnderTargetLineBucketView[1].Y - pSecondDiggingDepthPointBucketView.Y) > 1)
                    {
                        pFirstDiggingDepthPointBucketView = GroundUnderTargetLineBucketView[0];
                        pSecondDiggingDepthPointBucketView = GroundUnderTargetLineBucketView[1];
                    }
                    BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, GroundUnderTargetLineBucketView);

                    pGradeArrayBucketView[0] = new Point(0, pFirstDiggingDepthPointBucketView.Y + iHalfOfDiggingToleranceBucketView - 1);
                    pGradeArrayBucketView[1] = new Point(BucketViewBitmap.Width, pSecondDiggingDepthPointBucketView.Y + iHalfOfDiggingToleranceBucketView - 1);
                    pGradeArrayBucketView[2] = new Point(BucketViewBitmap.Width, pSecondDiggingDepthPointBucketView.Y - iHalfOfDiggingToleranceBucketView + 1);
                    pGradeArrayBucketView[3] = new Point(0, pFirstDiggingDepthPointBucketView.Y - iHalfOfDiggingToleranceBucketView + 1);

                    BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                    BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                    BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                    BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);
                    BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pGradeArrayBucketView[2].X, pGradeArrayBucketView[2].Y, pGradeArrayBucketView[3].X, pGradeArrayBucketView[3].Y);

                    BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                    BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                    BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                    BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);
                    BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pGradeArrayBucketView[0].X, pGradeArrayBucketView[0].Y, pGradeArrayBucketView[1].X, pGradeArrayBucketView[1].Y);

                    BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pGradeArrayBucketView);

                break;

                case GNSSMode.Excavator3D:
                case GNSSMode.DemoExcavator3D:
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:

                    // For these modes gpsGetInfo returns the design surface as points relative to
                    // the tip, using the same quarter-turned angle as the trench-with-offset case.
                    pPointArrayToDrawLevels = gpsGetInfo.GetPointArrayToDrawBucketLevel(updateExcavator.MeterEqualsPixelsBucketView, fBucketHeightComparedToDiggingHeight, updateExcavator.AS.fCompassAngle + (float)(Math.PI / 2));
                    if (gpsGetInfo.useReferenceProject)
                    {
                        // The reference project line is fetched only while useReferenceProject is
                        // set, and it uses updateExcavator.fHeightReferenceProject instead of the
                        // bucket height.
                        pToDrawTargetLineReferenceProject = gpsGetInfo.GetPointArrayToDrawBucketLevelReferenceProject(updateExcavator.MeterEqualsPixelsBucketView, updateExcavator.fHeightReferenceProject, updateExcavator.AS.fCompassAngle + (float)(Math.PI / 2));
                    }
                    if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight)
                    {
                        updateExcavator.GetInfoBothBuTips();
                    }
                    // ToDrawLineBucket is refreshed only in the two excavator 3D modes, only for
                    // string-line projects and only while bShowLIneInfo2D is set; otherwise it
                    // keeps its last value.
                    if ((mainMenuForm.SelectedMode == GNSSMode.DemoExcavator3D) || (mainMenuForm.SelectedMode == GNSSMode.Excavator3D))
                    {
                        if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
                        {
                            if(gpsScreenStruct.bShowLIneInfo2D == true)
                                ToDrawLineBucket = gpsGetInfo.GetToDrawLineBucket();
                        }
                    }
                    // The same two-pass band and ground construction as the trench-with-offset
                    // case.
                    if (pPointArrayToDrawLevels.Length != 0)
                    {
                        pToDrawGroundBitmap = new Rectangle();
                        pToFillGround = new Point[pPointArrayToDrawLevels.Length + 2];
                        pToDrawTargetLine = new Point[pPointArrayToDrawLevels.Length * 2];
                        iLowestPoint = 0;
                        for (int i = 0; i < pPointArrayToDrawLevels.Length; i++)
                        {
                            pToDrawTargetLine[i] = pPointArrayToDrawLevels[i];
                            pToDrawTargetLine[i].X = pBucketTipPointBucketView.X + pToDrawTargetLine[i].X;
                            pToDrawTargetLine[i].Y = pBucketTipPointBucketView.Y + pToDrawTargetLine[i].Y + iHalfOfDiggingToleranceBucketView;
                            pToFillGround[i + 1] = pToDrawTargetLine[i];
                            if (pToDrawTargetLine[i].Y > iLowestPoint)
                            {
                                iLowestPoint = pToDrawTargetLine[i].Y;
                            }
                        }

                        for (int i = 0; i < pPointArrayToDrawLevels.Length; i++)
                        {
                            pToDrawTargetLine[pToDrawTargetLine.Length - i - 1] = pPointArrayToDrawLevels[i];
                            pToDrawTargetLine[pToDrawTargetLine.Length - i - 1].X = pBucketTipPointBucketView.X + pToDrawTargetLine[pToDrawTargetLine.Length - i - 1].X;
                            pToDrawTargetLine[pToDrawTargetLine.Length - i - 1].Y = pBucketTipPointBucketView.Y + pToDrawTargetLine[pToDrawTargetLine.Length - i - 1].Y - iHalfOfDiggingToleranceBucketView;
                        }

                        pToFillGround[0] = new Point(pToFillGround[1].X, BucketViewBitmap.Height);
                        pToFillGround[pToFillGround.Length - 1] = new Point(pToFillGround[pToFillGround.Length - 2].X, mainMenuForm.ComputerScreenResolution.Height);
                        BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pToFillGround);
                        BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pToDrawTargetLine);

                        // A non-zero project height adjustment adds a red polyline through the
                        // design points, without the band offset, moved up by the adjustment in
                        // pixels. Example: 0.2 m at 100 pixels per metre lifts it 20 rows.
                        if (gpsGetInfo.dProjectHeightAdjustment != 0)
                        {
                            Point[] Temp;
                            Temp = new Point[pPointArrayToDrawLevels.Length];
                            for (int i = 0; i < Temp.Length; i++)
                            {
                                Temp[i] = new Point(pPointArrayToDrawLevels[i].X + pBucketTipPointBucketView.X, pBucketTipPointBucketView.Y + pPointArrayToDrawLevels[i].Y - (int)Math.Round(gpsGetInfo.dProjectHeightAdjustment * updateExcavator.MeterEqualsPixelsBucketView, 0));
                            }
                            BucketViewGraphics.DrawLines(pensDrawImageClass.RedPenThicknessTwo, Temp);
                        }
                    }

                    if (gpsGetInfo.useReferenceProject)
                    {
                        if (pToDrawTargetLineReferenceProject.Length != 0)
                        {
                            // The reference points are shifted from tip-relative to bitmap
                            // coordinates in place, inside the array fetched this frame. They are
                            // then drawn as an open polyline with the reference level pen.
                            for (int i = 0; i < pToDrawTargetLineReferenceProject.Length; i++)
                            {
                                pToDrawTargetLineReferenceProject[i].X = pToDrawTargetLineReferenceProject[i].X + pBucketTipPointBucketView.X;
                                pToDrawTargetLineReferenceProject[i].Y = pToDrawTargetLineReferenceProject[i].Y + pBucketTipPointBucketView.Y;
                            }

                            BucketViewGraphics.DrawLines(pensDrawImageClass.ReferenceLevelPen, pToDrawTargetLineReferenceProject);
                        }
                    }
                    
                break;

                // Other modes draw no ground or target; the bucket, readout step and frame still
                // follow.
                default:
                    break;
            }
            // With ChangeColor or ChangeBucketColor, the bucket's brush and pens reflect its tilt
            // against the surface; other settings use the plain excavator set. The bucket is drawn
            // after the target so it lies on top.
            switch (changeColorEnum)
            {
                case ChangeColor.ChangeColor:
                case ChangeColor.ChangeBucketColor:
                    // This call runs just before tiltAngleComparedToSurfaceAngle is read, so the
                    // switch sees whatever value the call leaves there.
                    updateExcavator.CheckTiltAngleComparedToSurface();
                    switch (updateExcavator.tiltAngleComparedToSurfaceAngle)
                    {
                        // Bigger uses the plain set, InMiddle the on-target set and Smaller the
                        // below-target set, and a value outside these three draws no bucket.
                        // ReturnUpdatedBucketViewArrays supplies the bucket shape in each case.
                        case UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.Bigger:
                            DrawBucketViewElements(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBucketViewArrays(), 
                                                      solidBrushDrawImageClass.GroundBrush);
                            break;

                        case UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.InMiddle:
                            DrawBucketViewElements(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedBucketViewArrays(), 
                                                      solidBrushDrawImageClass.GroundBrush);
                            break;

                        case UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.Smaller:
                            DrawBucketViewElements(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedBucketViewArrays(), 
                                                      solidBrushDrawImageClass.GroundBrush);
                            break;
                    }

                break;

                default:
                    DrawBucketViewElements(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBucketViewArrays(), 
                                              solidBrushDrawImageClass.GroundBrush);
                break;
            }

            // A second pass over the mode chooses the grade passed to DrawPercentGroundBucketView.
            // Modes not listed make no readout call.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.Excavator2D:
                case GNSSMode.BackHoe2D:
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // Plane digging has no sideways grade, so 0 is passed.
                            DrawPercentGroundBucketView(0);
                        break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            // Grade projects pass the gain set earlier in this same call.
                            DrawPercentGroundBucketView(fGradeTotalGainBucketView);
                        break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                              DrawPercentGroundBucketView(fGradeTotalGainBucketView);
                        break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            switch (updateExcavator.partOfProfileEnum)
                            {
                                case PartOfProfile.SteepSurface:
                                    // On the profile's steep part, the profile steepness is
                                    // passed. On the flat start and end parts, 0 is passed.
                                    DrawPercentGroundBucketView(fProfileSteepnes);
                                break;

                                case PartOfProfile.FlatStartSurface:
                                case PartOfProfile.FlatEndsurface:
                                    DrawPercentGroundBucketView(0);
                                break;
                            }
                        break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                            switch (updateExcavator.partOfCanalEnum)
                            {
                                // The flat canal parts and the bottom pass 0. The first slope
                                // passes fCanalSteepnes and the second slope its negation,
                                // matching the opposite sign used for the second slope's rows in
                                // the layouts above.
                                case PartOfCanal.FirstFlatSurface:
                                case PartOfCanal.SecondFlatSurface:
                                case PartOfCanal.BottomSurface:
                                    DrawPercentGroundBucketView(0);
                                break;

                                case PartOfCanal.FirstSteepSurface:
                                    DrawPercentGroundBucketView(fCanalSteepnes);
                                break;

                                case PartOfCanal.SecondSteepSurface:
                                    DrawPercentGroundBucketView(-fCanalSteepnes);
                                break;
                            }
                        break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                              // Trench with offset passes the gain held by trenchWithOffsetInfo
                              // rather than the class field.
                              DrawPercentGroundBucketView(updateExcavator.trenchWithOffsetInfo.fGradeTotalGainBucketView);
                        break;
                    }
                break;

                case GNSSMode.Belrobex:
                    DrawPercentGroundBucketView(fGradeTotalGainBucketView);
                break;

                case GNSSMode.Excavator3D:
                case GNSSMode.DemoExcavator3D:
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    // GPS modes pass the left-to-right grade at the bucket tip from gpsGetInfo.
                    DrawPercentGroundBucketView(gpsGetInfo.GradeDirectionLeftToRightBucketTip);
                break;
            }

            //stippled line to show where the measurments are measured from when drawning by string
            if (showLineBucketView == true)
            {
                if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) == true)
                {
                    if (gpsGetInfo.bMeasureAgainstString == true)
                    {
                        // The big view passes ScreenBitmap's height and the small view passes
                        // BucketViewBitmap's height.
                        if(bBigBucketView == true)
                            gpsGetInfo.DrawLineBucketWindow(BucketViewGraphics, (float)updateExcavator.MeterEqualsPixelsBucketView, pBucketTipPointBucketView, ScreenBitmap.Height);
                        else
                             gpsGetInfo.DrawLineBucketWindow(BucketViewGraphics, (float)updateExcavator.MeterEqualsPixelsBucketView, pBucketTipPointBucketView, BucketViewBitmap.Height);
                    }
                }
            }

            // Small view: the finished bitmap is copied to pBucketViewBitmapRectangle's position
            // and framed there.
            if (bBigBucketView == false)
            {
                DrawImageGraphics.DrawImage(BucketViewBitmap, pBucketViewBitmapRectangle.X, pBucketViewBitmapRectangle.Y);
                DrawFrameBucketView(pBucketViewBitmapRectangle);
            }
            else
            {
                // Big view: the bucket view is copied from the top-left corner, and the side view
                // is drawn over it and framed.
                DrawImageGraphics.DrawImage(BucketViewBitmap, 0, 0);
                // DrawImage with a destination rectangle and a source rectangle in pixels scales
                // the whole side-view bitmap into OriginalBucketViewSize.
                DrawImageGraphics.DrawImage(SideWiewBitmap, OriginalBucketViewSize, new Rectangle(0, 0, SideWiewBitmap.Width, SideWiewBitmap.Height), GraphicsUnit.Pixel);
                DrawFrameBucketView(OriginalBucketViewSize);
            }
        }//End of function DrawBucketView
    }//End of DrawImageClass
}//End of namespace ZalriVia.DrawingClasses
