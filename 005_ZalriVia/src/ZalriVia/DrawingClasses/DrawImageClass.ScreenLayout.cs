/*
 * Works out the fixed screen layout used by the drawing code. This covers the arrow outline and a
 * 4x4 grid of arrow positions, screen-adjusted positions for the measure-mode labels and test
 * rectangles, and the info boxes stacked down the left edge. It also sizes the target arrow panel
 * below those boxes with its meter-to-pixel scales, and places the top view and bucket view
 * bitmaps along the top right or the split-screen row. SetGraphicsObjects calls
 * SetPointsAndNumbers last, because that method reads the sizes of TopViewBitmap, BucketViewBitmap
 * and TargetBitmap and the display flags, tolerance and mode fields. Those must all hold their
 * values before it runs.
 */
namespace ZalriVia.DrawingClasses
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using TorlaLin.Enums;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using Microsoft.DirectX;

    public partial class DrawImageClass
{
    #region :::::::::::::::::::DrawImageClass_Methods:::::::::::::::::::::::

    private void SetPointsAndNumbers()
    {
        // These points outline an arrow pointing up, with its base at the origin and its tip at y
        // = -28. They get transformed into pToDrawZaltetro before drawing.
        pOriginalArrowZaltetro = new Point[7];
        pOriginalArrowZaltetro[0] = new Point(-2, 0);
        pOriginalArrowZaltetro[1] = new Point(-2, -20);
        pOriginalArrowZaltetro[2] = new Point(-10, -20);
        pOriginalArrowZaltetro[3] = new Point(0, -28);
        pOriginalArrowZaltetro[4] = new Point(10, -20);
        pOriginalArrowZaltetro[5] = new Point(2, -20);
        pOriginalArrowZaltetro[6] = new Point(2, 0);

        pToDrawZaltetro = new Point[pOriginalArrowZaltetro.Length];

        // Sixteen arrow anchors form a 4x4 grid with 40-pixel spacing, filled column by column:
        // index i sits at x = 40 + 40*(i/4), y = 40 + 40*(i%4), so index 6 is (80,120). Unlike the
        // positions below, these are not passed through AdjustToScreenSize.
        pWhereToDrawZaltetroArraws = new Point[16];

        pWhereToDrawZaltetroArraws[0] = new Point(40, 40);
        pWhereToDrawZaltetroArraws[1] = new Point(40, 80);
        pWhereToDrawZaltetroArraws[2] = new Point(40, 120);
        pWhereToDrawZaltetroArraws[3] = new Point(40, 160);

        pWhereToDrawZaltetroArraws[4] = new Point(80, 40);
        pWhereToDrawZaltetroArraws[5] = new Point(80, 80);
        pWhereToDrawZaltetroArraws[6] = new Point(80, 120);
        pWhereToDrawZaltetroArraws[7] = new Point(80, 160);

        pWhereToDrawZaltetroArraws[8] = new Point(120, 40);
        pWhereToDrawZaltetroArraws[9] = new Point(120, 80);
        pWhereToDrawZaltetroArraws[10] = new Point(120, 120);
        pWhereToDrawZaltetroArraws[11] = new Point(120, 160);

        pWhereToDrawZaltetroArraws[12] = new Point(160, 40);
        pWhereToDrawZaltetroArraws[13] = new Point(160, 80);
        pWhereToDrawZaltetroArraws[14] = new Point(160, 120);
        pWhereToDrawZaltetroArraws[15] = new Point(160, 160);

        // The label positions are 40 design pixels apart vertically, from y 30 to 190, and are
        // each adjusted to the screen before storing.
        pHeightPosMeasureMode = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 30), false);
        pLengthPosMeasureMode = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 70), false);
        pDistPosMeasureMode = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 110), false);
        pPercentPosMeasureMode = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 150), false);
        pAnglePosMeasureMode = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 190), false);

        // The four rectangles share x 330 and size 400x500 and step down by 40 in y. They are
        // adjusted with LocationAndWidth.
        RectangleHeightPosTestExcavatorMode = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(330f, 40f, 400f, 500f), SizeAndLocationClass.AdjustMentType.LocationAndWidth);
        RectangleLengthPosTestExcavatorMode = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(330f, 80f, 400f, 500f), SizeAndLocationClass.AdjustMentType.LocationAndWidth);
        RectanglePercentPosTestExcavatorMode = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(330f, 120f, 400f, 500f), SizeAndLocationClass.AdjustMentType.LocationAndWidth);
        RectangleAnglePosTestExcavatorMode = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(330f, 160f, 400f, 500f), SizeAndLocationClass.AdjustMentType.LocationAndWidth);

        // One seventh of the top view height, rounded up: a 100-pixel bitmap gives 100/7 = 14.29,
        // so 15.
        iLevelHeightGradeTopView = (int)Math.Ceiling((double)TopViewBitmap.Height / 7);

        vFirstMeasurePoint = new Vector3(0, 0, 0);
        vSecondMeasurePoint = new Vector3(0, 0, 0);

        // These arrays are only allocated here, with fixed lengths of 4, 4 and 7, and the code
        // that fills them must stay within those lengths.
        GroundUnderTargetLine = new Point[4];
        GroundUnderTargetLineBucketView = new Point[4];
        ProfileGroundUnderTargetLine = new Point[7];
        // DiggingHeightRectangle is computed even when digging height is hidden, because it is the
        // top slot that the first shown box takes.
        DiggingHeightRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(5, 5, 210, 80), SizeAndLocationClass.AdjustMentType.NotLocation);

        // Each shown box is placed directly below the previous one with
        // FindRectangleBelowSameSize, and a hidden box gives up its slot. pDiggingLengthRectangle
        // is always assigned. HeightFromReferenceRectangle keeps its old value when
        // bShowHeightFromReference is false.
        if (bShowDiggingHeight == true)
        {
            if (bShowHeightFromReference == true)
            {
                HeightFromReferenceRectangle = UsefulBitmapMethods.FindRectangleBelowSameSize(DiggingHeightRectangle);
                pDiggingLengthRectangle = UsefulBitmapMethods.FindRectangleBelowSameSize(HeightFromReferenceRectangle);
            }
            else
            {
                pDiggingLengthRectangle = UsefulBitmapMethods.FindRectangleBelowSameSize(DiggingHeightRectangle);
            }
        }
        else
        {
            if (bShowHeightFromReference == true)
            {
                HeightFromReferenceRectangle = DiggingHeightRectangle;
                pDiggingLengthRectangle = UsefulBitmapMethods.FindRectangleBelowSameSize(HeightFromReferenceRectangle);
            }
            else
            {
                pDiggingLengthRectangle = DiggingHeightRectangle;
            }
        }

        VariationCalibrationSize = SizeAndLocationClass.AdjustToScreenSize(new Size(350, 60), false);

        // YPlace is the slot just below the lowest shown box. The checks run from the bottom box
        // (length) upward, and the default is 5 when no box is shown.
        int YPlace = 0;
        if (bShowDiggingLength == true)
        {
            YPlace = UsefulBitmapMethods.FindRectangleBelowSameSize(pDiggingLengthRectangle).Y;
        }
        else if (bShowHeightFromReference == true)
        {
            YPlace = UsefulBitmapMethods.FindRectangleBelowSameSize(HeightFromReferenceRectangle).Y;
        }
        else if (bShowDiggingHeight == true)
        {
            YPlace = UsefulBitmapMethods.FindRectangleBelowSameSize(DiggingHeightRectangle).Y;
        }
        else
        {
            YPlace = 5;
        }
        this.TargetArrowRectangle.X = 5;
        this.TargetArrowRectangle.Y = YPlace;
        this.TargetArrowRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(140, false);
        // The panel runs from YPlace to the bottom of the screen resolution.
        TargetArrowRectangle.Height = mainMenuForm.ComputerScreenResolution.Height - YPlace;

        pVariationCalibrationLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(5, 305), false);
        // This is the panel's vertical middle in screen coordinates: Y 185 and Height 400 give 200
        // + 185 = 385.
        iTargetArrowHeightMiddle = (int)Math.Round((float)TargetArrowRectangle.Height / 2) + TargetArrowRectangle.Y;
        // This is the x at which TargetBitmap sits centered in the panel: X 5, Width 140 and a
        // 30-pixel bitmap give 70 + 5 - 15 = 60.
        iTargetWidth = (int)Math.Round((float)TargetArrowRectangle.Width / 2) + TargetArrowRectangle.X - (int)Math.Round((float)TargetBitmap.Width / 2);
        iTargetGoalDistanceFromSide = 25;
        iTargetTextDistanceFromSide = 15;

        // Pixels per meter are chosen so three tolerance spans fill the panel less 10 pixels.
        // Height 410 with tolerance 0.1 gives 400 / 0.3 ≈ 1333.3.
        fTargetArrowMEqualsPixels = (TargetArrowRectangle.Height - 10) / (3 * fDiggingTolerance);

        // The side scale covers three tolerances only above 0.2 and otherwise a fixed 0.5. A
        // tolerance of 0.3 gives 0.9, while 0.1 or exactly 0.2 gives 0.5.
        if (fDiggingTolerance > 0.2)
        {
            fLengthTopAreaTargetArrow = 3 * fDiggingTolerance;
        }
        else
        {
            fLengthTopAreaTargetArrow = 0.5f;
        }

        fMeterEqualsPixelsTargetArrowSides = (TargetArrowRectangle.Height - 10) / (3 * fLengthTopAreaTargetArrow);
        fHalfOfDiggingTolerance = fDiggingTolerance / 2;
        // The text is rounded to three decimals, so a tolerance of 0.05 gives "0.025". ToString
        // uses the current culture's decimal separator.
        sHalfOfDiggingTolerance = Math.Round(fHalfOfDiggingTolerance, 3).ToString();
        iTargetHeight = 0;

        // The source rectangle is the whole top view bitmap except in GPS modes other than
        // Land_XML_StringLines. In those modes only a top strip, 80 pixels adjusted to the screen,
        // is used.
        if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
        {
            if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
            {
                recSizeOfTopView = new Rectangle(0, 0, TopViewBitmap.Width, TopViewBitmap.Height);
            }
            else
            {
                recSizeOfTopView = new Rectangle(0, 0, TopViewBitmap.Width, SizeAndLocationClass.AdjustToScreenSize(80, false));
            }
        }
        else
        {
            recSizeOfTopView = new Rectangle(0, 0, TopViewBitmap.Width, TopViewBitmap.Height);
        }

        // Placement depends on which extra views are shown and whether the screen is split.
        switch (otherAngleView)
        {
            case OtherAngleView.BucketView:
                switch (typeOfScreenEnum)
                {
                    case TypeOfScreen.SplitScreen:
                        // In split screen the bucket view starts at the left edge at y 240, sized
                        // from BucketViewBitmap.
                        pBucketViewBitmapRectangle = new Rectangle(0, 240, BucketViewBitmap.Width, BucketViewBitmap.Height);

                        int iWantedHeight = 240;
                        // Despite its name, iInHeight is the draw width that keeps the top view's
                        // aspect ratio at a height of 240. A 300x200 source gives 300 * 240 / 200
                        // = 360.
                        int iInHeight = (int)Math.Round((float)recSizeOfTopView.Width * iWantedHeight / recSizeOfTopView.Height);

                        // The X comes from the scaled draw width in iInHeight, so the scaled view
                        // ends 5 pixels from the right edge.
                        recWhereToDrawTopView = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - iInHeight - 5, 240, iInHeight, iWantedHeight);
                        break;
                    case TypeOfScreen.Normal:
                        // The bucket view sits 5 pixels from the right edge and keeps the width
                        // and height already stored in pBucketViewBitmapRectangle. The top view is
                        // then placed 10 pixels to its left.
                        pBucketViewBitmapRectangle = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - BucketViewBitmap.Width - 5, 5, pBucketViewBitmapRectangle.Width, pBucketViewBitmapRectangle.Height);

                        recWhereToDrawTopView = new Rectangle(pBucketViewBitmapRectangle.X - recSizeOfTopView.Width - 10, 5, recSizeOfTopView.Width, recSizeOfTopView.Height);
                        break;
                }
                break;
            case OtherAngleView.TopView:
                // With only the top view, the top view takes the top right corner and the bucket
                // rectangle is placed 10 pixels to its left, keeping its stored size.
                recWhereToDrawTopView = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - recSizeOfTopView.Width - 5, 5, recSizeOfTopView.Width, recSizeOfTopView.Height);
                pBucketViewBitmapRectangle = new Rectangle(recWhereToDrawTopView.X - BucketViewBitmap.Width - 10, 5, pBucketViewBitmapRectangle.Width, pBucketViewBitmapRectangle.Height);
                break;
            case OtherAngleView.BucketViewAndTopView:
                switch (typeOfScreenEnum)
                {
                    case TypeOfScreen.SplitScreen:
                        // Here the bucket rectangle keeps its stored size rather than taking
                        // BucketViewBitmap's size. The scaled top view ends 10 pixels from the
                        // right edge.
                        pBucketViewBitmapRectangle = new Rectangle(0, 240, pBucketViewBitmapRectangle.Width, pBucketViewBitmapRectangle.Height);
                        int iWantedHeight = 240;
                        int iInHeight = (int)Math.Round((float)recSizeOfTopView.Width * iWantedHeight / recSizeOfTopView.Height);
                        recWhereToDrawTopView = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - iInHeight - 10, 240, iInHeight, iWantedHeight);
                        break;
                    case TypeOfScreen.Normal:
                        recWhereToDrawTopView = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - recSizeOfTopView.Width - 5, 5, recSizeOfTopView.Width, recSizeOfTopView.Height);
                        pBucketViewBitmapRectangle = new Rectangle(recWhereToDrawTopView.Location.X - BucketViewBitmap.Width - 10, 5, pBucketViewBitmapRectangle.Width, pBucketViewBitmapRectangle.Height);
                        break;
                }
                break;
            // With no extra view the positions are set the same way as in the TopView case.
            case OtherAngleView.None:
                recWhereToDrawTopView = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - recSizeOfTopView.Width - 5, 5, recSizeOfTopView.Width, recSizeOfTopView.Height);
                pBucketViewBitmapRectangle = new Rectangle(recWhereToDrawTopView.X - BucketViewBitmap.Width - 10, 5, pBucketViewBitmapRectangle.Width, pBucketViewBitmapRectangle.Height);
                break;
        }

        // Rectangle is a struct, so this saves a copy of the placement chosen above, and later
        // changes to pBucketViewBitmapRectangle do not alter it.
        OriginalBucketViewSize = pBucketViewBitmapRectangle;

        pGradeArray = new Point[4];
        pGradeArrayBucketView = new Point[4];

        // This uses fMeterEqualsPixels, not either target arrow scale computed above, so that
        // field must already be set. A half tolerance of 0.05 at 200 pixels per meter gives 10.
        iHalfOfDiggingTolerance = (int)Math.Round(fHalfOfDiggingTolerance * fMeterEqualsPixels);
        pProfileArray = new Point[10];
        pCanalArray = new Point[14];
        CanalGroundUnderTargetLine = new Point[9];
        pGroundUnderTargetLineBucketView = new Point[7];
    }

    /// <summary>
    /// The order runs pens and brushes, then bitmaps for PictureSize, then colors, then layout. The
    /// layout step reads bitmap sizes, so it must come after SetBitmapsAndGraphicObjects.
    /// </summary>
    private void SetGraphicsObjects(Size PictureSize)
    {
        SetPensAndBrushes();
        SetBitmapsAndGraphicObjects(PictureSize);
        SetColors();
        SetPointsAndNumbers();
    }

    #endregion :::::::::::::::::::DrawImageClass_Methods:::::::::::::::::::::::
}
}
