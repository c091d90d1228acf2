/*
 * Prepares the drawing resources that DrawImageClass paints with: localized message strings, pen
 * widths and scaled fonts, off-screen bitmaps with their Graphics objects and layout rectangles,
 * and background and text colours. Almost everything is read from mainMenuForm, including the
 * selected mode, the pixels-per-metre scale state, the shared bitmaps and the day/night colour
 * setting. The results go into fields of the partial class for the drawing code to use later. Pen
 * widths depend on fMeterEqualsPixels and fDiggingTolerance, so those fields need their values
 * before SetPensAndBrushes runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Text;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Copies the localized texts from mainMenuForm.allTextStrings into fields, so text chosen
        /// from a mode is fixed when this runs.
        /// </summary>
        private void SetStrings()
        {
            // In GPS modes the missing-setup message is about digging settings; in every other
            // mode it is the no-project text.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                sDiggingSettingsNotSet = mainMenuForm.allTextStrings.Digging_DiggingSettingsNotSet;
            }
            else
            {
                sDiggingSettingsNotSet = mainMenuForm.allTextStrings.Project_NoProject;
            }

            sBucketCalculationsNotValid = mainMenuForm.allTextStrings.Digging_CalculationsNotValid;
            sTiltCalculationsNotValid = mainMenuForm.allTextStrings.Digging_TiltCalculationsNotValid;
            // Builds a two-part message: the lower-arm and upper-arm length labels joined by " <
            // ", then a blank line, then the text saying a value is wrong.
            sContXCalculationsNotValid = mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm + " < " + mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm + "\n\n"
                + mainMenuForm.allTextStrings.TroubleShoot_TellValueIsWrong;

            sReferenceHeightNotSet = mainMenuForm.allTextStrings.Digging_ReferenceHeightNotSet;
            sRefBucketString = mainMenuForm.allTextStrings.Digging_TellToReferenceWithBucket;
            sRefLaserString = mainMenuForm.allTextStrings.Digging_TellToReferenceWithLaser;
            sRefLaserString_SecondPartProfile = mainMenuForm.allTextStrings.Digging_TellToSetBucketProfileLaser;
            sRefLaserString_SecondPartCanal = mainMenuForm.allTextStrings.Digging_TellToSetBucketCanalLaser;
            sRefLaserString_SecondPartWall = mainMenuForm.allTextStrings.Digging_TellToSetBucketWallLaser;
            sSetFirstChangePointString = mainMenuForm.allTextStrings.Digging_TellToSetFirstChangePoint;
            sDefineWithBucketStringSecondStep = mainMenuForm.allTextStrings.Digging_TellToSetSecondDefineBucketPoint;
            sDefineWithBucketStringFirstStep = mainMenuForm.allTextStrings.Digging_TellToSetFirstDefineBucketPoint;
            sSetSecondChangePointString = mainMenuForm.allTextStrings.Digging_TellToSetSecondChangePoint;
            sShortForMeter = mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit;
            // The angle unit comes from the untranslated string set, so it stays the same in every
            // language.
            sShortForAngle = AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres;
        }

        /// <summary>
        /// Sets pen widths from the current scale and builds the screen-scaled fonts.
        /// </summary>
        private void SetPensAndBrushes()
        {


            // The listed modes share one fixed belt width; every other mode scales the width from
            // the machine's boom Y offset.
            switch (mainMenuForm.SelectedMode)
            {
                case TorlaLin.Enums.GNSSMode.BackHoe2D:
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:

                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:

                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:

                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:

                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    // The width works out to 12/30 (0.4) of a metre in pixels. Example:
                    // fMeterEqualsPixels = 50 gives 12 * 50 / 30 = 20 pixels.
                    pensDrawImageClass.InnerBeltPen.Width = (float)Math.Round(((12 * fMeterEqualsPixels) / 30), 0);
                    pensDrawImageClass.OuterBeltPen.Width = (float)Math.Round(((12 * fMeterEqualsPixels) / 30), 0);
                    pensDrawImageClass.MiddleBeltPen.Width = (float)Math.Round(((12 * fMeterEqualsPixels) / 30), 0);
                    break;


                default:
                    // The boom Y length read for the current excavator goes through
                    // GetBommYIfErrorValue before use, and one tenth of it converted to pixels
                    // sets the width. Example: 0.5 m at 50 px/m gives 2.5, which Math.Round's
                    // default to-even rounding turns into 2.
                    pensDrawImageClass.InnerBeltPen.Width = (float)Math.Round(((UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm) * fMeterEqualsPixels) / 10), 0);
                    pensDrawImageClass.OuterBeltPen.Width = (float)Math.Round(((UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm) * fMeterEqualsPixels) / 10), 0);
                    pensDrawImageClass.MiddleBeltPen.Width = (float)Math.Round(((UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm) * fMeterEqualsPixels) / 10), 0);
                    break;
            }



            // The digging-level line is as thick as the tolerance band in pixels. Example: 0.05 m
            // tolerance at 100 px/m gives a 5-pixel pen.
            pensDrawImageClass.DiggingLevelPen.Width = (float)Math.Round((fDiggingTolerance * fMeterEqualsPixels), 0);


            // Each font is a base regular font passed through AdjustToScreenSize, so text scales
            // with the screen resolution.
            font_s16_SA = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f);
            font_s40_SA = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_40f);
            font_s24_SA = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_24f);
            font_s12_SA = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_12f);
            font_s20_SA = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f);
            font_s30_SA = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_30f);
            font_s22_SA = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f);
            font_s10_SA = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f);
            font_s8_SA = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_8f);

            // backToolFont starts from the same 40f base font as font_s40_SA but is a separate
            // field.
            backToolFont = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_40f);
        }







        /// <summary>
        /// Builds the bitmaps, their Graphics objects and the layout rectangles. It must run on the
        /// UI thread because it draws into bitmaps owned by mainMenuForm.
        /// </summary>
        private void SetBitmapsAndGraphicObjects(Size PictureSize)
        {

            // When called from another thread, the method calls itself again through Invoke on the
            // form's thread and waits for it. The return that follows keeps the body from also
            // running on the calling thread.
            if (mainMenuForm.InvokeRequired)
            {
                try
                {
                    mainMenuForm.Invoke(new MethodInvoker(() =>
                    {
                        SetBitmapsAndGraphicObjects(PictureSize);
                    }));
                }
                catch (ObjectDisposedException e)
                {
                    // Invoke throws ObjectDisposedException if the form has already been disposed;
                    // the exception is logged and setup is skipped.
                    ZalriVia.Common.Logging.ExceptionLogger.LogToFile(e);
                }
                return;

            }



            WarningBitmap = mainMenuForm.WarningBitmap;

            WarningBitmapGraphcis = Graphics.FromImage(WarningBitmap);
            // Redraws the warning icon after the day/night colour adjustment. Its 128x128 source
            // area is stretched to fill the whole shared WarningBitmap.
            WarningBitmapGraphcis.DrawImage(SetRightColourSettingsForDayAndNightClass.SetRightColorsBitmap(mainMenuForm.colorToSHow, ImageFileRetriever.warning_128x128_wBackGroundBitmap()), new Rectangle(0, 0, WarningBitmap.Width, WarningBitmap.Height), new Rectangle(0, 0, 128, 128), GraphicsUnit.Pixel);



            DiggingsettingsRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(100, 100, 500, 500), SizeAndLocationClass.AdjustMentType.NotLocation);


            // Empty until other code assigns a real size.
            TargetBitmapRectangle = new Rectangle(0, 0, 0, 0);




            TestExcavatorRectangleF = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, 280, 430), SizeAndLocationClass.AdjustMentType.Regular);
            // Converting to an integer Rectangle truncates each float value toward zero.
            TestExcavatorRectangle = new Rectangle((int)TestExcavatorRectangleF.X,
                                                   (int)TestExcavatorRectangleF.Y,
                                                   (int)TestExcavatorRectangleF.Width,
                                                   (int)TestExcavatorRectangleF.Height);


                // A split screen gets a side view 240 pixels high across the full screen width; a
                // normal screen gets a full-resolution side view.
                switch (typeOfScreenEnum)
            {
                    case TypeOfScreen.SplitScreen: 
                        SideWiewBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, 240);
                        break;
                    case TypeOfScreen.Normal: SideWiewBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
                    break;
            }



                SideviewGraphics = Graphics.FromImage(SideWiewBitmap);



            TopViewBitmap = mainMenuForm.TopViewBitmap;
            TopViewGraphics = Graphics.FromImage(TopViewBitmap);



            VariationCalibrationTopViewBitmapSizeRectangle = new Rectangle(0, 0, TopViewBitmap.Width, TopViewBitmap.Height);
            // Keeps the top view's aspect ratio at a width of 340. Example: an 800x600 top view
            // gives 340 * 600 / 800 = 255.
            int Heigth = (int)Math.Round((340f * TopViewBitmap.Height / TopViewBitmap.Width), 0);


            // The compass rectangle is scaled to the screen, while ZaltetroTopViewRectangle below
            // uses the same size unscaled at a different origin.
            VariationCalibrationCompassRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(300, 100, 340, Heigth), SizeAndLocationClass.AdjustMentType.Regular);

            ZaltetroTopViewRectangle = new Rectangle(150, 100, 340, Heigth);


            // This rectangle sets the bucket-view bitmap size: full width by 240 on a split
            // screen, otherwise a small 200x180 panel, with both adjusted by width.
            switch (typeOfScreenEnum)
            {
                case TypeOfScreen.SplitScreen:
                    pBucketViewBitmapRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, 240), SizeAndLocationClass.AdjustMentType.Width);
                    break;

                case TypeOfScreen.Normal: pBucketViewBitmapRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(0, 0, 200, 180), SizeAndLocationClass.AdjustMentType.Width);
                    break;
            }

            // Anchors the bucket-calibration label 300 scaled pixels from the right edge of the
            // screen, 30 scaled pixels from the top, with its size taken from graphicParameters.
            BucketCalTextRectangle = new RectangleF((mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(300, true)), SizeAndLocationClass.AdjustToScreenSize(30f, false), SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.BucketCalibrationLabelWidth, false), SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.BucketCalibrationLabelHeight, false));

            BucketViewBitmap = new Bitmap(pBucketViewBitmapRectangle.Width, pBucketViewBitmapRectangle.Height);
            BucketViewGraphics = Graphics.FromImage(BucketViewBitmap);
            // Cached so drawing code can use the bucket bitmap width plus one without reading it
            // again.
            iBucketWiewBitMapWidthPlussOne = BucketViewBitmap.Width + 1;
            TargetBitmap = mainMenuForm.TargetBitmap;

            System.Drawing.Graphics g;
            g = Graphics.FromImage(TargetBitmap);
            // Fills the whole shared TargetBitmap with the colour-adjusted orange ball scaled from
            // its native size. The local Graphics is disposed straight after drawing.
            g.DrawImage(SetRightColourSettingsForDayAndNightClass.SetRightColorsBitmap(mainMenuForm.colorToSHow, ImageFileRetriever.Plain_Orange_BallWBackGround_48x48()), new Rectangle(0, 0, TargetBitmap.Width, TargetBitmap.Height), new Rectangle(0, 0, ImageFileRetriever.Plain_Orange_BallWBackGround_48x48().Width, ImageFileRetriever.Plain_Orange_BallWBackGround_48x48().Height), GraphicsUnit.Pixel);
            g.Dispose();








            // The laser indicator images are shared references to the form's bitmaps, not copies
            // made here.
            bitmapLaser_LOW1 = mainMenuForm.bitmapLaser_LOW1;
            bitmapLaser_LOW2 = mainMenuForm.bitmapLaser_LOW2;
            bitmapLaser_HIGH1 = mainMenuForm.bitmapLaser_HIGH1;
            bitmapLaser_HIGH2 = mainMenuForm.bitmapLaser_HIGH2;

            bitmapLaser_SpotOn1 = mainMenuForm.bitmapLaser_SpotOn1;
            bitmapLaser_SpotOn2 = mainMenuForm.bitmapLaser_SpotOn2;
            bitmapLaser_NoHit = mainMenuForm.bitmapLaser_NoHit;

            HeightAlarmBitmap = ImageFileRetriever.BackGroundImage_HeightAlarm();



            // The pitch/roll compass calibration illustrations are loaded only in GPS modes. Steps
            // 1 and 3 come from helpers that take the form, and steps 2 and 4 are fixed images.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {


                turnBitmap1 = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                turnBitmap2 = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280();
                turnBitmap3 = UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm);

                turnBitmap4 = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step4_399x280();

            }

        }


        /// <summary>
        /// Picks background, text and brush colours. Every non-black colour goes through the
        /// day/night adjustment based on mainMenuForm.colorToSHow.
        /// </summary>
        private void SetColors()
        {


            // High contrast turns the top, bucket and screen backgrounds to black and recolours
            // two brushes. Only this branch sets those two brushes; otherwise they keep their
            // current colours.
            if (mainMenuForm.HighContrast) //HighContrast
            {



                colTopViewBackGroundColor = Color.Black;
                colBucketViewBackGroundColor = Color.Black;
                ScreenBitmapBackGroundColor = Color.Black;


                solidBrushDrawImageClass.DiggingHeightBackGroundBrush.Color = Color.Black;
                solidBrushDrawImageClass.TargetArrowBackGroundBrush.Color = Color.Black;
            }
            else
            {


                colTopViewBackGroundColor = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 100, 151, 32);
                colBucketViewBackGroundColor = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 100, 151, 32);
                ScreenBitmapBackGroundColor = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 243, 241, 196);

            }



            // The text colour and the on-target screen background use the same adjusted RGB value
            // as the normal screen background.
            colTextColor = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 243, 241, 196);

            ScreenBitmapBackGroundColorOnTarget = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 243, 241, 196);
            ScreenBitmapBackGroundColorBelowTarget = SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 253, 7, 233);


            // The brushes are set last so they take the background colours chosen above.
            solidBrushDrawImageClass.PictureBackGround.Color = colTopViewBackGroundColor;
            solidBrushDrawImageClass.colTopViewBackGroundColorBrush.Color = colTopViewBackGroundColor;
            solidBrushDrawImageClass.colBucketViewBackGroundColorBrush.Color = colBucketViewBackGroundColor;
        }
    }
}
