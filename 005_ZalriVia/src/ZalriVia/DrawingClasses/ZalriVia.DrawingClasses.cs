/*
 * Draws the drill view onto a shared bitmap and passes screen input on to GPS and camera helpers.
 * ReturnDrillBitmap2 first refreshes the excavator state and clears the canvas. It then draws the
 * height and length panels and a bullseye whose ball moves with the bucket angle and tilt. It adds
 * both angles as text and finishes with the error and battery overlays. The selection, camera and
 * pan methods forward coordinates to gpsGetInfo, to compassAndCameraDirectionClass, or to focus
 * points stored on updateExcavator. EverythingInvisible resets visibility flags kept both on this
 * class and in gpsScreenStruct.
 */
namespace ZalriVia.DrawingClasses {
    using ZalriVia.DrawingClasses.GPS_Classes;
    using ZalriVia.ReadWriteClasses;
    using TorlaLin;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Enums;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Text;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class DrawImageClass {

        public Bitmap ReturnDrillBitmap2() {
            // Refreshes the excavator model first; the ref arguments let it update the bucket
            // height and its enum here, so everything drawn below uses one consistent sample.
            updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);
            // Clears the whole canvas each frame, so the moving ball and changing texts leave
            // nothing behind from the previous frame.
            DrawImageGraphics.Clear(colBucketViewBackGroundColor);
            // The green high-contrast scheme gets an extra clearing pass on top of the plain
            // background fill.
            if (mainMenuForm.colorToSHow == ZalriVia.ColorToShow.BlackWhiteContrast_Green) {
                mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
            }
            DrawDiggingHeight();
            DrawDiggingLength();
            // Only the size of this rectangle is kept; the next line moves it to the top-right
            // corner with a 5 px margin. For example, a screen width of 800 and a panel width of
            // 200 give X = 800 - 200 - 5 = 595.
            Rectangle DiggingLengthRectangle = UsefulBitmapMethods.FindRectangleBelowSameSize(DiggingHeightRectangle);
            DiggingLengthRectangle.Location = new Point(mainMenuForm.ComputerScreenResolution.Width - DiggingLengthRectangle.Width - 5, 5);
            // Derived from the length panel after it was relocated, so the deviation panel follows
            // it to the right edge.
            Rectangle DeviationRectangle = UsefulBitmapMethods.FindRectangleBelowSameSize(DiggingLengthRectangle);
            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawImageGraphics, DiggingLengthRectangle, true);
            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawImageGraphics, DeviationRectangle, true);
            // The offset between the bucket front and the tilt axis is removed before conversion
            // with fRadToDeg, so the shown angle refers to the bucket front.
            double fBucketAngle = (updateExcavator.AS.fBucketAngle - updateExcavator.fOffsetBetweenBucketFrontAndTiltAxis) * fRadToDeg;
            double fBucketDeviation = updateExcavator.AS.fBucketTiltAngleComparedToGround * fRadToDeg;
            string sDistance = string.Empty;
            // A NaN distance yields no number, leaving only the unit text appended below.
            if (float.IsNaN(updateExcavator.fHorisontalDistanceRefPoint)) {
                sDistance = string.Empty;
            }
            else {
                sDistance = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.fHorisontalDistanceRefPoint.ToString(), 2);
            }
            sDistance = sDistance + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit;
            // Used as a radius: the filled ball below is 2 * BallDiameter wide. With
            // MiddleOfScreen.Y = 240 it is round(240 / 12) = 20 px.
            int BallDiameter = (int)Math.Round((double)(MainMenuForm.MiddleOfScreen.Y / 12f), 0);
            DrawImageGraphics.FillEllipse(this.solidBrushDrawImageClass.OnTargetExcavatorBrush,
              MainMenuForm.MiddleOfScreen.X - BallDiameter,
              MainMenuForm.MiddleOfScreen.Y - BallDiameter,
              2 * BallDiameter, 2 * BallDiameter);
            // Rings are drawn at 2, 3, 4 and 5 times BallDiameter around the screen centre, e.g.
            // radii of 40, 60, 80 and 100 px when BallDiameter is 20.
            DrawImageGraphics.DrawEllipse(this.pensDrawImageClass.TargetYellowPen,
              MainMenuForm.MiddleOfScreen.X - 2 * BallDiameter,
              MainMenuForm.MiddleOfScreen.Y - 2 * BallDiameter,
              4 * BallDiameter, 4 * BallDiameter);
            DrawImageGraphics.DrawEllipse(this.pensDrawImageClass.TargetRedPen, MainMenuForm.MiddleOfScreen.X - 3 * BallDiameter,
              MainMenuForm.MiddleOfScreen.Y - 3 * BallDiameter,
              6 * BallDiameter, 6 * BallDiameter);
            DrawImageGraphics.DrawEllipse(this.pensDrawImageClass.TargetWhitePen, MainMenuForm.MiddleOfScreen.X - 4 * BallDiameter,
              MainMenuForm.MiddleOfScreen.Y - 4 * BallDiameter,
              8 * BallDiameter, 8 * BallDiameter);
            DrawImageGraphics.DrawEllipse(this.pensDrawImageClass.TargetYellowPen, MainMenuForm.MiddleOfScreen.X - 5 * BallDiameter,
              MainMenuForm.MiddleOfScreen.Y - 5 * BallDiameter,
              10 * BallDiameter, 10 * BallDiameter);
            // The 5, 10 and 15 degree labels sit on top of the rings at radii 2, 3 and 4 times
            // BallDiameter. Subtracting half the measured width and height centres each label on
            // that ring's top point.
            DrawImageGraphics.DrawString("5" + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, this.font_s16_SA,
                this.solidBrushDrawImageClass.DiggingWarningsBrush,
                new RectangleF(
                    MainMenuForm.MiddleOfScreen.X - (int)Math.Round((double)(DrawImageGraphics.MeasureString("5" + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,this.font_s16_SA).Width / 2f), 0),
                    MainMenuForm.MiddleOfScreen.Y - 2 * BallDiameter - (int)Math.Round((double)(DrawImageGraphics.MeasureString("5" + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, this.font_s16_SA).Height / 2f), 0),
                    SizeAndLocationClass.AdjustToScreenSize(100f), SizeAndLocationClass.AdjustToScreenSize(60f)));
            DrawImageGraphics.DrawString("10" + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, this.font_s16_SA,
                this.solidBrushDrawImageClass.DiggingWarningsBrush,
                new RectangleF(
                    MainMenuForm.MiddleOfScreen.X - (int)Math.Round((double)(DrawImageGraphics.MeasureString("10" + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,this.font_s16_SA).Width / 2f), 0),
                    MainMenuForm.MiddleOfScreen.Y - 3 * BallDiameter - (int)Math.Round((double)(DrawImageGraphics.MeasureString("10" + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, this.font_s16_SA).Height / 2f), 0),
                    SizeAndLocationClass.AdjustToScreenSize(100f), SizeAndLocationClass.AdjustToScreenSize(60f)));
            DrawImageGraphics.DrawString("15" + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, this.font_s16_SA,
                this.solidBrushDrawImageClass.DiggingWarningsBrush,
                new RectangleF(
                    MainMenuForm.MiddleOfScreen.X - (int)Math.Round((double)(DrawImageGraphics.MeasureString("15" + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres,this.font_s16_SA).Width / 2f), 0),
                    MainMenuForm.MiddleOfScreen.Y - 4 * BallDiameter - (int)Math.Round((double)(DrawImageGraphics.MeasureString("15" + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, this.font_s16_SA).Height / 2f), 0),
                    SizeAndLocationClass.AdjustToScreenSize(100f), SizeAndLocationClass.AdjustToScreenSize(60f)));
            // The ball centre shifts one BallDiameter per 5 degrees, so its edge touches the
            // labelled ring. At 5 degrees the centre is one BallDiameter off and the edge reaches
            // the 2x ring marked 5. Tilting 2.5 degrees with BallDiameter 20 moves it round(20 *
            // 2.5 / 5) = 10 px right.
            TargetBitmapRectangle.X = MainMenuForm.MiddleOfScreen.X -
                (int)Math.Round((double)(TargetBitmapRectangle.Width / 2f), 0)
                + (int)Math.Round((double)(BallDiameter * fBucketDeviation / 5f), 0);
            // The angle is negated because screen Y grows downward, so a positive bucket angle
            // lifts the ball.
            TargetBitmapRectangle.Y = MainMenuForm.MiddleOfScreen.Y - (int)Math.Round((double)(TargetBitmapRectangle.Height / 2f), 0)
                + (int)Math.Round((double)(BallDiameter * -fBucketAngle / 5f), 0);
            // The size is set after X and Y, so the centring above uses the width and height left
            // from the previous call. The two agree once BallDiameter stays the same between
            // frames.
            TargetBitmapRectangle.Width = 2 * BallDiameter; TargetBitmapRectangle.Height = 2 * BallDiameter;
            // Scales the whole TargetBitmap into the ball rectangle, applying the target ball's
            // image attributes.
            DrawImageGraphics.DrawImage(TargetBitmap, TargetBitmapRectangle, 0, 0,
                TargetBitmap.Width, TargetBitmap.Height, GraphicsUnit.Pixel, this.bitmapsGraphicsImageAttDrawImageClass.ImageAttributesTargetBall);
            // Draws the one-decimal bucket angle right-aligned in the length panel, 5 px from its
            // right and top edges. The same string is measured to find its width.
            DrawImageGraphics.DrawString(fBucketAngle.ToString("F1") + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, font_s40_SA,
                solidBrushDrawImageClass.ExcavatorBrush,
                DiggingLengthRectangle.X +(float)DiggingLengthRectangle.Width - DrawImageGraphics.MeasureString(fBucketAngle.ToString("F1") +AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, this.font_s40_SA).Width - 5, DiggingLengthRectangle.Y + 5);
            // The deviation is shown with its sign as computed, unlike DrawDrillInfo, which flips
            // the tilt sign.
            DrawImageGraphics.DrawString(fBucketDeviation.ToString("F1") + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, font_s40_SA,
                solidBrushDrawImageClass.ExcavatorBrush,
                DeviationRectangle.X+(float) DeviationRectangle.Width - DrawImageGraphics.MeasureString(fBucketDeviation.ToString("F1")+AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres, this.font_s40_SA).Width - 5, DeviationRectangle.Y + 5);
            // The error and battery overlays come last, so they are drawn above the bullseye and
            // the panels.
            CheckIfError_ThenDraw();
            CheckBatteryLevel();
            // Returns the shared ScreenBitmap field rather than a new image, so the next call
            // draws over the same object.
            return ScreenBitmap;
        } // End of ReturnDrillBitmap2

        /// <summary>
        /// Draws only in GPS modes. It puts a green-framed box at (0, 420, 100, 60), scaled by
        /// screen width, holding two lines: "F:" for the bucket angle and "S:" for the tilt, both
        /// rounded to whole degrees.
        /// </summary>
        private void DrawDrillInfo() {
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode)) {
                mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawImageGraphics, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(0, 420, 100, 60), SizeAndLocationClass.AdjustMentType.Width), true);
                string sBucketAngelTmp = string.Empty;
                sBucketAngelTmp = Math.Round((((updateExcavator.AS.fBucketAngle - updateExcavator.fOffsetBetweenBucketFrontAndTiltAxis) * fRadToDeg)), 0).ToString();
                // The tilt is negated here, so its sign is the opposite of the deviation text in
                // ReturnDrillBitmap2.
                double fExcavatorAngleInDegreesTmp = (-1 * (Math.Round(((updateExcavator.AS.fBucketTiltAngleComparedToGround) * fRadToDeg), 0)));
                string sExcavatorAngleTmp = fExcavatorAngleInDegreesTmp.ToString();
                sExcavatorAngleTmp = "S: " + sExcavatorAngleTmp + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres;
                // "F:" is prepended before the CRLF, so the bucket angle is the top line and the
                // tilt the second.
                sExcavatorAngleTmp = "F: " + sBucketAngelTmp + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres + "\r\n" + sExcavatorAngleTmp;
                DrawImageGraphics.DrawString(sExcavatorAngleTmp, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush,
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(0, 420, 100, 60), SizeAndLocationClass.AdjustMentType.Width));
            }
        }

        /// <summary>
        /// Screen coordinates go to gpsGetInfo unchanged; the selection logic lives there.
        /// </summary>
        public void SelectNearestLine(int xIncoming, int yIncoming) {
            gpsGetInfo.SelectNearestLine(xIncoming, yIncoming);
        }

        public void SelectNearestLinePointsAndLines(int xIncoming, int yIncoming) {
            gpsGetInfo.SelectNearestLinePointsAndLines(xIncoming, yIncoming);
        }

        public void SelectNearestPoint(int xIncoming, int yIncoming) {
            gpsGetInfo.SelectNearestPoint(xIncoming, yIncoming);
        }

        /// <summary>
        /// Forwards to gpsGetInfo.SelectNearestPointCreateLine, whose name differs from this
        /// wrapper's.
        /// </summary>
        public void SelectNearestPointForCreateLine(int xIncoming, int yIncoming) {
            gpsGetInfo.SelectNearestPointCreateLine(xIncoming, yIncoming);
        }

        /// <summary>
        /// Pans the 2D view by a share of the screen in the direction fScreenDirection, taken in
        /// radians by Math.Sin and Math.Cos.
        /// </summary>
        public void MoveTwoD(float fScreenDirection, float fPercentageOfScreen) {
            Point pMoveAdjustmentPixels = new Point();
            // X uses sin and the screen width, while Y uses cos and the height. With an 800 x 480
            // screen, direction 0 and 10 percent, this gives (0, 48); with direction pi/2 it gives
            // about (80, 0).
            pMoveAdjustmentPixels = new Point(
               (int)Math.Round((double)(mainMenuForm.ComputerScreenResolution.Width * (float)Math.Sin(fScreenDirection) * fPercentageOfScreen / 100f), 0),
             (int)Math.Round((double)(mainMenuForm.ComputerScreenResolution.Height * (float)Math.Cos(fScreenDirection) * fPercentageOfScreen / 100f), 0));
            // Only two focus settings react to a pan; every other setting leaves the points as
            // they are.
            switch (updateExcavator.focusSettingEnum) {
                case FocusSetting.FocusBucketTip:
                    updateExcavator.pBucketTipPointWhenFocusBucket = new System.Drawing.Point(
                    (pMoveAdjustmentPixels.X + updateExcavator.pBucketTipPointWhenFocusBucket.X),
                     (pMoveAdjustmentPixels.Y + updateExcavator.pBucketTipPointWhenFocusBucket.Y));
                    break;
                case FocusSetting.FocusExcavatorRotationPoint:
                    // Shifts the original and current belt rotation points by the same pixels, so
                    // the offset between them is kept.
                    updateExcavator.pOriginalBeltRotationPoint = new System.Drawing.Point
                     ((pMoveAdjustmentPixels.X + updateExcavator.pOriginalBeltRotationPoint.X),
                      (pMoveAdjustmentPixels.Y + updateExcavator.pOriginalBeltRotationPoint.Y));
                    updateExcavator.pBeltRotationPoint = new System.Drawing.Point
                     ((pMoveAdjustmentPixels.X + updateExcavator.pBeltRotationPoint.X),
                      (pMoveAdjustmentPixels.Y + updateExcavator.pBeltRotationPoint.Y));
                    break;
                default:
                    // do nothing.
                    break;
            }// End of switch.
        }

        /// <summary>
        /// Passes the mouse event and the current GPS view type on, so the camera helper can adjust
        /// for the active view.
        /// </summary>
        public void AdjustCamera(MouseEventArgs e) {
            compassAndCameraDirectionClass.AdjustCamera(e, typeOfViewEnumZalriViaGPSEnum);
        }

        /// <summary>
        /// Hides every overlay by clearing both this class's show flags and the matching flags in
        /// gpsScreenStruct.
        /// </summary>
        public void EverythingInvisible() {
            bShowBucketView = false; bShowDiggingHeight = false; bShowDiggingLength = false; bShowHeightFromReference = false; bShowHeightPoint = false;
            bShowTargetArrow = false; bShowTopView = false; bShowPointStored = false;
            gpsScreenStruct.bShowTargetArrow = false;
            gpsScreenStruct.bShowBucketHeight = false;
            gpsScreenStruct.bShowBucketLength = false;
            gpsScreenStruct.bShowBucketView = false;
            gpsScreenStruct.bShowFlakeInfo = false;
            gpsScreenStruct.bShowHeightAboveSea = false;
            gpsScreenStruct.bShowLIneInfo2D = false;
            gpsScreenStruct.bShowTargetArrow = false;
            gpsScreenStruct.bShowTriangleUnderExcavator = false;
            // Runs after the flags are cleared, so the camera receives false and drops the height
            // viewport together with the bucket view.
            gpsGetInfo.camClass.SetHeightViewPort(this.gpsScreenStruct.bShowBucketView);
        }

        /// <summary>
        /// Selects which colour a change applies to; DoNotChangeColor, the first member, means no
        /// change.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ChangeColor {
            DoNotChangeColor,
            ChangeBucketColor,
            ChangeColor,
            ChangeBackGroundColor
        } // End of enum ChangeColor
        /// <summary>
        /// Private list of operating and excavation modes; Default is not the first member, so its
        /// underlying value is 7, not 0.
        /// </summary>
        private enum Mode {
            NormalDigging,
            Measure,
            TestExcavatorAccuracy,
            DefineWithBucket,
            VariationCalibration,
            VariationCalibrationCompass,
            MapScaleFactor,
            Default,
            ExcavateLinear,
            ExcavateFlat,
            ExcavateISOXYZ,
            ExcavateISOYXZ,
            ExcavateConstantDip,
            ExcavateConstantSlope
        }

        /// <summary>
        /// Names which kind of information a top-view GPS item shows.
        /// </summary>
        private enum InformationToDisplayTopView {
            DistanceToRefLine,
            DistanceInnerFlake,
            DistanceOuterFlake,
            FlakeName,
            ProfileNumber
        }

        /// <summary>
        /// Pairs the text for a top-view item with the kind of information it represents.
        /// </summary>
        private struct WhatToDisplayTopViewGPS {
            public InformationToDisplayTopView infoToDisplay;
            public string sTringToDisplayFirstItem;

            public WhatToDisplayTopViewGPS(string sStringToDisplayFirstItemIcoming, InformationToDisplayTopView infoType) {
                infoToDisplay = infoType;
                sTringToDisplayFirstItem = sStringToDisplayFirstItemIcoming;
            } // end of constructor...
        }

        /// <summary>
        /// Values are set explicitly from 0 to 6, so any code that casts or stores these views as
        /// integers depends on these numbers staying the same.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeOfViewEnumZalriViaGPSEnum {
            TwoD = 0,
            ThreeD = 1,
            ProjectStatus = 2,
            turn = 3,
            TopView = 4,
            GPSStatus = 5,
            MapView = 6
        }
    } // End of DrawImageClass
}
