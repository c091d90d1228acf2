/*
 * Draws the side-view level graphics for the selected machine mode onto SideviewGraphics: ground
 * fills, a target band whose height comes from the digging tolerance, a reference line shown a
 * limited number of times, a slope readout through DrawPercentGround and an arrow from the bucket
 * tip down to the digging level. The 2D excavator and backhoe modes build these polygons here from
 * updateExcavator's bucket tip point and drawing parameters. Trench-with-offset and the GNSS modes
 * take a ready point array and pass it to DrawLevelWhenGPSArrayReceived. Point arrays, held
 * positions and the reference counter are fields, so each call reuses and updates state left by
 * the previous one.
 */
using System;
using System.Drawing;
using ZalriVia.DrawingClasses.GPS_Classes;
using TorlaLin.Enums;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Paints only through SideviewGraphics and returns nothing. Its lasting effects are the
        /// updated fields: the point arrays, the held level positions, iLevelUnderBucketTipHeight,
        /// iLowestPointInBucketViewDrawing and the reference counter. Screen Y grows downward in
        /// System.Drawing, so adding pixels to a Y value moves a point lower and subtracting moves
        /// it higher.
        /// </summary>
        private void DrawLevels()
        {
            // A mode with no case in this switch draws no levels and no slope readout. Control
            // still reaches the bucket-tip arrow section at the end of the method.
            switch (mainMenuForm.SelectedMode)
            {
                #region Draw for all Machine-Gnss modes.
                // Both 2D modes share one path. The picture is built from the bucket tip's screen
                // point plus distances that fMeterEqualsPixels turns into pixels.
                case GNSSMode.Excavator2D:  //Draws for 2D Machine
                case GNSSMode.BackHoe2D:

                    #region fBucketHeightComparedToDiggingHeight > 0
                    // topLevelDiggingModeEnum picks the target shape: a level, a straight grade, a
                    // profile with flat and sloped parts, a canal or wall step, or a
                    // provider-built trench with offset. The switch has no default, so a value
                    // matching none of these cases leaves the side view without levels for this
                    // call.
                    switch (topLevelDiggingModeEnum)
                    {
                        #region PlaneDigging
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:

                            // The level under the tip is the tip's screen Y plus the bucket's
                            // height above the digging level times pixels per metre. Because Y
                            // grows downward, a positive height puts the level below the tip and a
                            // negative height puts it above. Example: tip Y 300, height 0.5, 100
                            // px per m gives 300 + 50 = 350.
                            pBucketTipPoint = updateExcavator.GetBucketTipPoint();
                            // Math.Round with zero digits rounds midpoints to the even neighbour.
                            // A product of 12.5 px therefore becomes 12, while 13.5 becomes 14.
                            iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                            //Shows only last if changed for then "hides" the small changes.
                            if (Math.Abs(iLevelUnderBucketTipHeight - iFirstLevelHeight) > 1)
                            {
                                // The held level follows the new value only when it moves by two
                                // or more pixels. Example: held 349 and new 350 differ by 1, so
                                // 349 stays; held 347 and new 350 differ by 3, so the held level
                                // jumps to 350. Everything drawn below uses the held
                                // iFirstLevelHeight, not the fresh iLevelUnderBucketTipHeight.
                                iFirstLevelHeight = iLevelUnderBucketTipHeight;
                            }

                            // The four corners outline the area under the held level in
                            // screen-clockwise order: left end of the level, right end,
                            // bottom-right corner, bottom-left corner. They span the full screen
                            // resolution.
                            GroundUnderTargetLine[0].X = 0;
                            GroundUnderTargetLine[0].Y = iFirstLevelHeight;
                            GroundUnderTargetLine[1].X = mainMenuForm.ComputerScreenResolution.Width;
                            GroundUnderTargetLine[1].Y = GroundUnderTargetLine[0].Y;
                            GroundUnderTargetLine[2].X = mainMenuForm.ComputerScreenResolution.Width;
                            GroundUnderTargetLine[2].Y = mainMenuForm.ComputerScreenResolution.Height;
                            GroundUnderTargetLine[3].X = 0;
                            GroundUnderTargetLine[3].Y = mainMenuForm.ComputerScreenResolution.Height;

                            // The ground fill is a rectangle from the held level down to the
                            // bottom of the screen resolution. Its height is the screen height
                            // minus the level, for example 768 - 350 = 418 px.
                            SideviewGraphics.FillRectangle(
                                    solidBrushDrawImageClass.GroundBrush,
                                    new Rectangle(0,
                                                iFirstLevelHeight,
                                                mainMenuForm.ComputerScreenResolution.Width,
                                                mainMenuForm.ComputerScreenResolution.Height - iFirstLevelHeight));

                            // The digging level line is stroked after the ground fill, so it is
                            // painted on top of the ground's upper edge.
                            SideviewGraphics.DrawLine(pensDrawImageClass.DiggingLevelPen,
                                                      0,
                                                      iFirstLevelHeight,
                                                      mainMenuForm.ComputerScreenResolution.Width,
                                                      iFirstLevelHeight);

                            // The reference line appears only while the counter is below
                            // iNumberOfTimesToShowReferenceLevel, and each call that draws it adds
                            // one. Nothing in this method resets the count. The plane, grade,
                            // trench, profile and canal cases share this counter, so lines shown
                            // in one case count toward the same limit for all of them.
                            if (iNumberOfTimesReferenceLevelShown < iNumberOfTimesToShowReferenceLevel)
                            {
                                // The reference line sits iReferenceLevelToDiggingHeight pixels
                                // above the held level, because subtracting from Y moves up. With
                                // level 350 and an offset of 40 it is drawn at Y 310. The grade,
                                // trench, profile and canal reference lines subtract
                                // iDiggingDepthToReferenceLevel instead.
                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                     0,
                                     iFirstLevelHeight - iReferenceLevelToDiggingHeight,
                                     mainMenuForm.ComputerScreenResolution.Width,
                                     iFirstLevelHeight - iReferenceLevelToDiggingHeight);

                                iNumberOfTimesReferenceLevelShown++;
                            }

                            // A plane level has no slope, so the readout is passed zero.
                            DrawPercentGround(0);
                            break;
                        #endregion

                        #region SingleGradeDigging
                        // Single grade, dual grade and bucket-defined digging share this code. All
                        // three draw one straight line whose slope comes from fGradeTotalGain.
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            // The gain comes back through the ref argument into the
                            // fGradeTotalGain field, and the offsets below read it from there. The
                            // code multiplies it by pixel distances in X and adds the result to Y,
                            // so it acts as pixels of Y per pixel of X.
                            updateExcavator.GetGradeDrawingParameters(ref fGradeTotalGain);

                            pBucketTipPoint = updateExcavator.GetBucketTipPoint();
                            iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);
                            // The grade line passes through the level under the tip. Its left end
                            // rises by gain times the tip's distance from the left edge, and its
                            // right end drops by gain times the distance to the right edge.
                            // Example: width 800, tip X 200, level 400, gain 0.1 gives offsets 20
                            // and 60, ends at Y 380 and 460, slope (460 - 380) / 800 = 0.1. A gain
                            // of zero gives a horizontal line.
                            iYLeftGradePointToSubtract = (int)Math.Round(fGradeTotalGain * pBucketTipPoint.X, 0);
                            iYRightGradePointToAdd = (int)Math.Round(fGradeTotalGain * (mainMenuForm.ComputerScreenResolution.Width - pBucketTipPoint.X), 0);

                            GroundUnderTargetLine[0].X = 0;
                            GroundUnderTargetLine[0].Y = iLevelUnderBucketTipHeight - iYLeftGradePointToSubtract;

                            GroundUnderTargetLine[1].X = mainMenuForm.ComputerScreenResolution.Width;
                            GroundUnderTargetLine[1].Y = iLevelUnderBucketTipHeight + iYRightGradePointToAdd;

                            // Points 0 and 1 are the ends of the grade line, and points 2 and 3
                            // are the bottom corners of the screen. Together they form the ground
                            // polygon under the line.
                            GroundUnderTargetLine[2].X = mainMenuForm.ComputerScreenResolution.Width;
                            GroundUnderTargetLine[2].Y = mainMenuForm.ComputerScreenResolution.Height;

                            GroundUnderTargetLine[3].X = 0;
                            GroundUnderTargetLine[3].Y = mainMenuForm.ComputerScreenResolution.Height;

                            // Both held ends are replaced together, and only when at least one end
                            // has moved two or more pixels, so the band and reference line ignore
                            // one-pixel jitter. Example: held ends 380 and 460 with new ends 381
                            // and 460 change nothing. New ends 380 and 462 replace both held ends.
                            if (Math.Abs(GroundUnderTargetLine[0].Y - pFirstDiggingDepthPoint.Y) > 1 || Math.Abs(GroundUnderTargetLine[1].Y - pSecondDiggingDepthPoint.Y) > 1)
                            {
                                pFirstDiggingDepthPoint = GroundUnderTargetLine[0];
                                pSecondDiggingDepthPoint = GroundUnderTargetLine[1];
                            }

                            // The ground fill uses this call's ends rather than the held ones.
                            // Since held ends are never more than one pixel from the current ends,
                            // ground and band can differ by at most one pixel at either end.
                            SideviewGraphics.FillPolygon(
                                    solidBrushDrawImageClass.GroundBrush,
                                    GroundUnderTargetLine);

                            // The band corners go lower-left, lower-right, upper-right, upper-left
                            // around the held line. The lower edge is the line plus half tolerance
                            // minus one and the upper edge the line minus half tolerance plus one,
                            // a height of 2 * iHalfOfDiggingTolerance - 2. Example: half tolerance
                            // 5 and left end 380 give 384 and 376, an 8 px band. A half tolerance
                            // of 1 collapses the band to a line.
                            pGradeArray[0].X = 0;
                            pGradeArray[0].Y = pFirstDiggingDepthPoint.Y + iHalfOfDiggingTolerance - 1;

                            pGradeArray[1].X = mainMenuForm.ComputerScreenResolution.Width;
                            pGradeArray[1].Y = pSecondDiggingDepthPoint.Y + iHalfOfDiggingTolerance - 1;

                            pGradeArray[2].X = mainMenuForm.ComputerScreenResolution.Width;
                            pGradeArray[2].Y = pSecondDiggingDepthPoint.Y - iHalfOfDiggingTolerance + 1;

                            pGradeArray[3].X = 0;
                            pGradeArray[3].Y = pFirstDiggingDepthPoint.Y - iHalfOfDiggingTolerance + 1;

                            // The five upper pens stroke the same top edge, from upper-right to
                            // upper-left, one after another. Each later pen paints over the
                            // earlier ones where their widths overlap, so the stacking order
                            // decides what is visible if the pens differ in width or colour.
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            // The five lower pens stroke the bottom edge from lower-left to
                            // lower-right, stacked in the same way as the upper pens.
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);

                            // The band is filled after its edges are stroked. The fill covers
                            // whatever part of each pen's width lies inside the band, leaving only
                            // the outer part of the edge lines visible.
                            SideviewGraphics.FillPolygon(
                                    solidBrushDrawImageClass.TargetBrush,
                                    pGradeArray);

                            // The reference line follows the held ends, each shifted up by
                            // iDiggingDepthToReferenceLevel pixels, so it runs parallel to the
                            // grade. With ends 380 and 460 and an offset of 30, it goes from Y 350
                            // to Y 430.
                            if (iNumberOfTimesReferenceLevelShown < iNumberOfTimesToShowReferenceLevel)
                            {
                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                    0,
                                    pFirstDiggingDepthPoint.Y - iDiggingDepthToReferenceLevel,
                                    mainMenuForm.ComputerScreenResolution.Width,
                                    pSecondDiggingDepthPoint.Y - iDiggingDepthToReferenceLevel);

                                iNumberOfTimesReferenceLevelShown++;
                            }
                            // The readout receives the same gain that tilted the line, so the
                            // number shown and the drawing agree.
                            DrawPercentGround(fGradeTotalGain);
                            break;
                        #endregion

                        #region TrenchDigging
                        // Trench digging repeats the grade drawing step for step. Only the source
                        // of fGradeTotalGain differs: here it comes from
                        // GetTrenchDrawingParameters.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            updateExcavator.GetTrenchDrawingParameters(ref fGradeTotalGain);

                            pBucketTipPoint = updateExcavator.GetBucketTipPoint();
                            iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);
                            // The slope is split around the tip exactly as in the grade case, so
                            // the line passes through the level under the tip.
                            iYLeftGradePointToSubtract = (int)Math.Round(fGradeTotalGain * pBucketTipPoint.X, 0);
                            iYRightGradePointToAdd = (int)Math.Round(fGradeTotalGain * (mainMenuForm.ComputerScreenResolution.Width - pBucketTipPoint.X), 0);

                            GroundUnderTargetLine[0].X = 0;
                            GroundUnderTargetLine[0].Y = iLevelUnderBucketTipHeight - iYLeftGradePointToSubtract;

                            GroundUnderTargetLine[1].X = mainMenuForm.ComputerScreenResolution.Width;
                            GroundUnderTargetLine[1].Y = iLevelUnderBucketTipHeight + iYRightGradePointToAdd;

                            GroundUnderTargetLine[2].X = mainMenuForm.ComputerScreenResolution.Width;
                            GroundUnderTargetLine[2].Y = mainMenuForm.ComputerScreenResolution.Height;

                            GroundUnderTargetLine[3].X = 0;
                            GroundUnderTargetLine[3].Y = mainMenuForm.ComputerScreenResolution.Height;

                            // The same two-pixel hold keeps the trench band and reference line
                            // still when neither end moves by more than one pixel.
                            if (Math.Abs(GroundUnderTargetLine[0].Y - pFirstDiggingDepthPoint.Y) > 1 || Math.Abs(GroundUnderTargetLine[1].Y - pSecondDiggingDepthPoint.Y) > 1)
                            {
                                pFirstDiggingDepthPoint = GroundUnderTargetLine[0];
                                pSecondDiggingDepthPoint = GroundUnderTargetLine[1];
                            }

                            // The ground follows this call's line, while the band and reference
                            // line below follow the held ends.
                            SideviewGraphics.FillPolygon(
                                    solidBrushDrawImageClass.GroundBrush,
                                    GroundUnderTargetLine);

                            // The band corners are lower-left, lower-right, upper-right,
                            // upper-left around the held ends. The thickness is 2 * half tolerance
                            // - 2, the same as in grade digging.
                            pGradeArray[0].X = 0;
                            pGradeArray[0].Y = pFirstDiggingDepthPoint.Y + iHalfOfDiggingTolerance - 1;

                            pGradeArray[1].X = mainMenuForm.ComputerScreenResolution.Width;
                            pGradeArray[1].Y = pSecondDiggingDepthPoint.Y + iHalfOfDiggingTolerance - 1;

                            pGradeArray[2].X = mainMenuForm.ComputerScreenResolution.Width;
                            pGradeArray[2].Y = pSecondDiggingDepthPoint.Y - iHalfOfDiggingTolerance + 1;

                            pGradeArray[3].X = 0;
                            pGradeArray[3].Y = pFirstDiggingDepthPoint.Y - iHalfOfDiggingTolerance + 1;

                            // The upper pens stroke the top edge and the lower pens the bottom
                            // edge, each stacked in order. The band fill that follows covers the
                            // part of each pen's width that lies inside the band.
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
                            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);

                            SideviewGraphics.FillPolygon(
                                    solidBrushDrawImageClass.TargetBrush,
                                    pGradeArray);

                            // The trench uses the same reference counter as the other 2D digging
                            // cases, so lines shown here count toward the same limit.
                            if (iNumberOfTimesReferenceLevelShown < iNumberOfTimesToShowReferenceLevel)
                            {
                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                    0,
                                    pFirstDiggingDepthPoint.Y - iDiggingDepthToReferenceLevel,
                                    mainMenuForm.ComputerScreenResolution.Width,
                                    pSecondDiggingDepthPoint.Y - iDiggingDepthToReferenceLevel);

                                iNumberOfTimesReferenceLevelShown++;
                            }

                            // The readout gets the trench gain returned by
                            // GetTrenchDrawingParameters.
                            DrawPercentGround(fGradeTotalGain);

                            break;
                        #endregion

                        #region ProfileDigging
                        // Profile digging draws a target band in pProfileArray (slots 0 to 9) and
                        // a seven-slot ground polygon in ProfileGroundUnderTargetLine. When the
                        // profile is nearly flat the band is a strip across the bitmap. Otherwise
                        // its shape depends on which part of the profile the bucket is on and on
                        // the compass angle.
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:

                            pBucketTipPoint = updateExcavator.GetBucketTipPoint();
                            // Four distances and the steepness come back through ref arguments
                            // into fields. The distances are turned into pixels with
                            // fMeterEqualsPixels, and the steepness is multiplied by a horizontal
                            // distance to get a height. The tip point is read first because every
                            // branch below starts from it.
                            updateExcavator.GetProfileDrawingParameters(ref fDistToProfileStartPoint, ref fProfileHeightDifference, ref fDistanceToProfileFloorFromProfileStart, ref fProfileSteepnes, ref fDistanceFromBucketTipProfileEnd);

                            // A steepness whose magnitude is below
                            // fUnderThisSteepnesDisregardGrade is drawn flat, whatever part of the
                            // profile the bucket is on. Example: with a threshold of 0.01, a
                            // steepness of -0.005 gives a flat band, while 0.02 takes the
                            // part-by-part branch.
                            if (Math.Abs(fProfileSteepnes) < fUnderThisSteepnesDisregardGrade)
                            {
                                iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                                // The flat band spans the ScreenBitmap width, not the screen
                                // resolution the grade cases use. The lower edge is at level +
                                // half tolerance - 1 and the upper edge 2 * half tolerance - 2
                                // pixels higher. Example: level 400 and half tolerance 5 give 404
                                // and 396.
                                pProfileArray[0].X = 0;
                                pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                pProfileArray[1].X = ScreenBitmap.Width;
                                pProfileArray[1].Y = pProfileArray[0].Y;

                                pProfileArray[2].X = ScreenBitmap.Width;
                                pProfileArray[2].Y = pProfileArray[1].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                pProfileArray[3].X = 0;
                                pProfileArray[3].Y = pProfileArray[2].Y;

                                // Points 4 to 9 are stacked on point 3. The polygon keeps its
                                // slots without adding area, and none of those slots keeps a
                                // position left over from an earlier shaped call.
                                pProfileArray[4].X = pProfileArray[3].X;
                                pProfileArray[4].Y = pProfileArray[3].Y;

                                pProfileArray[5].X = pProfileArray[3].X;
                                pProfileArray[5].Y = pProfileArray[3].Y;

                                pProfileArray[6].X = pProfileArray[3].X;
                                pProfileArray[6].Y = pProfileArray[3].Y;

                                pProfileArray[7].X = pProfileArray[3].X;
                                pProfileArray[7].Y = pProfileArray[3].Y;

                                pProfileArray[8].X = pProfileArray[3].X;
                                pProfileArray[8].Y = pProfileArray[3].Y;

                                pProfileArray[9].X = pProfileArray[3].X;
                                pProfileArray[9].Y = pProfileArray[3].Y;

                                // iLowestPointInBucketViewDrawing ends as the largest Y among the
                                // points, which is the point lowest on screen. It starts at zero,
                                // so it never ends below zero. It has to be computed after every
                                // point is set, because the array is reused and would otherwise
                                // mix in positions from an earlier call.
                                iLowestPointInBucketViewDrawing = 0;

                                for (int i = 0; i < pProfileArray.Length; i++)
                                {
                                    if (iLowestPointInBucketViewDrawing < pProfileArray[i].Y)
                                    {
                                        iLowestPointInBucketViewDrawing = pProfileArray[i].Y;
                                    }
                                }

                                // DrawProfileArray runs once the band points and the lowest point
                                // are ready, and before the fills below.
                                DrawProfileArray();

                                // The ground polygon goes bottom-left corner, then the band's
                                // lower-left and lower-right, then bottom-right corner. Slots 3 to
                                // 5 repeat the lower-right corner so the polygon keeps the seven
                                // slots that the shaped cases fill with profile breaks.
                                ProfileGroundUnderTargetLine[0].X = 0;
                                ProfileGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                ProfileGroundUnderTargetLine[1] = pProfileArray[0];
                                ProfileGroundUnderTargetLine[2] = pProfileArray[1];
                                ProfileGroundUnderTargetLine[3] = pProfileArray[1];
                                ProfileGroundUnderTargetLine[4] = pProfileArray[1];
                                ProfileGroundUnderTargetLine[5] = pProfileArray[1];
                                ProfileGroundUnderTargetLine[6].X = ScreenBitmap.Width;
                                ProfileGroundUnderTargetLine[6].Y = ScreenBitmap.Height;

                                // Ground is filled first and the band second, so the band is
                                // painted over the ground where the two meet.
                                SideviewGraphics.FillPolygon(
                                    solidBrushDrawImageClass.GroundBrush,
                                    ProfileGroundUnderTargetLine);

                                SideviewGraphics.FillPolygon(
                                    solidBrushDrawImageClass.TargetBrush,
                                    pProfileArray);


                            }
                            else
                            {



                                // The part of the profile the bucket is on decides the shape. A
                                // part value with none of these cases builds and fills nothing,
                                // and the reference lines below then use whatever
                                // ProfileGroundUnderTargetLine held from an earlier call.
                                switch (updateExcavator.partOfProfileEnum)
                                {
                                    #region FlatStartSurface / UphillSurface
                                    case ZalriVia.DrawingClasses.PartOfProfile.FlatStartSurface:

                                        // Each part case recomputes the level under the tip the
                                        // same way the flat case does, because the flat branch was
                                        // skipped.
                                        iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);


                                        // The compass angle test chooses between two mirrored
                                        // layouts. Angles up to PI / 2 or from 3 * PI / 2 take
                                        // this branch (for example 0.3 or 5.0), while PI takes the
                                        // other. In this layout the band's end near the tip
                                        // reaches the right edge and its sloped end reaches the
                                        // left edge.
                                        if (updateExcavator.AS.fCompassAngle <= Math.PI / 2 || updateExcavator.AS.fCompassAngle >= 3 * Math.PI / 2)
                                        {
                                            // The lower edge runs from point 0 under the tip to
                                            // point 1, fDistToProfileStartPoint further in X at
                                            // the same height. From there it goes to point 2,
                                            // shifted back by the floor distance and up by floor
                                            // distance times steepness. Point 3 then carries it
                                            // flat to the left edge.
                                            pProfileArray[0].X = pBucketTipPoint.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                            pProfileArray[1].X = (int)Math.Round(pBucketTipPoint.X + fDistToProfileStartPoint * fMeterEqualsPixels, 0);
                                            pProfileArray[1].Y = pProfileArray[0].Y;

                                            // Example: tip X 300, distance to start 2, floor
                                            // distance 1, steepness 0.5, 50 px per m, lower edge Y
                                            // 404. Point 1 is (400, 404) and point 2 is (400 - 50,
                                            // 404 - 25) = (350, 379). A negative steepness moves
                                            // point 2 down instead of up.
                                            pProfileArray[2].X = pProfileArray[1].X - (int)Math.Round(fDistanceToProfileFloorFromProfileStart * fMeterEqualsPixels, 0);
                                            pProfileArray[2].Y = pProfileArray[1].Y - (int)Math.Round(fDistanceToProfileFloorFromProfileStart * fProfileSteepnes * fMeterEqualsPixels, 0);

                                            // Points 3 and 4 are the left-edge ends of the lower
                                            // and upper edges. Point 4 is 2 * half tolerance - 2
                                            // pixels above point 3, which keeps the band's
                                            // thickness along the sloped section.
                                            pProfileArray[3].X = 0;
                                            pProfileArray[3].Y = pProfileArray[2].Y;

                                            pProfileArray[4].X = 0;
                                            pProfileArray[4].Y = pProfileArray[3].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pProfileArray[5].X = pProfileArray[2].X;
                                            pProfileArray[5].Y = pProfileArray[4].Y;

                                            // The upper edge returns to the right: point 5 above
                                            // point 2, then points 6 and 7 above point 1 and the
                                            // tip at level - half tolerance + 1. For level 400 and
                                            // half tolerance 5 that height is 396, one band
                                            // thickness above the 404 lower edge.
                                            pProfileArray[6].X = pProfileArray[1].X;
                                            pProfileArray[6].Y = iLevelUnderBucketTipHeight - iHalfOfDiggingTolerance + 1;

                                            pProfileArray[7].X = pProfileArray[0].X;
                                            pProfileArray[7].Y = pProfileArray[6].Y;

                                            // When the tip lies past the bitmap's right edge, the
                                            // upper edge ends at point 7 itself. Otherwise point 8
                                            // is the right edge at the upper height. Point 9 then
                                            // drops to the lower edge's height at point 8's X,
                                            // closing the band.
                                            if (pProfileArray[7].X > ScreenBitmap.Width)
                                            {
                                                pProfileArray[8] = pProfileArray[7];
                                            }
                                            else
                                            {
                                                pProfileArray[8].X = ScreenBitmap.Width;
                                                pProfileArray[8].Y = pProfileArray[7].Y;
                                            }

                                            pProfileArray[9].X = pProfileArray[8].X;
                                            pProfileArray[9].Y = pProfileArray[0].Y;

                                            // Largest Y over all ten points, recomputed only after
                                            // the last point has been set.
                                            iLowestPointInBucketViewDrawing = 0;

                                            for (int i = 0; i < pProfileArray.Length; i++)
                                            {
                                                if (iLowestPointInBucketViewDrawing < pProfileArray[i].Y)
                                                {
                                                    iLowestPointInBucketViewDrawing = pProfileArray[i].Y;
                                                }
                                            }

                                            DrawProfileArray();

                                            // The ground polygon runs from the bottom-left corner
                                            // along the band's lower edge through points 3, 2, 1,
                                            // 0 and 9, then to the bottom-right corner.
                                            ProfileGroundUnderTargetLine[0].X = 0;
                                            ProfileGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                            ProfileGroundUnderTargetLine[1] = pProfileArray[3];
                                            ProfileGroundUnderTargetLine[2] = pProfileArray[2];
                                            ProfileGroundUnderTargetLine[3] = pProfileArray[1];
                                            ProfileGroundUnderTargetLine[4] = pProfileArray[0];
                                            ProfileGroundUnderTargetLine[5] = pProfileArray[9];
                                            ProfileGroundUnderTargetLine[6].X = ScreenBitmap.Width;
                                            ProfileGroundUnderTargetLine[6].Y = ScreenBitmap.Height;
                                        }
                                        else
                                        {
                                            // This is the mirrored layout for the other compass
                                            // range. Points 0 to 2 are computed as above, but the
                                            // sloped end goes to the right edge and the flat part
                                            // near the tip goes to the left edge.
                                            pProfileArray[0].X = pBucketTipPoint.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                            pProfileArray[1].X = (int)Math.Round(pBucketTipPoint.X + fDistToProfileStartPoint * fMeterEqualsPixels, 0);
                                            pProfileArray[1].Y = pProfileArray[0].Y;

                                            pProfileArray[2].X = pProfileArray[1].X - (int)Math.Round(fDistanceToProfileFloorFromProfileStart * fMeterEqualsPixels, 0);
                                            pProfileArray[2].Y = pProfileArray[1].Y - (int)Math.Round(fProfileSteepnes * fDistanceToProfileFloorFromProfileStart * fMeterEqualsPixels, 0);

                                            pProfileArray[3].X = ScreenBitmap.Width;
                                            pProfileArray[3].Y = pProfileArray[2].Y;

                                            // Here point 4's height comes from point 1 minus the
                                            // profile height difference in pixels and the band
                                            // thickness, rather than from point 3. Example: point
                                            // 1 Y 404, height difference 0.6, 50 px per m, half
                                            // tolerance 5 gives 404 - 30 - 8 = 366.
                                            pProfileArray[4].X = ScreenBitmap.Width;
                                            pProfileArray[4].Y = pProfileArray[1].Y - (int)Math.Round(fProfileHeightDifference * fMeterEqualsPixels, 0) - (2 * iHalfOfDiggingTolerance) + 2;

                                            pProfileArray[5].X = pProfileArray[2].X;
                                            pProfileArray[5].Y = pProfileArray[4].Y;

                                            pProfileArray[6].X = pProfileArray[1].X;
                                            pProfileArray[6].Y = iLevelUnderBucketTipHeight - iHalfOfDiggingTolerance + 1;

                                            pProfileArray[7].X = pProfileArray[0].X;
                                            pProfileArray[7].Y = pProfileArray[6].Y;

                                            // Points 8 and 9 close the band at the left edge, at
                                            // the upper and lower heights.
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

                                            DrawProfileArray();

                                            // The ground starts below point 9 at the left edge and
                                            // follows the lower edge through points 9, 0, 1, 2 and
                                            // 3 to the right edge.
                                            ProfileGroundUnderTargetLine[0].X = 0;
                                            ProfileGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                            ProfileGroundUnderTargetLine[1] = pProfileArray[9];
                                            ProfileGroundUnderTargetLine[2] = pProfileArray[0];
                                            ProfileGroundUnderTargetLine[3] = pProfileArray[1];
                                            ProfileGroundUnderTargetLine[4] = pProfileArray[2];
                                            ProfileGroundUnderTargetLine[5] = pProfileArray[3];
                                            ProfileGroundUnderTargetLine[6].X = ScreenBitmap.Width;
                                            ProfileGroundUnderTargetLine[6].Y = ScreenBitmap.Height;
                                        }

                                        // Both flat-start layouts are filled here after the
                                        // branch, ground first and band on top.
                                        SideviewGraphics.FillPolygon(
                                            solidBrushDrawImageClass.GroundBrush,
                                            ProfileGroundUnderTargetLine);

                                        SideviewGraphics.FillPolygon(
                                            solidBrushDrawImageClass.TargetBrush,
                                            pProfileArray);

                                        break;
                                    #endregion

                                    #region SteepSurface / DownhillSurface
                                    // On the steep part the lower edge slopes from the tip to
                                    // point 1 and then runs flat to one edge. Behind the tip, the
                                    // upper edge goes to point 6, the floor distance back from
                                    // point 4, and a flat section runs from there to the other
                                    // edge.
                                    case ZalriVia.DrawingClasses.PartOfProfile.SteepSurface:

                                        iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                                        if (updateExcavator.AS.fCompassAngle <= Math.PI / 2 || updateExcavator.AS.fCompassAngle >= 3 * Math.PI / 2)
                                        {
                                            pProfileArray[0].X = pBucketTipPoint.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                            // Point 1 is fDistToProfileStartPoint ahead of the tip
                                            // in X, moved down by steepness times that distance.
                                            // Example: tip (300, 404), distance 2, steepness 0.5,
                                            // 50 px per m gives (400, 454). Math.Round without a
                                            // digit count rounds midpoints the same way as with
                                            // zero digits.
                                            pProfileArray[1].X = (int)Math.Round(pBucketTipPoint.X + fDistToProfileStartPoint * fMeterEqualsPixels, 0);
                                            pProfileArray[1].Y = pProfileArray[0].Y + (int)Math.Round(fProfileSteepnes * fDistToProfileStartPoint * fMeterEqualsPixels);


                                            // Points 2 to 4 carry the lower edge flat to the right
                                            // edge and return along the upper edge to a point
                                            // above point 1, keeping the band's 2 * half tolerance
                                            // - 2 thickness.
                                            pProfileArray[2].X = ScreenBitmap.Width;
                                            pProfileArray[2].Y = pProfileArray[1].Y;


                                            pProfileArray[3].X = ScreenBitmap.Width;
                                            pProfileArray[3].Y = pProfileArray[2].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pProfileArray[4].X = pProfileArray[1].X;
                                            pProfileArray[4].Y = pProfileArray[3].Y;

                                            // Point 5 sits directly above the tip, one band
                                            // thickness higher: 404 - 8 = 396 for half tolerance
                                            // 5.
                                            pProfileArray[5].X = pProfileArray[0].X;
                                            pProfileArray[5].Y = pProfileArray[0].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            // Point 6 is the floor distance back from point 4 and
                                            // raised by floor distance times steepness. Example:
                                            // point 4 (400, 446), floor distance 1, steepness 0.5,
                                            // 50 px per m gives (350, 421).
                                            pProfileArray[6].X = pProfileArray[4].X - (int)Math.Round(fDistanceToProfileFloorFromProfileStart * fMeterEqualsPixels, 0);
                                            pProfileArray[6].Y = pProfileArray[4].Y - (int)Math.Round(fMeterEqualsPixels * fDistanceToProfileFloorFromProfileStart * fProfileSteepnes, 0);

                                            // Points 7 to 9 add the flat section from point 6 to
                                            // the left edge. The upper edge goes to the left edge,
                                            // drops by the band thickness, and the lower edge
                                            // returns to a point under point 6.
                                            pProfileArray[7].X = 0;
                                            pProfileArray[7].Y = pProfileArray[6].Y;
                                            pProfileArray[8].X = 0;
                                            pProfileArray[8].Y = pProfileArray[7].Y + (2 * iHalfOfDiggingTolerance) - 2;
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

                                            DrawProfileArray();

                                            ProfileGroundUnderTargetLine[0].X = 0;
                                            ProfileGroundUnderTargetLine[0].Y = ScreenBitmap.Height;


                                            // The ground follows only lower-edge points from the
                                            // left edge: 8, 9, 0, 1 and 2, then closes at the
                                            // bottom-right corner.
                                            ProfileGroundUnderTargetLine[1] = pProfileArray[8];
                                            ProfileGroundUnderTargetLine[2] = pProfileArray[9];
                                            ProfileGroundUnderTargetLine[3] = pProfileArray[0];
                                            ProfileGroundUnderTargetLine[4] = pProfileArray[1];
                                            ProfileGroundUnderTargetLine[5] = pProfileArray[2];



                                            ProfileGroundUnderTargetLine[6].X = ScreenBitmap.Width;
                                            ProfileGroundUnderTargetLine[6].Y = ScreenBitmap.Height;
                                        }
                                        else
                                        {
                                            // This is the mirrored steep layout. Points 0, 1 and 4
                                            // to 6 use the same formulas, but the run past point 1
                                            // goes to the left edge and the run past point 6 goes
                                            // to the right edge.
                                            pProfileArray[0].X = pBucketTipPoint.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                            pProfileArray[1].X = (int)Math.Round(pBucketTipPoint.X + fDistToProfileStartPoint * fMeterEqualsPixels, 0);
                                            pProfileArray[1].Y = pProfileArray[0].Y + (int)Math.Round(fProfileSteepnes * fDistToProfileStartPoint * fMeterEqualsPixels);

                                            // Points 2 and 3 are the left-edge ends of the lower
                                            // and upper edges, one band thickness apart.
                                            pProfileArray[2].X = 0;
                                            pProfileArray[2].Y = pProfileArray[1].Y;


                                            pProfileArray[3].X = 0;
                                            pProfileArray[3].Y = pProfileArray[2].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pProfileArray[4].X = pProfileArray[1].X;
                                            pProfileArray[4].Y = pProfileArray[3].Y;

                                            pProfileArray[5].X = pProfileArray[0].X;
                                            pProfileArray[5].Y = pProfileArray[0].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pProfileArray[6].X = pProfileArray[4].X - (int)Math.Round(fDistanceToProfileFloorFromProfileStart * fMeterEqualsPixels, 0);
                                            pProfileArray[6].Y = pProfileArray[4].Y - (int)Math.Round(fMeterEqualsPixels * fDistanceToProfileFloorFromProfileStart * fProfileSteepnes, 0);

                                            // Points 7 and 8 put the flat section behind the tip
                                            // at the right edge, and point 9 returns under point
                                            // 6.
                                            pProfileArray[7].X = ScreenBitmap.Width;
                                            pProfileArray[7].Y = pProfileArray[6].Y;


                                            pProfileArray[8].X = ScreenBitmap.Width;
                                            pProfileArray[8].Y = pProfileArray[7].Y + (2 * iHalfOfDiggingTolerance) - 2;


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

                                            DrawProfileArray();

                                            // The ground order for this layout is bottom-left,
                                            // points 2, 1, 0, 9, 8, then bottom-right, again
                                            // tracing only lower-edge points.
                                            ProfileGroundUnderTargetLine[0].X = 0;
                                            ProfileGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                            ProfileGroundUnderTargetLine[1] = pProfileArray[2];
                                            ProfileGroundUnderTargetLine[2] = pProfileArray[1];
                                            ProfileGroundUnderTargetLine[3] = pProfileArray[0];
                                            ProfileGroundUnderTargetLine[4] = pProfileArray[9];
                                            ProfileGroundUnderTargetLine[5] = pProfileArray[8];
                                            ProfileGroundUnderTargetLine[6].X = ScreenBitmap.Width;
                                            ProfileGroundUnderTargetLine[6].Y = ScreenBitmap.Height;
                                        }

                                        // Both steep layouts are filled here, ground before band.
                                        SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                ProfileGroundUnderTargetLine);

                                        SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pProfileArray);
                                        break;
                                    #endregion

                                    #region FlatEndsurface
                                    // On the flat end part, a flat band runs from one edge through
                                    // the tip to point 4, fDistanceFromBucketTipProfileEnd past
                                    // the tip. The upper edge then steps to point 5, and a second
                                    // flat section reaches the other edge.
                                    case ZalriVia.DrawingClasses.PartOfProfile.FlatEndsurface:

                                        iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);
                                        if (updateExcavator.AS.fCompassAngle <= Math.PI / 2 || updateExcavator.AS.fCompassAngle >= 3 * Math.PI / 2)
                                        {
                                            pProfileArray[0].X = pBucketTipPoint.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;


                                            pProfileArray[1].X = 0;
                                            pProfileArray[1].Y = pProfileArray[0].Y;


                                            pProfileArray[2].X = 0;
                                            pProfileArray[2].Y = pProfileArray[1].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pProfileArray[3].X = pProfileArray[0].X;
                                            pProfileArray[3].Y = pProfileArray[2].Y;


                                            // Point 4 ends the first flat section at the tip plus
                                            // fDistanceFromBucketTipProfileEnd in pixels. Example:
                                            // tip X 300, distance 1.5, 50 px per m gives X 375.
                                            pProfileArray[4].X = pProfileArray[0].X + (int)Math.Round(fDistanceFromBucketTipProfileEnd * fMeterEqualsPixels, 0);
                                            pProfileArray[4].Y = pProfileArray[3].Y;


                                            // Point 5 starts the second section at the tip plus
                                            // fDistToProfileStartPoint in X, shifted from point 4
                                            // by floor distance times steepness in Y. Example:
                                            // point 4 Y 396, floor distance 1, steepness 0.5, 50
                                            // px per m gives Y 421. Its X is computed from the
                                            // tip, not from point 4.
                                            pProfileArray[5].X = pBucketTipPoint.X + (int)Math.Round(fDistToProfileStartPoint * fMeterEqualsPixels, 0);
                                            pProfileArray[5].Y = pProfileArray[4].Y + (int)Math.Round(fDistanceToProfileFloorFromProfileStart * fProfileSteepnes * fMeterEqualsPixels, 0);


                                            // Points 6 to 8 take the second section to the right
                                            // edge and back along its lower edge, one band
                                            // thickness lower. Point 9 then rejoins the first
                                            // section's lower height below point 4.
                                            pProfileArray[6].X = ScreenBitmap.Width;
                                            pProfileArray[6].Y = pProfileArray[5].Y;


                                            pProfileArray[7].X = ScreenBitmap.Width;
                                            pProfileArray[7].Y = pProfileArray[6].Y + (2 * iHalfOfDiggingTolerance) - 2;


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

                                            DrawProfileArray();

                                            // The ground traces the lower edge from point 1 at the
                                            // left edge through points 0, 9 and 8 to point 7 at
                                            // the right edge.
                                            ProfileGroundUnderTargetLine[0].X = 0;
                                            ProfileGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                            ProfileGroundUnderTargetLine[1] = pProfileArray[1];
                                            ProfileGroundUnderTargetLine[2] = pProfileArray[0];
                                            ProfileGroundUnderTargetLine[3] = pProfileArray[9];
                                            ProfileGroundUnderTargetLine[4] = pProfileArray[8];
                                            ProfileGroundUnderTargetLine[5] = pProfileArray[7];
                                            ProfileGroundUnderTargetLine[6].X = ScreenBitmap.Width;
                                            ProfileGroundUnderTargetLine[6].Y = ScreenBitmap.Height;



                                            // Unlike the other profile parts, each flat-end layout
                                            // is filled inside its own branch. The order is the
                                            // same: ground first, then band.
                                            SideviewGraphics.FillPolygon(
                                                    solidBrushDrawImageClass.GroundBrush,
                                                    ProfileGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                    solidBrushDrawImageClass.TargetBrush,
                                                    pProfileArray);
                                        }
                                        else
                                        {
                                            // This mirrors the flat-end layout: the section
                                            // through the tip runs to the right edge and the
                                            // second section to the left edge. Points 3 to 5, 8
                                            // and 9 use the same formulas as the first layout.
                                            pProfileArray[0].X = pBucketTipPoint.X;
                                            pProfileArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;
                                            pProfileArray[1].X = ScreenBitmap.Width;
                                            pProfileArray[1].Y = pProfileArray[0].Y;
                                            pProfileArray[2].X = ScreenBitmap.Width;
                                            pProfileArray[2].Y = pProfileArray[1].Y - (2 * iHalfOfDiggingTolerance) + 2;
                                            pProfileArray[3].X = pProfileArray[0].X;
                                            pProfileArray[3].Y = pProfileArray[2].Y;

                                            pProfileArray[4].X = pProfileArray[0].X + (int)Math.Round(fDistanceFromBucketTipProfileEnd * fMeterEqualsPixels, 0);
                                            pProfileArray[4].Y = pProfileArray[3].Y;


                                            pProfileArray[5].X = pBucketTipPoint.X + (int)Math.Round(fDistToProfileStartPoint * fMeterEqualsPixels, 0);
                                            pProfileArray[5].Y = pProfileArray[4].Y + (int)Math.Round(fDistanceToProfileFloorFromProfileStart * fProfileSteepnes * fMeterEqualsPixels, 0);


                                            pProfileArray[6].X = 0;
                                            pProfileArray[6].Y = pProfileArray[5].Y;


                                            pProfileArray[7].X = 0;
                                            pProfileArray[7].Y = pProfileArray[6].Y + (2 * iHalfOfDiggingTolerance) - 2;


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

                                            DrawProfileArray();

                                            // The ground order is bottom-left, points 7, 8, 9, 0,
                                            // 1, then bottom-right.
                                            ProfileGroundUnderTargetLine[0].X = 0;
                                            ProfileGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                            ProfileGroundUnderTargetLine[1] = pProfileArray[7];
                                            ProfileGroundUnderTargetLine[2] = pProfileArray[8];
                                            ProfileGroundUnderTargetLine[3] = pProfileArray[9];
                                            ProfileGroundUnderTargetLine[4] = pProfileArray[0];
                                            ProfileGroundUnderTargetLine[5] = pProfileArray[1];
                                            ProfileGroundUnderTargetLine[6].X = ScreenBitmap.Width;
                                            ProfileGroundUnderTargetLine[6].Y = ScreenBitmap.Height;



                                            SideviewGraphics.FillPolygon(
                                                    solidBrushDrawImageClass.GroundBrush,
                                                    ProfileGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                    solidBrushDrawImageClass.TargetBrush,
                                                    pProfileArray);
                                        }

                                        break;
                                        #endregion
                                }
                            }

                            // The reference polyline joins ground slots 1 to 5, each moved up by
                            // half tolerance - 1 and then by iDiggingDepthToReferenceLevel. The
                            // first shift brings the band's lower edge back to the level. Example:
                            // lower edge 404, half tolerance 5, offset 30 gives 404 - 5 + 1 - 30 =
                            // 370. Slots 0 and 6 are the bitmap's bottom corners and are not part
                            // of the polyline.
                            if (iNumberOfTimesReferenceLevelShown < iNumberOfTimesToShowReferenceLevel)
                            {
                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                    ProfileGroundUnderTargetLine[1].X,
                                    ProfileGroundUnderTargetLine[1].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                    ProfileGroundUnderTargetLine[2].X,
                                   ProfileGroundUnderTargetLine[2].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                   ProfileGroundUnderTargetLine[2].X,
                                   ProfileGroundUnderTargetLine[2].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                  ProfileGroundUnderTargetLine[3].X,
                                  ProfileGroundUnderTargetLine[3].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                   ProfileGroundUnderTargetLine[3].X,
                                   ProfileGroundUnderTargetLine[3].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                  ProfileGroundUnderTargetLine[4].X,
                                  ProfileGroundUnderTargetLine[4].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                   ProfileGroundUnderTargetLine[4].X,
                                   ProfileGroundUnderTargetLine[4].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                  ProfileGroundUnderTargetLine[5].X,
                                  ProfileGroundUnderTargetLine[5].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                // The counter rises once per call that draws the polyline, however
                                // many segments it has.
                                iNumberOfTimesReferenceLevelShown++;
                            }
                            // The slope readout is steepness on the steep part and zero on
                            // the flat start and end parts.
                            switch (updateExcavator.partOfProfileEnum)
                            {
                                // This readout uses the part value even when the flat branch above
                                // drew a level band, so on the steep part a steepness below the
                                // threshold is still shown. A part value with no case here shows
                                // no readout.
                                case ZalriVia.DrawingClasses.PartOfProfile.SteepSurface:
                                    DrawPercentGround(fProfileSteepnes);
                                    break;
                                case ZalriVia.DrawingClasses.PartOfProfile.FlatStartSurface:
                                case ZalriVia.DrawingClasses.PartOfProfile.FlatEndsurface:
                                    DrawPercentGround(0);  //Because DrawPointTargetLine-method then can draw with a zero-degree tilt.
                                    break;
                            }
                            break;
                        #endregion

                        #region Canal or wall
                        //Canal or wall
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                        // Canal and wall digging share one path. The band in pCanalArray (slots 0
                        // to 13) forms a step with two slopes joined by a bottom of
                        // fCanalBottomLength, and the ground polygon in CanalGroundUnderTargetLine
                        // uses nine slots.
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:

                            pBucketTipPoint = updateExcavator.GetBucketTipPoint();
                            // Six values come back through ref arguments. The bottom length and
                            // the distance from the tip to the canal end join the four kinds of
                            // value the profile case uses.
                            updateExcavator.GetCanalDrawingParameters(ref fDistToCanalStartPoint, ref fCanalHeightDifference, ref fDistanceToCanalFloorFromCanalStart, ref fCanalSteepnes, ref fCanalBottomLength, ref fDistanceFromBucketTipCanalEnd);

                            // Below the steepness threshold the canal is drawn as a flat band
                            // across the bitmap, as in the profile case, whatever part the bucket
                            // is on.
                            if (Math.Abs(fCanalSteepnes) < fUnderThisSteepnesDisregardGrade)
                            {
                                iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                                pCanalArray[0].X = 0;
                                pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                pCanalArray[1].X = ScreenBitmap.Width;
                                pCanalArray[1].Y = pCanalArray[0].Y;

                                pCanalArray[2].X = ScreenBitmap.Width;
                                pCanalArray[2].Y = pCanalArray[0].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                pCanalArray[3].X = 0;
                                pCanalArray[3].Y = pCanalArray[2].Y;

                                // Points 4 to 13 are stacked on point 3, so the polygon adds no
                                // area and none of these slots keeps a position from an earlier
                                // call.
                                pCanalArray[4].X = pCanalArray[3].X;
                                pCanalArray[4].Y = pCanalArray[3].Y;

                                pCanalArray[5].X = pCanalArray[3].X;
                                pCanalArray[5].Y = pCanalArray[3].Y;

                                pCanalArray[6].X = pCanalArray[3].X;
                                pCanalArray[6].Y = pCanalArray[3].Y;

                                pCanalArray[7].X = pCanalArray[3].X;
                                pCanalArray[7].Y = pCanalArray[3].Y;

                                pCanalArray[8].X = pCanalArray[3].X;
                                pCanalArray[8].Y = pCanalArray[3].Y;

                                pCanalArray[9].X = pCanalArray[3].X;
                                pCanalArray[9].Y = pCanalArray[3].Y;

                                pCanalArray[10].X = pCanalArray[3].X;
                                pCanalArray[10].Y = pCanalArray[3].Y;

                                pCanalArray[11].X = pCanalArray[3].X;
                                pCanalArray[11].Y = pCanalArray[3].Y;

                                pCanalArray[12].X = pCanalArray[3].X;
                                pCanalArray[12].Y = pCanalArray[3].Y;

                                pCanalArray[13].X = pCanalArray[3].X;
                                pCanalArray[13].Y = pCanalArray[3].Y;

                                // Largest Y over all fourteen slots, starting from zero.
                                iLowestPointInBucketViewDrawing = 0;

                                for (int i = 0; i < pCanalArray.Length; i++)
                                {
                                    if (iLowestPointInBucketViewDrawing < pCanalArray[i].Y)
                                    {
                                        iLowestPointInBucketViewDrawing = pCanalArray[i].Y;
                                    }
                                }

                                DrawCanalArray();

                                // The ground goes bottom-left, the band's lower-left, then six
                                // copies of the lower-right corner, then bottom-right. The six
                                // copies fill the slots that hold canal breaks in the shaped
                                // cases.
                                CanalGroundUnderTargetLine[0].X = 0;
                                CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                CanalGroundUnderTargetLine[1] = pCanalArray[0];
                                CanalGroundUnderTargetLine[2] = pCanalArray[1];
                                CanalGroundUnderTargetLine[3] = pCanalArray[1];
                                CanalGroundUnderTargetLine[4] = pCanalArray[1];
                                CanalGroundUnderTargetLine[5] = pCanalArray[1];
                                CanalGroundUnderTargetLine[6] = pCanalArray[1];
                                CanalGroundUnderTargetLine[7] = pCanalArray[1];
                                CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;

                                SideviewGraphics.FillPolygon(
                                    solidBrushDrawImageClass.GroundBrush,
                                    CanalGroundUnderTargetLine);

                                SideviewGraphics.FillPolygon(
                                    solidBrushDrawImageClass.TargetBrush,
                                    pCanalArray);
                            }
                            else
                            {
                                // partOfCanalEnum picks one of five layouts, each with two compass
                                // mirrors. A value with no case leaves the arrays as they were and
                                // fills nothing.
                                switch (updateExcavator.partOfCanalEnum)
                                {
                                    #region FirstFlatSurface / UphillSurface  
                                    // On the first flat part the lower edge runs from the tip to
                                    // point 1 and then traces the whole step: over the first
                                    // slope, along the bottom, over the second slope back to point
                                    // 1's height, then flat to an edge.
                                    case ZalriVia.DrawingClasses.PartOfCanal.FirstFlatSurface:

                                        iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                                        if (updateExcavator.AS.fCompassAngle <= Math.PI / 2 || updateExcavator.AS.fCompassAngle >= 3 * Math.PI / 2)
                                        {
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                            pCanalArray[1].X = (int)Math.Round(pBucketTipPoint.X + fDistToCanalStartPoint * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;

                                            // Each slope spans the floor distance in X and floor
                                            // distance times steepness in Y, and the bottom spans
                                            // fCanalBottomLength. Example: point 1 (400, 404),
                                            // floor distance 1, steepness 2, bottom 2, 50 px per m
                                            // gives point 2 (350, 304), point 3 (250, 304) and
                                            // point 4 (200, 404), back at point 1's height.
                                            pCanalArray[2].X = pCanalArray[1].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fCanalSteepnes * fMeterEqualsPixels, 0);

                                            pCanalArray[3].X = pCanalArray[2].X - (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[3].Y = pCanalArray[2].Y;

                                            pCanalArray[4].X = pCanalArray[3].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[4].Y = pCanalArray[1].Y;

                                            // Point 5 carries the lower edge to the left edge and
                                            // point 6 rises there by the band thickness. Points 7
                                            // to 11 return along the upper edge above points 4, 3,
                                            // 2, 1 and 0, each 2 * half tolerance - 2 pixels
                                            // higher.
                                            pCanalArray[5].X = 0;
                                            pCanalArray[5].Y = pCanalArray[4].Y;

                                            pCanalArray[6].X = pCanalArray[5].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[7].X = pCanalArray[4].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;

                                            pCanalArray[8].X = pCanalArray[3].X;
                                            pCanalArray[8].Y = pCanalArray[3].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[9].X = pCanalArray[2].X;
                                            pCanalArray[9].Y = pCanalArray[8].Y;

                                            pCanalArray[10].X = pCanalArray[1].X;
                                            pCanalArray[10].Y = pCanalArray[1].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[11].X = pCanalArray[0].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;

                                            // Points 12 and 13 close the band at the right edge,
                                            // first at the upper height and then at the lower
                                            // height.
                                            pCanalArray[12].X = ScreenBitmap.Width;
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

                                            DrawCanalArray();

                                            // The ground follows the lower edge from the left edge
                                            // through points 5, 4, 3, 2, 1, 0 and 13, then goes to
                                            // the bottom-right corner.
                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                            CanalGroundUnderTargetLine[1] = pCanalArray[5];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }
                                        else
                                        {
                                            // This is the mirrored layout. Points 0 to 4 and 6 to
                                            // 11 use the same formulas; only the edge points swap,
                                            // with point 5 at the right edge and points 12 and 13
                                            // at the left edge.
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                            pCanalArray[1].X = (int)Math.Round(pBucketTipPoint.X + fDistToCanalStartPoint * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;

                                            pCanalArray[2].X = pCanalArray[1].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fCanalSteepnes * fMeterEqualsPixels, 0);

                                            pCanalArray[3].X = pCanalArray[2].X - (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[3].Y = pCanalArray[2].Y;

                                            pCanalArray[4].X = pCanalArray[3].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[4].Y = pCanalArray[1].Y;

                                            pCanalArray[5].X = ScreenBitmap.Width;
                                            pCanalArray[5].Y = pCanalArray[4].Y;

                                            pCanalArray[6].X = pCanalArray[5].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[7].X = pCanalArray[4].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;

                                            pCanalArray[8].X = pCanalArray[3].X;
                                            pCanalArray[8].Y = pCanalArray[3].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[9].X = pCanalArray[2].X;
                                            pCanalArray[9].Y = pCanalArray[8].Y;

                                            pCanalArray[10].X = pCanalArray[1].X;
                                            pCanalArray[10].Y = pCanalArray[1].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[11].X = pCanalArray[0].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;

                                            pCanalArray[12].X = 0;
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

                                            DrawCanalArray();

                                            // The ground runs from the left through points 13, 0,
                                            // 1, 2, 3, 4 and 5. Points 6 to 12 lie on the upper
                                            // edge and are not part of it.
                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                            CanalGroundUnderTargetLine[1] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[5];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }

                                        break;
                                    #endregion

                                    #region FirstSteepSurface / DownhillSurface
                                    // On the first steep part the lower edge slopes from the tip
                                    // to point 1 and then runs flat to one edge. Behind the tip,
                                    // both edges trace the slope, the bottom and the second slope
                                    // before reaching the other edge.
                                    case ZalriVia.DrawingClasses.PartOfCanal.FirstSteepSurface:

                                        iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                                        if (updateExcavator.AS.fCompassAngle <= Math.PI / 2 || updateExcavator.AS.fCompassAngle >= 3 * Math.PI / 2)
                                        {
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                            // Point 1 is the tip plus fDistToCanalStartPoint in X,
                                            // shifted in Y by steepness times that distance. Point
                                            // 2 keeps that height out to the right edge.
                                            pCanalArray[1].X = (int)Math.Round(pBucketTipPoint.X + fDistToCanalStartPoint * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y + (int)Math.Round(fCanalSteepnes * fDistToCanalStartPoint * fMeterEqualsPixels);


                                            pCanalArray[2].X = ScreenBitmap.Width;
                                            pCanalArray[2].Y = pCanalArray[1].Y;


                                            pCanalArray[3].X = ScreenBitmap.Width;
                                            pCanalArray[3].Y = pCanalArray[2].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[4].X = pCanalArray[1].X;
                                            pCanalArray[4].Y = pCanalArray[3].Y;


                                            pCanalArray[5].X = pCanalArray[0].X;
                                            pCanalArray[5].Y = pCanalArray[0].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            // From point 4 the upper edge steps back by the floor
                                            // distance (point 6), along the bottom (point 7), and
                                            // back by the same X step at point 4's height (point
                                            // 8). Example: point 4 X 500, floor distance 1, bottom
                                            // 2, 50 px per m gives point 6 X 450, point 7 X 350,
                                            // point 8 X 350 + (450 - 500) = 300.
                                            pCanalArray[6].X = pCanalArray[4].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[6].Y = pCanalArray[4].Y - (int)Math.Round(fMeterEqualsPixels * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);


                                            pCanalArray[7].X = pCanalArray[6].X - (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[7].Y = pCanalArray[6].Y;

                                            pCanalArray[8].X = pCanalArray[7].X + (pCanalArray[6].X - pCanalArray[4].X);
                                            pCanalArray[8].Y = pCanalArray[4].Y;

                                            // Point 9 is the left end of the upper edge, and point
                                            // 10 drops to point 1's height at that edge. Points 11
                                            // to 13 follow the lower edge back under points 8, 7
                                            // and 6 before the polygon closes at point 0.
                                            pCanalArray[9].X = 0;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[9].X;
                                            pCanalArray[10].Y = pCanalArray[1].Y;

                                            pCanalArray[11].X = pCanalArray[8].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = pCanalArray[7].X;
                                            pCanalArray[12].Y = pCanalArray[7].Y + (2 * iHalfOfDiggingTolerance) - 2;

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

                                            DrawCanalArray();

                                            // The ground runs from the left edge through points
                                            // 10, 11, 12, 13, 0, 1 and 2, then to the bottom-right
                                            // corner.
                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;
                                            CanalGroundUnderTargetLine[1] = pCanalArray[10];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[11];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }
                                        else
                                        {
                                            // This is the mirrored layout. Points 0, 1, 4 to 8 and
                                            // 11 to 13 use the same formulas, while points 2 and 3
                                            // go to the left edge and points 9 and 10 to the right
                                            // edge.
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;

                                            pCanalArray[1].X = (int)Math.Round(pBucketTipPoint.X + fDistToCanalStartPoint * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y + (int)Math.Round(fCanalSteepnes * fDistToCanalStartPoint * fMeterEqualsPixels);

                                            pCanalArray[2].X = 0;
                                            pCanalArray[2].Y = pCanalArray[1].Y;


                                            pCanalArray[3].X = pCanalArray[2].X;
                                            pCanalArray[3].Y = pCanalArray[2].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[4].X = pCanalArray[1].X;
                                            pCanalArray[4].Y = pCanalArray[3].Y;


                                            pCanalArray[5].X = pCanalArray[0].X;
                                            pCanalArray[5].Y = pCanalArray[0].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[6].X = pCanalArray[4].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[6].Y = pCanalArray[4].Y - (int)Math.Round(fMeterEqualsPixels * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);


                                            pCanalArray[7].X = pCanalArray[6].X - (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[7].Y = pCanalArray[6].Y;

                                            pCanalArray[8].X = pCanalArray[7].X + (pCanalArray[6].X - pCanalArray[4].X);
                                            pCanalArray[8].Y = pCanalArray[4].Y;

                                            pCanalArray[9].X = ScreenBitmap.Width;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[9].X;
                                            pCanalArray[10].Y = pCanalArray[1].Y;
                                            pCanalArray[11].X = pCanalArray[8].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = pCanalArray[7].X;
                                            pCanalArray[12].Y = pCanalArray[7].Y + (2 * iHalfOfDiggingTolerance) - 2;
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

                                            DrawCanalArray();

                                            // The ground runs from the left through points 2, 1,
                                            // 0, 13, 12, 11 and 10, then to the bottom-right
                                            // corner.
                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;

                                            CanalGroundUnderTargetLine[1] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[11];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[10];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }

                                        break;
                                    #endregion

                                    #region BottomSurface
                                    // On the bottom part, the bottom runs from point 1,
                                    // fDistanceFromBucketTipCanalEnd past the tip, back by
                                    // fCanalBottomLength to the X of points 8 and 13, with a slope
                                    // at each end.
                                    case ZalriVia.DrawingClasses.PartOfCanal.BottomSurface:

                                        iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                                        if (updateExcavator.AS.fCompassAngle <= Math.PI / 2 || updateExcavator.AS.fCompassAngle >= 3 * Math.PI / 2)
                                        {
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;


                                            // Example: tip X 300, distance to canal end 1, bottom
                                            // 3, floor distance 1, 50 px per m gives point 1 X
                                            // 350, point 8 X 350 - 150 = 200 and point 9 X 150.
                                            // The bottom then spans 150 px, with the tip 100 px
                                            // from its left end.
                                            pCanalArray[1].X = pCanalArray[0].X + (int)Math.Round(fDistanceFromBucketTipCanalEnd * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;


                                            // Point 2 ends the slope past point 1: one floor
                                            // distance further in X and floor distance times
                                            // steepness in Y. Point 3 keeps that height out to the
                                            // right edge.
                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fCanalSteepnes * fMeterEqualsPixels, 0);



                                            pCanalArray[3].X = ScreenBitmap.Width;
                                            pCanalArray[3].Y = pCanalArray[2].Y;


                                            pCanalArray[4].X = pCanalArray[3].X;
                                            pCanalArray[4].Y = pCanalArray[3].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pCanalArray[5].X = pCanalArray[2].X;
                                            pCanalArray[5].Y = pCanalArray[4].Y;



                                            // Points 6 and 7 lie on the upper edge above points 1
                                            // and 0, one band thickness higher. Point 8 continues
                                            // that edge the bottom length behind point 6.
                                            pCanalArray[6].X = pCanalArray[1].X;
                                            pCanalArray[6].Y = pCanalArray[0].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pCanalArray[7].X = pCanalArray[0].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;


                                            pCanalArray[8].X = pCanalArray[6].X - (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[8].Y = pCanalArray[6].Y;



                                            // Point 9 takes point 5's upper height, so both slopes
                                            // end at the same height. Points 10 to 12 carry the
                                            // band to the left edge and back along the lower edge
                                            // at point 2's height. Point 13 returns to the
                                            // bottom's lower edge under point 8.
                                            pCanalArray[9].X = pCanalArray[8].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[9].Y = pCanalArray[5].Y;



                                            pCanalArray[10].X = 0;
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

                                            DrawCanalArray();

                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;

                                            // The ground runs from the left through points 11, 12,
                                            // 13, 0, 1, 2 and 3.
                                            CanalGroundUnderTargetLine[1] = pCanalArray[11];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }
                                        else
                                        {
                                            // This is the mirrored layout: points 3 and 4 go to
                                            // the left edge and points 10 and 11 to the right
                                            // edge. All other points use the same formulas.
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;


                                            pCanalArray[1].X = pCanalArray[0].X + (int)Math.Round(fDistanceFromBucketTipCanalEnd * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;


                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fCanalSteepnes * fMeterEqualsPixels, 0);

                                            pCanalArray[3].X = 0;
                                            pCanalArray[3].Y = pCanalArray[2].Y;


                                            pCanalArray[4].X = pCanalArray[3].X;
                                            pCanalArray[4].Y = pCanalArray[3].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pCanalArray[5].X = pCanalArray[2].X;
                                            pCanalArray[5].Y = pCanalArray[4].Y;



                                            pCanalArray[6].X = pCanalArray[1].X;
                                            pCanalArray[6].Y = pCanalArray[0].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pCanalArray[7].X = pCanalArray[0].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;


                                            pCanalArray[8].X = pCanalArray[6].X - (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[8].Y = pCanalArray[6].Y;



                                            pCanalArray[9].X = pCanalArray[8].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[9].Y = pCanalArray[5].Y;

                                            pCanalArray[10].X = ScreenBitmap.Width;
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

                                            DrawCanalArray();

                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;



                                            // The ground runs from the left through points 3, 2,
                                            // 1, 0, 13, 12 and 11.
                                            CanalGroundUnderTargetLine[1] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[11];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;
                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }

                                        break;
                                    #endregion

                                    #region SecondSteepSurface / UphillSurface
                                    // On the second steep part the tip is on the slope after the
                                    // bottom. Point 1 is the near end of the bottom,
                                    // fDistanceFromBucketTipCanalEnd minus fCanalBottomLength from
                                    // the tip, and the lower edge changes height by steepness
                                    // times that distance between the tip and point 1.
                                    case ZalriVia.DrawingClasses.PartOfCanal.SecondSteepSurface:

                                        iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                                        if (updateExcavator.AS.fCompassAngle <= Math.PI / 2 || updateExcavator.AS.fCompassAngle >= 3 * Math.PI / 2)
                                        {
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;


                                            // Example: tip (300, 404), distance to end 3, bottom
                                            // 2, steepness 0.5, 50 px per m gives point 1 (350,
                                            // 379). Point 2 is the bottom length further at (450,
                                            // 379), and point 3 is a floor distance of 1 beyond
                                            // that, at (500, 379 + 25 = 404).
                                            pCanalArray[1].X = (int)Math.Round(pBucketTipPoint.X + (fDistanceFromBucketTipCanalEnd - fCanalBottomLength) * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y - (int)Math.Round(fCanalSteepnes * (fDistanceFromBucketTipCanalEnd - fCanalBottomLength) * fMeterEqualsPixels);


                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y;

                                            pCanalArray[3].X = pCanalArray[2].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[3].Y = pCanalArray[1].Y + (int)Math.Round(fMeterEqualsPixels * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);


                                            // Points 4 and 5 carry the band to the right edge.
                                            // Points 6 to 9 return along the upper edge above
                                            // points 3, 2, 1 and the tip, each one band thickness
                                            // higher.
                                            pCanalArray[4].X = ScreenBitmap.Width;
                                            pCanalArray[4].Y = pCanalArray[3].Y;


                                            pCanalArray[5].X = pCanalArray[4].X;
                                            pCanalArray[5].Y = pCanalArray[4].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[6].X = pCanalArray[3].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y;
                                            pCanalArray[7].X = pCanalArray[2].X;
                                            pCanalArray[7].Y = pCanalArray[2].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pCanalArray[8].X = pCanalArray[1].X;
                                            pCanalArray[8].Y = pCanalArray[7].Y;
                                            pCanalArray[9].X = pCanalArray[0].X;
                                            pCanalArray[9].Y = pCanalArray[0].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            // Point 10 is the floor distance behind point 8, at
                                            // point 6's upper height. Points 11 to 13 then run to
                                            // the left edge and back along the lower edge, one
                                            // band thickness down.
                                            pCanalArray[10].X = pCanalArray[8].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[10].Y = pCanalArray[6].Y;

                                            pCanalArray[11].X = 0;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = pCanalArray[11].X;
                                            pCanalArray[12].Y = pCanalArray[11].Y + (2 * iHalfOfDiggingTolerance) - 2;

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

                                            DrawCanalArray();

                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;

                                            // The ground runs from the left through points 12, 13,
                                            // 0, 1, 2, 3 and 4, then to the bottom-right corner.
                                            CanalGroundUnderTargetLine[1] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;



                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }
                                        else
                                        {
                                            // This is the mirrored layout: points 4 and 5 are at
                                            // the left edge and points 11 and 12 at the right
                                            // edge. The rest match the first layout.
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;


                                            pCanalArray[1].X = (int)Math.Round(pBucketTipPoint.X + (fDistanceFromBucketTipCanalEnd - fCanalBottomLength) * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y - (int)Math.Round(fCanalSteepnes * (fDistanceFromBucketTipCanalEnd - fCanalBottomLength) * fMeterEqualsPixels);


                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y;

                                            pCanalArray[3].X = pCanalArray[2].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[3].Y = pCanalArray[1].Y + (int)Math.Round(fMeterEqualsPixels * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);


                                            pCanalArray[4].X = 0;
                                            pCanalArray[4].Y = pCanalArray[3].Y;


                                            pCanalArray[5].X = pCanalArray[4].X;
                                            pCanalArray[5].Y = pCanalArray[4].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[6].X = pCanalArray[3].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y;
                                            pCanalArray[7].X = pCanalArray[2].X;
                                            pCanalArray[7].Y = pCanalArray[2].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pCanalArray[8].X = pCanalArray[1].X;
                                            pCanalArray[8].Y = pCanalArray[7].Y;
                                            pCanalArray[9].X = pCanalArray[0].X;
                                            pCanalArray[9].Y = pCanalArray[0].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pCanalArray[10].X = pCanalArray[8].X - (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[10].Y = pCanalArray[6].Y;

                                            pCanalArray[11].X = ScreenBitmap.Width;
                                            pCanalArray[11].Y = pCanalArray[10].Y;
                                            pCanalArray[12].X = pCanalArray[11].X;
                                            pCanalArray[12].Y = pCanalArray[11].Y + (2 * iHalfOfDiggingTolerance) - 2;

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

                                            DrawCanalArray();

                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;

                                            // The ground runs from the left through points 4, 3,
                                            // 2, 1, 0, 13 and 12.
                                            CanalGroundUnderTargetLine[1] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[12];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;



                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }

                                        break;
                                    #endregion

                                    #region SecondFlatSurface / DownhillSurface
                                    // On the second flat part the whole step lies on one side of
                                    // the tip. Point 1 starts the first slope at the canal-end
                                    // distance minus the bottom length and one floor distance, so
                                    // point 3, the far end of the bottom, lands near
                                    // fDistanceFromBucketTipCanalEnd from the tip.
                                    case ZalriVia.DrawingClasses.PartOfCanal.SecondFlatSurface:

                                        iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                                        if (updateExcavator.AS.fCompassAngle <= Math.PI / 2 || updateExcavator.AS.fCompassAngle >= 3 * Math.PI / 2)
                                        {
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;


                                            // Example: tip X 300, distance to end 4, bottom 2,
                                            // floor distance 1, 50 px per m gives point 1 X 350,
                                            // point 2 X 400, point 3 X 500 and point 4 X 550.
                                            pCanalArray[1].X = (int)Math.Round(pBucketTipPoint.X + (fDistanceFromBucketTipCanalEnd - fCanalBottomLength - fDistanceToCanalFloorFromCanalStart) * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;


                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y - (int)Math.Round(fMeterEqualsPixels * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);


                                            pCanalArray[3].X = pCanalArray[2].X + (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[3].Y = pCanalArray[2].Y;

                                            // Both slopes round the same product, so point 4 ends
                                            // at exactly point 1's height. With steepness 2 and
                                            // point 1 at Y 404, points 2 and 3 are at 304 and
                                            // point 4 is back at 404.
                                            pCanalArray[4].X = pCanalArray[3].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[4].Y = pCanalArray[3].Y + (int)Math.Round(fMeterEqualsPixels * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);


                                            // Points 5 and 6 take the band to the right edge.
                                            // Points 7 to 11 return along the upper edge above
                                            // points 4, 3, 2, 1 and the tip.
                                            pCanalArray[5].X = ScreenBitmap.Width;
                                            pCanalArray[5].Y = pCanalArray[4].Y;


                                            pCanalArray[6].X = pCanalArray[5].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[7].X = pCanalArray[4].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            pCanalArray[8].X = pCanalArray[3].X;
                                            pCanalArray[8].Y = pCanalArray[3].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pCanalArray[9].X = pCanalArray[2].X;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[1].X;
                                            pCanalArray[10].Y = pCanalArray[7].Y;


                                            pCanalArray[11].X = pCanalArray[0].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;

                                            // Points 12 and 13 close the band at the left edge,
                                            // first at the upper height and then at the lower
                                            // height.
                                            pCanalArray[12].X = 0;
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

                                            DrawCanalArray();

                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;

                                            // The ground runs from the left through points 13, 0,
                                            // 1, 2, 3, 4 and 5.
                                            CanalGroundUnderTargetLine[1] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[5];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }
                                        else
                                        {
                                            // This is the mirrored layout: points 5 and 6 are at
                                            // the left edge and points 12 and 13 at the right
                                            // edge. The step itself is computed the same way.
                                            pCanalArray[0].X = pBucketTipPoint.X;
                                            pCanalArray[0].Y = iLevelUnderBucketTipHeight + iHalfOfDiggingTolerance - 1;


                                            pCanalArray[1].X = (int)Math.Round(pBucketTipPoint.X + (fDistanceFromBucketTipCanalEnd - fCanalBottomLength - fDistanceToCanalFloorFromCanalStart) * fMeterEqualsPixels, 0);
                                            pCanalArray[1].Y = pCanalArray[0].Y;


                                            pCanalArray[2].X = pCanalArray[1].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[2].Y = pCanalArray[1].Y - (int)Math.Round(fMeterEqualsPixels * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);


                                            pCanalArray[3].X = pCanalArray[2].X + (int)Math.Round(fCanalBottomLength * fMeterEqualsPixels, 0);
                                            pCanalArray[3].Y = pCanalArray[2].Y;

                                            pCanalArray[4].X = pCanalArray[3].X + (int)Math.Round(fDistanceToCanalFloorFromCanalStart * fMeterEqualsPixels, 0);
                                            pCanalArray[4].Y = pCanalArray[3].Y + (int)Math.Round(fMeterEqualsPixels * fDistanceToCanalFloorFromCanalStart * fCanalSteepnes, 0);


                                            pCanalArray[5].X = 0;
                                            pCanalArray[5].Y = pCanalArray[4].Y;


                                            pCanalArray[6].X = pCanalArray[5].X;
                                            pCanalArray[6].Y = pCanalArray[5].Y - (2 * iHalfOfDiggingTolerance) + 2;

                                            pCanalArray[7].X = pCanalArray[4].X;
                                            pCanalArray[7].Y = pCanalArray[6].Y;
                                            pCanalArray[8].X = pCanalArray[3].X;
                                            pCanalArray[8].Y = pCanalArray[3].Y - (2 * iHalfOfDiggingTolerance) + 2;


                                            pCanalArray[9].X = pCanalArray[2].X;
                                            pCanalArray[9].Y = pCanalArray[8].Y;
                                            pCanalArray[10].X = pCanalArray[1].X;
                                            pCanalArray[10].Y = pCanalArray[7].Y;


                                            pCanalArray[11].X = pCanalArray[0].X;
                                            pCanalArray[11].Y = pCanalArray[10].Y;

                                            pCanalArray[12].X = ScreenBitmap.Width;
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

                                            DrawCanalArray();

                                            CanalGroundUnderTargetLine[0].X = 0;
                                            CanalGroundUnderTargetLine[0].Y = ScreenBitmap.Height;

                                            // The ground runs from the left through points 5, 4,
                                            // 3, 2, 1, 0 and 13.
                                            CanalGroundUnderTargetLine[1] = pCanalArray[5];
                                            CanalGroundUnderTargetLine[2] = pCanalArray[4];
                                            CanalGroundUnderTargetLine[3] = pCanalArray[3];
                                            CanalGroundUnderTargetLine[4] = pCanalArray[2];
                                            CanalGroundUnderTargetLine[5] = pCanalArray[1];
                                            CanalGroundUnderTargetLine[6] = pCanalArray[0];
                                            CanalGroundUnderTargetLine[7] = pCanalArray[13];
                                            CanalGroundUnderTargetLine[8].X = ScreenBitmap.Width;
                                            CanalGroundUnderTargetLine[8].Y = ScreenBitmap.Height;

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.GroundBrush,
                                                CanalGroundUnderTargetLine);

                                            SideviewGraphics.FillPolygon(
                                                solidBrushDrawImageClass.TargetBrush,
                                                pCanalArray);
                                        }
                                        break;
                                        #endregion
                                }
                            }

                            // The reference polyline follows ground points 1–7, shifted like the
                            // profile reference line.
                            if (iNumberOfTimesReferenceLevelShown < iNumberOfTimesToShowReferenceLevel)
                            {
                                // Each vertex is shifted the same way. Example: ground point Y
                                // 404, half tolerance 5 and iDiggingDepthToReferenceLevel 30 give
                                // 404 - 5 + 1 - 30 = 370. In the flat-band case, slots 2 to 7 hold
                                // the same point, so five of the six segments have zero length.
                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                    CanalGroundUnderTargetLine[1].X,
                                    CanalGroundUnderTargetLine[1].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                    CanalGroundUnderTargetLine[2].X,
                                    CanalGroundUnderTargetLine[2].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                   CanalGroundUnderTargetLine[2].X,
                                   CanalGroundUnderTargetLine[2].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                   CanalGroundUnderTargetLine[3].X,
                                  CanalGroundUnderTargetLine[3].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                   CanalGroundUnderTargetLine[3].X,
                                   CanalGroundUnderTargetLine[3].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                  CanalGroundUnderTargetLine[4].X,
                                  CanalGroundUnderTargetLine[4].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                   CanalGroundUnderTargetLine[4].X,
                                   CanalGroundUnderTargetLine[4].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                  CanalGroundUnderTargetLine[5].X,
                                  CanalGroundUnderTargetLine[5].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                   CanalGroundUnderTargetLine[5].X,
                                   CanalGroundUnderTargetLine[5].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                  CanalGroundUnderTargetLine[6].X,
                                  CanalGroundUnderTargetLine[6].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen,
                                   CanalGroundUnderTargetLine[6].X,
                                   CanalGroundUnderTargetLine[6].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel,
                                  CanalGroundUnderTargetLine[7].X,
                                  CanalGroundUnderTargetLine[7].Y - iHalfOfDiggingTolerance + 1 - iDiggingDepthToReferenceLevel);

                                // One increment per call, on the same counter the other 2D digging
                                // cases use.
                                iNumberOfTimesReferenceLevelShown++;
                            }

                            // The readout follows the part value, not the flat-band test above.
                            // The flat parts and the bottom pass zero, and the two slopes pass the
                            // steepness with opposite signs. A part value with none of these cases
                            // shows no readout.
                            switch (updateExcavator.partOfCanalEnum)
                            {
                                case ZalriVia.DrawingClasses.PartOfCanal.FirstFlatSurface:
                                case ZalriVia.DrawingClasses.PartOfCanal.SecondFlatSurface:
                                case ZalriVia.DrawingClasses.PartOfCanal.BottomSurface:
                                    DrawPercentGround(0); //Because DrawPointTargetLine-method then can draw with a zero-degree tilt.
                                    break;
                                case ZalriVia.DrawingClasses.PartOfCanal.FirstSteepSurface:
                                    DrawPercentGround(fCanalSteepnes);
                                    break;
                                case ZalriVia.DrawingClasses.PartOfCanal.SecondSteepSurface:
                                    // The second slope is built with the opposite Y sign to the
                                    // first: its point 1 subtracts steepness times distance, where
                                    // the first slope adds it. The readout is negated to match.
                                    DrawPercentGround(-fCanalSteepnes);
                                    break;
                            }
                            break;
                        #endregion

                        #region TrenchWithOffset
                        // Trench with offset gets its points from trenchWithOffsetInfo, which
                        // receives the pixel scale, the bucket height above the digging level and
                        // the compass angle. Apart from the readout, drawing is left to
                        // DrawLevelWhenGPSArrayReceived.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:

                            pPointArrayToDrawLevels = updateExcavator.trenchWithOffsetInfo.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightComparedToDiggingHeight, updateExcavator.AS.fCompassAngle);

                            // An empty array means no level is drawn this call, but the readout
                            // below still runs.
                            if (pPointArrayToDrawLevels.Length != 0)
                            {
                                DrawLevelWhenGPSArrayReceived();
                            }

                            // The readout uses the gain stored in trenchWithOffsetInfo rather than
                            // the fGradeTotalGain field.
                            DrawPercentGround(updateExcavator.trenchWithOffsetInfo.fGradeTotalGain);
                            break;

                        #endregion
                    }
                    #endregion

                    break;
                #endregion

                #region Belrobex
                // Belrobex mode hands all drawing to DrawBelrobexGrade and skips the slope readout
                // in this method.
                case GNSSMode.Belrobex:
                    DrawBelrobexGrade();
                    break;
                #endregion

                #region Draw for all GNSS modes
                //Draw for all GNSS modes
                case GNSSMode.Excavator3D:
                // The 3D GNSS machine modes and their demo variants share one path driven by
                // gpsGetInfo.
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

                    // For modes that IsDredger accepts, a blue area is filled from the belt
                    // rotation point's Y down to the bottom of SideWiewBitmap. It is drawn before
                    // the levels, so the levels are painted over it.
                    if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                    {
                        //SIDE
                        SideviewGraphics.FillRectangle(solidBrushDrawImageClass.BlueBrush, new Rectangle(0, updateExcavator.BeltRotationPoint.Y,
                            SideWiewBitmap.Width, SideWiewBitmap.Height - updateExcavator.BeltRotationPoint.Y));
                    }

                    // The level points come from gpsGetInfo, with the same three inputs the
                    // trench-with-offset provider takes.
                    pPointArrayToDrawLevels = gpsGetInfo.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightComparedToDiggingHeight, updateExcavator.AS.fCompassAngle);

                    // Reference-project points are fetched only when useReferenceProject is set.
                    // That array uses fHeightReferenceProject in place of the bucket height above
                    // the digging level.
                    if (gpsGetInfo.useReferenceProject)
                    {
                        pToDrawTargetLineReferenceProject = gpsGetInfo.GetPointArrayToDrawLevelReferenceProject(fMeterEqualsPixels, updateExcavator.fHeightReferenceProject, updateExcavator.AS.fCompassAngle);
                    }

                    // The side line info is fetched only for the 3D excavator and its demo, in
                    // Land XML string-line mode, with bShowLIneInfo2D set. Otherwise
                    // getToDrawLineSide keeps the value it already held.
                    if ((mainMenuForm.SelectedMode == GNSSMode.DemoExcavator3D ||
                        mainMenuForm.SelectedMode == GNSSMode.Excavator3D) &&
                        gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines &&
                        gpsScreenStruct.bShowLIneInfo2D)
                    {
                        getToDrawLineSide = gpsGetInfo.GetToDrawLineSide();
                    }

                    // Each point array is drawn only when it is non-empty. An empty main array
                    // still lets the reference project and the readout draw.
                    if (pPointArrayToDrawLevels.Length != 0)
                    {

                        DrawLevelWhenGPSArrayReceived();
                    }

                    if (gpsGetInfo.useReferenceProject)
                    {
                        if (pToDrawTargetLineReferenceProject.Length != 0)
                        {
                            DrawLevelWhenGPSArrayReceivedReferenceProject();
                        }
                    }

                    // The GNSS readout uses the grade GradeBoomBoltBucketTip reported by
                    // gpsGetInfo.
                    DrawPercentGround(gpsGetInfo.GradeBoomBoltBucketTip);
                    break;
                    #endregion
            }

            #region DrawTargetLineToDiggingHeight
            // The arrow is added only when the flag is set and the bucket is above the digging
            // level. A height of zero or below, or a cleared flag, adds nothing. In this method
            // pBucketTipPoint is assigned only by the plane, grade, trench, profile and canal
            // cases, so in other modes the arrow sits at the value the field already held.
            if (bDrawLineToDiggingHeight && fBucketHeightComparedToDiggingHeight > 0) //Show little graphical symbol for distance to digging depth.
            {
                // The upper arrowhead has its apex at the tip and its base 5 px lower, so it
                // points up at the tip. Example: tip (300, 200) gives (300, 200), (295, 205) and
                // (305, 205).
                pUpperArrowPointsBucketView[0].X = pBucketTipPoint.X;
                pUpperArrowPointsBucketView[0].Y = pBucketTipPoint.Y;

                pUpperArrowPointsBucketView[1].X = pBucketTipPoint.X - 5;
                pUpperArrowPointsBucketView[1].Y = pBucketTipPoint.Y + 5;

                pUpperArrowPointsBucketView[2].X = pBucketTipPoint.X + 5;
                pUpperArrowPointsBucketView[2].Y = pBucketTipPoint.Y + 5;

                // The lower arrowhead has its apex at the digging level under the tip and its base
                // 5 px above, so it points down at the level. Example: tip (300, 200), height 0.4,
                // 100 px per m gives apex (300, 240) and base (295, 235) and (305, 235).
                pLowerArrowPointsBucketView[0].X = pBucketTipPoint.X;
                pLowerArrowPointsBucketView[0].Y = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

                pLowerArrowPointsBucketView[1].X = pLowerArrowPointsBucketView[0].X - 5;
                pLowerArrowPointsBucketView[1].Y = pLowerArrowPointsBucketView[0].Y - 5;

                pLowerArrowPointsBucketView[2].X = pLowerArrowPointsBucketView[0].X + 5;
                pLowerArrowPointsBucketView[2].Y = pLowerArrowPointsBucketView[0].Y - 5;

                // In GPS modes the arrow is finished only when the project calculation result is
                // neither of the two outside-map values. Other modes always finish it once the
                // condition above holds.
                if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
                {
                    if (gpsGetInfo.ProjectCalculationResult != ProjectCalculationResultEnum.P5_BT_OutsideMap && gpsGetInfo.ProjectCalculationResult != ProjectCalculationResultEnum.Both_P4_BP_and_P5_BT_OutsideMap)
                    {
                        FinishArrow();
                    }
                }
                else
                {
                    FinishArrow();
                }
            }
            #endregion
        }
    }
}
