/*
 * Draws extra markers on the bucket view and builds the reference set-up screens (bucket
 * reference, laser reference, first and second change point, bucket-defined) through
 * DrawImageGraphics, returning ScreenBitmap. Pictures are chosen by topLevelDiggingModeEnum and,
 * for several modes, by updateExcavator.bReferenceOnThisSide. The laser reference window runs once
 * per call. It works out the machine orientation from the arm angle, reads and filters the laser
 * value, and latches a hit. It then draws a picture that alternates between two frames on
 * successive calls, using the bFirstImageLaserDrawing toggle shared by the spot-on, high and low
 * helpers. Dispose releases the pens, brushes, bitmaps, graphics objects and helper objects held
 * by the class.
 */
using System;
using System.Drawing;
using ZalriVia.DrawingClasses.GPS_Classes;
using TorlaLin.Mathematics;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        #region Private Methods
        /// <summary>
        /// Draws a vertical marker and a name for each string line flagged inside the screen, from
        /// the line's point to the bucket tip's row. It only does this in GPS mode, with the
        /// LandXML string-line digging mode and 2D line info switched on.
        /// </summary>
        private void DrawLineInfoBucketView()
        {
            // All three conditions must hold; if any fails, nothing is drawn and the stored points
            // are left unshifted.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) && gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines && gpsScreenStruct.bShowLIneInfo2D)
            {
                for (int i = 0; i < ToDrawLineBucket.Length; i++)
                {
                    if (ToDrawLineBucket[i].bInsideScreen)
                    {
                        // The element is overwritten in place with itself plus the bucket tip
                        // point, turning a tip-relative offset into a bucket-view pixel position.
                        // For example, offset (-20, -15) with tip (200, 150) becomes (180, 135).
                        // Running this twice on the same array contents would shift the points
                        // twice.
                        ToDrawLineBucket[i].pPoint = MathLibrary.Add(ToDrawLineBucket[i].pPoint, pBucketTipPointBucketView);
                        // Points that fail the on-screen test against the bucket view rectangle
                        // stay shifted but are not drawn.
                        if (UsefulBoolMethods.XOnScreen(ToDrawLineBucket[i].pPoint, pBucketViewBitmapRectangle))
                        {
                            // The current line gets the below-target pen, and every other line
                            // gets the second pen, so the two kinds are drawn in different
                            // colours.
                            if (ToDrawLineBucket[i].bCurrentLine)
                            {
                                // Both ends share the point's X, so the line is vertical and runs
                                // from the point's Y to the tip's Y.
                                BucketViewGraphics.DrawLine(pensDrawImageClass.BelowTargetBucketBrushColorThicknessOne, ToDrawLineBucket[i].pPoint.X, ToDrawLineBucket[i].pPoint.Y, ToDrawLineBucket[i].pPoint.X, pBucketTipPointBucketView.Y);
                            }
                            else
                            {
                                BucketViewGraphics.DrawLine(pensDrawImageClass.Two43241143ThicknessOne, ToDrawLineBucket[i].pPoint.X, ToDrawLineBucket[i].pPoint.Y, ToDrawLineBucket[i].pPoint.X, pBucketTipPointBucketView.Y);
                            }

                            // The label is placed 3 pixels right of the marker and 3 pixels below
                            // the tip's row, not beside the line's own point.
                            BucketViewGraphics.DrawString((ToDrawLineBucket[i].sName), font_s12_SA, solidBrushDrawImageClass.Two43241143Brush, ToDrawLineBucket[i].pPoint.X + 3, pBucketTipPointBucketView.Y + 3);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a vertical double-headed arrow starting at the given point and running down by the
        /// height converted to pixels. It draws only when bDrawLineToDiggingHeightBucketView is set
        /// and the height is positive, so zero or negative heights draw nothing.
        /// </summary>
        private void FinishArrowBucketView(float fHeightToUSe, Point pBucketStartPointToUse)
        {
            if (bDrawLineToDiggingHeightBucketView && (fHeightToUSe > 0))
            {
                // Upper head: its tip is the start point and its base corners sit 5 px to each
                // side and 5 px lower, so it points up.
                pUpperArrowPointsBucketView[0].X = pBucketStartPointToUse.X;
                pUpperArrowPointsBucketView[0].Y = pBucketStartPointToUse.Y;
                pUpperArrowPointsBucketView[1].X = pBucketStartPointToUse.X - 5;
                pUpperArrowPointsBucketView[1].Y = pBucketStartPointToUse.Y + 5;
                pUpperArrowPointsBucketView[2].X = pBucketStartPointToUse.X + 5;
                pUpperArrowPointsBucketView[2].Y = pBucketStartPointToUse.Y + 5;

                pLowerArrowPointsBucketView[0].X = pBucketStartPointToUse.X;
                // The lower tip is the height times MeterEqualsPixelsBucketView, rounded to whole
                // pixels and added to the start Y. For example, 0.5 at a factor of 40 gives start
                // Y + 20.
                pLowerArrowPointsBucketView[0].Y = pBucketStartPointToUse.Y + (int)(Math.Round(fHeightToUSe * updateExcavator.MeterEqualsPixelsBucketView, 0));
                // The lower head's base is 5 px above its tip, so it points down and the two heads
                // face away from each other.
                pLowerArrowPointsBucketView[1].X = pLowerArrowPointsBucketView[0].X - 5;
                pLowerArrowPointsBucketView[1].Y = pLowerArrowPointsBucketView[0].Y - 5;
                pLowerArrowPointsBucketView[2].X = pLowerArrowPointsBucketView[0].X + 5;
                pLowerArrowPointsBucketView[2].Y = pLowerArrowPointsBucketView[0].Y - 5;


                // The arrow is drawn only when the tips are more than 8 px apart, since each head
                // is 5 px tall. For example, 0.2 at a factor of 40 gives exactly 8 px and is
                // skipped.
                if (Math.Abs(pUpperArrowPointsBucketView[0].Y - pLowerArrowPointsBucketView[0].Y) > 8)
                {
                    BucketViewGraphics.DrawLine(pensDrawImageClass.diggingHeightArrowPen, pUpperArrowPointsBucketView[0].X, pUpperArrowPointsBucketView[0].Y, pLowerArrowPointsBucketView[0].X, pLowerArrowPointsBucketView[0].Y);
                    BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pUpperArrowPointsBucketView);
                    BucketViewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pLowerArrowPointsBucketView);
                }

            }
        }

        /// <summary>
        /// Draws one bucket part. In dredger mode it fills an ellipse with the dredge colour inside
        /// the box from point 0 to point 2's X and point 1's Y, ignoring the passed brush.
        /// Otherwise it fills the polygon with BrushToUse and outlines it with InnerPen. The
        /// ellipse path needs at least three points; for example, (10,10), (x,50), (40,y) gives a
        /// box at 10,10 that is 30 wide and 40 high.
        /// </summary>
        private void DrawBucketViewPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
        {
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                BucketViewGraphics.FillEllipse(solidBrushDrawImageClass.RedDredgeColor,new Rectangle(PointsToDraw[0].X, PointsToDraw[0].Y, PointsToDraw[2].X - PointsToDraw[0].X, PointsToDraw[1].Y - PointsToDraw[0].Y));
            }
            else
            {
                BucketViewGraphics.FillPolygon(BrushToUse, PointsToDraw);
                BucketViewGraphics.DrawPolygon(InnerPen, PointsToDraw);
            }
        }


        /// <summary>
        /// Each member is disposed only when it is non-null, so members that were never created are
        /// skipped.
        /// </summary>
        public void Dispose()
        {
            // ArrowTriangles goes to the helper without a null check here.
            UseFulDisposeMethods.Dispose(ArrowTriangles);

            if (pensDrawImageClass != null)
            {
                pensDrawImageClass.Dispose();
            }
            if (solidBrushDrawImageClass != null)
            {
                solidBrushDrawImageClass.Dispose();
            }
            if (bitmapsGraphicsImageAttDrawImageClass != null)
            {
                bitmapsGraphicsImageAttDrawImageClass.Dispose();
            }
            if (compassAndCameraDirectionClass != null)
            {
                compassAndCameraDirectionClass.Dispose();
            }
            if (ReflaserBitmap != null)
            {
                ReflaserBitmap.Dispose();
            }
            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }
            if (SideWiewBitmap != null)
            {
                SideWiewBitmap.Dispose();
            }
            if (BucketViewBitmap != null)
            {
                BucketViewBitmap.Dispose();
            }
            if (HeightAlarmBitmap != null)
            {
                HeightAlarmBitmap.Dispose();
            }

            if (SideviewGraphics != null)
            {
                SideviewGraphics.Dispose();
            }
            if (TopViewGraphics != null)
            {
                TopViewGraphics.Dispose();
            }
            if (BucketViewGraphics != null)
            {
                BucketViewGraphics.Dispose();
            }
            if (WarningBitmapGraphcis != null)
            {
                WarningBitmapGraphcis.Dispose();
            }

            if (gpsGetInfo != null)
            {
                gpsGetInfo.Dispose();
            }
            if (gpsGetInfo != null)
            {
                gpsGetInfo.Dispose();
            }
            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }
            if (SideviewGraphics != null)
            {
                SideviewGraphics.Dispose();
            }
            if (TopViewGraphics != null)
            {
                TopViewGraphics.Dispose();
            }
            if (BucketViewGraphics != null)
            {
                BucketViewGraphics.Dispose();
            }
            if (WarningBitmapGraphcis != null)
            {
                WarningBitmapGraphcis.Dispose();
            }
            if (BucketViewBitmap != null)
            {
                BucketViewBitmap.Dispose();
            }
            if (SideWiewBitmap != null)
            {
                SideWiewBitmap.Dispose();
            }
            if (HeightAlarmBitmap != null)
            {
                HeightAlarmBitmap.Dispose();
            }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Read-only view of bReferencePointSet; this file never writes it.
        /// </summary>
        public bool ReferencePointSet
        {
            get
            {
                return bReferencePointSet;
            }
        }

        /// <summary>
        /// Read-only view of bDiggingSettingsSet.
        /// </summary>
        public bool DiggingSettingsSet
        {
            get
            {
                return bDiggingSettingsSet;
            }
        }

        /// <summary>
        /// Builds the bucket reference screen: background, mode picture, then instruction text. It
        /// returns the shared ScreenBitmap rather than a new bitmap.
        /// </summary>
        public Bitmap ReturnRefBucketWindow()
        {
            DrawImageGraphics.Clear(colBucketViewBackGroundColor);

            // The green high-contrast clear runs after the plain Clear, so in that colour mode it
            // decides the background.
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green)
            {
                mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
            }

            // Single grade, dual grade and bucket-defined share one picture, and both trench modes
            // share another. Profile, canal and wall choose a near-side or far-side picture from
            // bReferenceOnThisSide. Any other mode gets only the text.
            switch (topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    mainMenuForm.gmc.graphBitmapMet.DrawReferencePicture(ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_ContourHeight_BucketTipOnFlag_540x395(), DrawImageGraphics);
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    mainMenuForm.gmc.graphBitmapMet.DrawReferencePicture(ZalriVia.Presentation.Components.ImageFileRetriever.SingleGrade_ContourHeight_BucketTipOnFlag_540x395(), DrawImageGraphics);
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    mainMenuForm.gmc.graphBitmapMet.DrawReferencePicture(ZalriVia.Presentation.Components.ImageFileRetriever.Trench_ContourHeight_540x395_BucketTipOnFlag(),DrawImageGraphics);
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    if (updateExcavator.bReferenceOnThisSide)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawReferencePicture(ZalriVia.Presentation.Components.ImageFileRetriever.Profile_ContourHeight_BucketTipOnFlag_540x395(), DrawImageGraphics);
                    }
                    else
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawReferencePicture(ZalriVia.Presentation.Components.ImageFileRetriever.Profile_FarSide_ContourHeight_540x395_BucketTipOnFlag(), DrawImageGraphics);
                    }
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                    if (updateExcavator.bReferenceOnThisSide)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawReferencePicture(ZalriVia.Presentation.Components.ImageFileRetriever.Canal_ContourHeight_BucketTipOnFlag_540x395(), DrawImageGraphics);
                    }
                    else
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawReferencePicture(ZalriVia.Presentation.Components.ImageFileRetriever.Canal_FarSide_ContourHeight_540x395_BucketTipOnFlag(), DrawImageGraphics);
                    }
                    break;
                default:
                    break;

            }
            // The text is drawn after the picture so it stays on top.
            DrawImageGraphics.DrawString(sRefBucketString, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush, BucketCalTextRectangle);
            return ScreenBitmap;
        }

        /// <summary>
        /// Builds the laser reference screen. Each picture is scaled into the fixed rectangle 10,40
        /// sized 320x285, which is not passed through AdjustToScreenSize. Instruction text is added
        /// only for profile, canal and wall; the other modes show the picture alone.
        /// </summary>
        public Bitmap ReturnRefLaserWindow()
        {
            DrawImageGraphics.Clear(colBucketViewBackGroundColor);

            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green)
            {
                mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
            }
          
            // Unlike the bucket window, wall has its own picture here with no far-side choice, and
            // canal is handled separately from wall.
            switch (topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    // The source rectangle is built from the width and height returned by the
                    // retriever, so the picture's full extent is scaled into the destination.
                    DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_DepthBucketTip_Illustration_280x250(),new Rectangle(10, 40, 320, 285), new Rectangle(0, 0, ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250().Width, ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250().Height), GraphicsUnit.Pixel);
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250(), new Rectangle(10, 40, 320, 285), new Rectangle(0, 0, ZalriVia.Presentation.Components.ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250().Width, ZalriVia.Presentation.Components.ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250().Height), GraphicsUnit.Pixel);
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.Trench_DepthBucketTip_Illustration_280x250(), new Rectangle(10, 40, 320, 285), new Rectangle(0, 0, ZalriVia.Presentation.Components.ImageFileRetriever.Trench_DepthBucketTip_Illustration_280x250().Width,ZalriVia.Presentation.Components.ImageFileRetriever.Trench_DepthBucketTip_Illustration_280x250().Height),GraphicsUnit.Pixel);
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    if (updateExcavator.bReferenceOnThisSide)
                    {
                        DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.Profile_Ref_DistanceToEdge_540x395(), new Rectangle(10, 40, 320, 285), new Rectangle(0, 0, ZalriVia.Presentation.Components.ImageFileRetriever.Profile_Ref_DistanceToEdge_540x395().Width, ZalriVia.Presentation.Components.ImageFileRetriever.Profile_Ref_DistanceToEdge_540x395().Height), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.Profile_Ref_DistanceToEdge_FarSide_540x395(), new Rectangle(10, 40, 320, 285), new Rectangle(0, 0, ZalriVia.Presentation.Components.ImageFileRetriever.Profile_Ref_DistanceToEdge_540x395().Width, ZalriVia.Presentation.Components.ImageFileRetriever.Profile_Ref_DistanceToEdge_540x395().Height), GraphicsUnit.Pixel);
                    }
                    // The profile text is drawn after either side's picture, so it appears for
                    // both near and far side.
                    DrawImageGraphics.DrawString(sRefLaserString_SecondPartProfile, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush, BucketCalTextRectangle);
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                    if (updateExcavator.bReferenceOnThisSide)
                    {
                        DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.Canal_Ref_DistanceToEdge_540x395(), new Rectangle(10, 40, 320, 285), new Rectangle(0, 0, ZalriVia.Presentation.Components.ImageFileRetriever.Canal_Ref_DistanceToEdge_540x395().Width, ZalriVia.Presentation.Components.ImageFileRetriever.Canal_Ref_DistanceToEdge_540x395().Height), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.Canal_Ref_DistanceToEdge_FarSide_540x395(), new Rectangle(10, 40, 320, 285), new Rectangle(0, 0, ZalriVia.Presentation.Components.ImageFileRetriever.Canal_Ref_DistanceToEdge_540x395().Width,ZalriVia.Presentation.Components.ImageFileRetriever.Canal_Ref_DistanceToEdge_540x395().Height), GraphicsUnit.Pixel);
                    }
                    DrawImageGraphics.DrawString(sRefLaserString_SecondPartCanal, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush, BucketCalTextRectangle);
                    break;
                case Possible_Projects_OneDTwoD.WallDigging:
                    DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.Wall_DepthBucketTip_Illustration_280x250(), new Rectangle(10, 40, 320, 285), new Rectangle(0, 0, ZalriVia.Presentation.Components.ImageFileRetriever.Wall_DepthBucketTip_Illustration_280x250().Width, ZalriVia.Presentation.Components.ImageFileRetriever.Wall_DepthBucketTip_Illustration_280x250().Height), GraphicsUnit.Pixel);
                    DrawImageGraphics.DrawString(sRefLaserString_SecondPartWall, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush, BucketCalTextRectangle);
                    break;
                default:
                    break;

            }
            return ScreenBitmap;
        }

        /// <summary>
        /// Builds the first change point screen. The 640x360 picture is scaled with the Regular
        /// adjustment and drawn with the reference-picture image attributes; the text box starts at
        /// x 400 with width 230.
        /// </summary>
        public Bitmap ReturnFirstChangePointWindow()
        {
            DrawImageGraphics.Clear(colBucketViewBackGroundColor);
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green)
            {
                mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
            }
            DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.Move_Illustration_Position1_640x360(),
                SizeAndLocationClass.AdjustToScreenSize(new Rectangle(0, 0, 640, 360), SizeAndLocationClass.AdjustMentType.Regular),
                0, 0, ZalriVia.Presentation.Components.ImageFileRetriever.Move_Illustration_Position1_640x360().Width,
                ZalriVia.Presentation.Components.ImageFileRetriever.Move_Illustration_Position1_640x360().Height,
                GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);

            DrawImageGraphics.DrawString(sSetFirstChangePointString, font_s30_SA, solidBrushDrawImageClass.DiggingWarningsBrush,
                (SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight), SizeAndLocationClass.AdjustMentType.Regular)));
            return ScreenBitmap;
        }

        /// <summary>
        /// Builds the bucket-defined first-step screen. It uses the NotLocation adjustment for both
        /// picture and text, and the source rectangle is fixed at 547x400.
        /// </summary>
        public Bitmap ReturnBucketDefinedWindow()
        {
            DrawImageGraphics.Clear(colBucketViewBackGroundColor);
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green)
            {
                mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
            }
            DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.SingleGrade_BucketDefined_Point1_547x400(),
                SizeAndLocationClass.AdjustToScreenSize(new Rectangle(0, 0, 390, 285), SizeAndLocationClass.AdjustMentType.NotLocation),
                new Rectangle(0, 0, 547, 400), GraphicsUnit.Pixel);

            DrawImageGraphics.DrawString(sDefineWithBucketStringFirstStep, font_s30_SA, solidBrushDrawImageClass.DiggingWarningsBrush,
                (SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight),
                SizeAndLocationClass.AdjustMentType.NotLocation)));
            return ScreenBitmap;
        }

        /// <summary>
        /// Builds the second change point screen. The source rectangle is fixed at 640x360, and the
        /// text box starts at the left edge, 10,10, using the calibration label width instead of
        /// the first screen's position at x 400.
        /// </summary>
        public Bitmap ReturnSecondChangePointWindow()
        {
            DrawImageGraphics.Clear(colBucketViewBackGroundColor);
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green)
            {
                mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
            }
            DrawImageGraphics.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.Move_Illustration_Position2_640x360(),
                SizeAndLocationClass.AdjustToScreenSize(new Rectangle(0, 0, 640, 360), SizeAndLocationClass.AdjustMentType.Regular),
                0, 0, 640, 360,
                GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);

            DrawImageGraphics.DrawString(sSetSecondChangePointString, font_s30_SA, solidBrushDrawImageClass.DiggingWarningsBrush,
                (SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 10, mainMenuForm.graphicParameters.BucketCalibrationLabelWidth,
                mainMenuForm.graphicParameters.BucketCalibrationLabelHeight), SizeAndLocationClass.AdjustMentType.Regular)));
            return ScreenBitmap;
        }


        public HeightOfBucket ReturnHeightOfBucket
        {
            get
            {
                return heightOfBucketEnum;
            }
        }


        /// <summary>
        /// Prepares a new laser reference by turning the mode on and clearing the latched hit, so
        /// the reference picture shows until a hit is seen. It also restores normal orientation
        /// until DrawLaserReferenceWindow recomputes it. counterSinceLaserTurnedOn and fLaserHits
        /// are not touched here.
        /// </summary>
        public void SetFreshLaserValues()
        {

            bLaserReferenceMode = true;
            bLaserHit = false;
            bNormalLaserOrientation = true; //look at the bottom of the machine
        }
        #endregion
        /// <summary>
        /// One laser reference frame: work out orientation, read the laser, suppress start-up
        /// values, feed the semi-automatic history, latch a hit, draw the picture and text, then
        /// store the laser position.
        /// </summary>
        private void DrawLaserReferenceWindow()
        {
            // Arm angle plus offset is wrapped into 0 to 2π by a single step, so only sums within
            // one turn outside that range land inside it. For example, -0.5 becomes about 5.78,
            // and 7.0 becomes about 0.717.
            fLaserCheckValue = updateExcavator.AS.fArmAngle + updateExcavator.fArmOffset;
            if (fLaserCheckValue < 0)
            {
                fLaserCheckValue += (float)(2 * Math.PI);
            }
            else if (fLaserCheckValue > (float)(2 * Math.PI))
            {
                fLaserCheckValue -= (float)(2 * Math.PI);
            }

            // Angles below π count as normal orientation, and π or above as reversed. The reversed
            // case swaps which of the high and low pictures a value selects.
            if (fLaserCheckValue < Math.PI)
            {
                bNormalLaserOrientation = true;
            }
            else
            {
                bNormalLaserOrientation = false;
            }

            // With keyboard debug angles, the LaserBeam property is read instead of calling
            // GetLaserBeam.
            if (mainMenuForm.bDEBUG_UseKeyBoardForAngles)
            {
                fLaserValue = mainMenuForm.serialPortSupervisor.LaserBeam;
            }
            else
            {
                fLaserValue = mainMenuForm.serialPortSupervisor.GetLaserBeam();
            }
            // Counting from 0, calls 0 to 7 force the value to 0. From then on the counter is set
            // to 9 and incremented to 10 each call, so it stays bounded and suppression does not
            // return. For example, at counter 8 it becomes 9 then 10, and every later call repeats
            // 10 to 9 to 10.
            if (counterSinceLaserTurnedOn < 8)
            {
                fLaserValue = 0;
            }
            else
            {
                counterSinceLaserTurnedOn = 9;
            }
            counterSinceLaserTurnedOn++;
            // In semi-automatic mode every value is added to the history, including suppressed
            // zeros. Once the helper accepts the history, bSemiAutomaticLaserReferenced is set,
            // and nothing here clears it.
            if (laserReferenceType == LaserReferenceType.SemiAutomatic)
            {
                fLaserHits.Add(fLaserValue);
                if (UsefulBoolMethods.LaserHitStraightNumberToAverage(fLaserHits.AllValues))
                {
                    bSemiAutomaticLaserReferenced = true;
                }
            }

            // bLaserHit latches: after any accepted hit it stays true until SetFreshLaserValues
            // resets it. Later misses then show the no-hit picture instead of the reference
            // picture.
            bLaserHitThisTime = (UsefulBoolMethods.LaserHit(fLaserValue));
            if (bLaserHitThisTime)
            {
                bLaserHit = true;
            }

            if (bLaserHit)
            {
                // Exact float comparisons pick the picture: 1 and 256 select low or high, swapped
                // when orientation is reversed. 257 selects spot-on, and any other value selects
                // the no-hit picture.
                if (fLaserValue == 1f)
                {
                    if (bNormalLaserOrientation)
                    {
                        DrawLowLaserHit();
                    }
                    else
                    {
                        DrawHighLaserHit();
                    }
                }
                else if (fLaserValue == 256f)
                {
                    if (bNormalLaserOrientation)
                    {
                        DrawHighLaserHit();
                    }
                    else
                    {
                        DrawLowLaserHit();
                    }
                }
                else if (fLaserValue == 257f)
                {
                    DrawSpotOnLaser();
                }
                else mainMenuForm.gmc.graphBitmapMet.DrawLaserReferencePicture(bitmapLaser_NoHit, SideviewGraphics);

                // After a hit the text width comes from graphicParameters; before the first hit a
                // fixed 280 is used.
                SideviewGraphics.DrawString(sRefLaserString, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush, new RectangleF(10, 10, (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.BucketCalibrationLabelWidth, true)), SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));
            }
            else
            {

                // Until a hit is latched, the reference laser bitmap is shown.
                mainMenuForm.gmc.graphBitmapMet.DrawLaserReferencePicture(ReflaserBitmap, SideviewGraphics);
                SideviewGraphics.DrawString(sRefLaserString, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush, new RectangleF(10, 10, (SizeAndLocationClass.AdjustToScreenSize(280, true)), SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));
            }
            // The laser position is stored on every call, whether or not there was a hit.
            vPreviousLaserPoint = updateExcavator.vPosLaser;
        }


        /// <summary>
        /// Alternates between two spot-on pictures on successive calls. The toggle is shared with
        /// the high and low helpers, so a change of hit state continues the alternation instead of
        /// restarting at the first frame.
        /// </summary>
        private void DrawSpotOnLaser()
        {
            if (bFirstImageLaserDrawing)
            {
                bFirstImageLaserDrawing = false;
                mainMenuForm.gmc.graphBitmapMet.DrawLaserReferencePicture(bitmapLaser_SpotOn1, SideviewGraphics);
            }
            else
            {
                bFirstImageLaserDrawing = true;
                mainMenuForm.gmc.graphBitmapMet.DrawLaserReferencePicture(bitmapLaser_SpotOn2, SideviewGraphics);
            }
        }

        /// <summary>
        /// Same two-frame alternation as the spot-on picture, using the high-hit bitmaps.
        /// </summary>
        private void DrawHighLaserHit()
        {
            if (bFirstImageLaserDrawing)
            {
                bFirstImageLaserDrawing = false;
                mainMenuForm.gmc.graphBitmapMet.DrawLaserReferencePicture(bitmapLaser_HIGH1, SideviewGraphics);
            }
            else
            {
                bFirstImageLaserDrawing = true;
                mainMenuForm.gmc.graphBitmapMet.DrawLaserReferencePicture(bitmapLaser_HIGH2, SideviewGraphics);
            }
        }

        /// <summary>
        /// Same alternation with the low-hit bitmaps; here the picture is drawn before the toggle
        /// flips, which gives the same result.
        /// </summary>
        private void DrawLowLaserHit()
        {
            if (bFirstImageLaserDrawing)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawLaserReferencePicture(bitmapLaser_LOW1, SideviewGraphics);
                bFirstImageLaserDrawing = false;
            }
            else
            {
                bFirstImageLaserDrawing = true;
                mainMenuForm.gmc.graphBitmapMet.DrawLaserReferencePicture(bitmapLaser_LOW2, SideviewGraphics);
            }
        }

        /// <summary>
        /// Stores the current Y of the laser position as the reference height for profile, canal
        /// and wall. It is read once at the moment of the call, and later changes to vPosLaser do
        /// not update it.
        /// </summary>
        public void SetReferenceHeightForLaserProfileWallCanal()
        {
            fLaserHeightForProfileCanalAndWall = updateExcavator.vPosLaser.Y;
        }
    }
}
