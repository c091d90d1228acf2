/*
 * Paints the excavator display's temporary overlays onto the shared DrawImageGraphics surface: an
 * animated turn prompt, side-view error screens with a warning icon, a low-battery icon,
 * calculation-error banners and sensor-chain status messages. DrawTurnZaltetro keeps its animation
 * frame in iTurnCounter between calls, so each call draws one frame and advances it.
 * CheckIfError_ThenDraw first draws a banner for the current calculation error kind and then a
 * sensor status message. The first time packet loss is reported as huge, it also creates
 * sensorBitmap, its colour-key attributes and sensorWarnRectangle, and later calls reuse them.
 */
using System;
using System.Drawing;

using System.Windows.Forms;



using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Belrobex;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses;



namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {

        /// <summary>
        /// Draws one frame of the turn prompt, either over the full screen or inside the bucket
        /// view, and then advances iTurnCounter. The counter takes the values 0 to 25, so
        /// turnBitmap1, 2 and 3 each show for 5 calls (0–4, 5–9, 10–14) and turnBitmap4 shows for
        /// the remaining 11 calls (15–25).
        /// </summary>
        private void DrawTurnZaltetro(bool bFullScreen)
        {
            // In full-screen mode the whole surface is cleared first, so no earlier content shows
            // around the scaled picture.
            if (bFullScreen)
            {
                mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(DrawImageGraphics, mainMenuForm.HighContrast);
                if (iTurnCounter < 5)
                {
                    // The 399×280 pixel region at the bitmap's origin is drawn into the rectangle
                    // that ScalePicture returns for a rectangle the size of the screen resolution.
                    // The source size passed to ScalePicture matches the source region drawn.
                    DrawImageGraphics.DrawImage(turnBitmap1, TorlaLin.Mathematics.MathLibrary.ScalePicture(new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280),
                     0, 0, 399, 280, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);
                }
                else if (iTurnCounter < 10)
                {
                    DrawImageGraphics.DrawImage(turnBitmap2, TorlaLin.Mathematics.MathLibrary.ScalePicture(new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280),
                     0, 0, 399, 280, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);
                }
                else if (iTurnCounter < 15)
                {
                    DrawImageGraphics.DrawImage(turnBitmap3, TorlaLin.Mathematics.MathLibrary.ScalePicture(new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280),
                     0, 0, 399, 280, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);
                }
                else if (iTurnCounter < 30)
                {
                    DrawImageGraphics.DrawImage(turnBitmap4, TorlaLin.Mathematics.MathLibrary.ScalePicture(new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280),
                     0, 0, 399, 280, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);
                }
                // The prompt text is drawn after the picture so it lies on top of it.
                DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Digging_Turn, font_s30_SA, solidBrushDrawImageClass.DiggingWarningsBrush, DiggingsettingsRectangle);
            }
            else
            {
                // Only the bucket view rectangle is repainted with the background brush, which
                // erases the previous frame there without touching the rest of the surface.
                DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.PictureBackGround, pBucketViewBitmapRectangle);

                if (iTurnCounter < 5)
                {
                    // This uses the same 399×280 source region as the full-screen branch, but it
                    // is fitted into pBucketViewBitmapRectangle instead of the screen.
                    DrawImageGraphics.DrawImage(turnBitmap1, TorlaLin.Mathematics.MathLibrary.ScalePicture(pBucketViewBitmapRectangle, 0, 0, 399, 280),
                     0, 0, 399, 280, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);
                }
                else if (iTurnCounter < 10)
                {
                    DrawImageGraphics.DrawImage(turnBitmap2, TorlaLin.Mathematics.MathLibrary.ScalePicture(pBucketViewBitmapRectangle, 0, 0, 399, 280),
                     0, 0, 399, 280, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);
                }
                else if (iTurnCounter < 15)
                {
                    DrawImageGraphics.DrawImage(turnBitmap3, TorlaLin.Mathematics.MathLibrary.ScalePicture(pBucketViewBitmapRectangle, 0, 0, 399, 280),
                     0, 0, 399, 280, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);
                }
                else if (iTurnCounter < 30)
                {
                    DrawImageGraphics.DrawImage(turnBitmap4, TorlaLin.Mathematics.MathLibrary.ScalePicture(pBucketViewBitmapRectangle, 0, 0, 399, 280),
                     0, 0, 399, 280, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.ImageAttributesReferencePictures);
                }
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, pBucketViewBitmapRectangle.X - 5, pBucketViewBitmapRectangle.Y - 5, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 5, pBucketViewBitmapRectangle.Y - 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, pBucketViewBitmapRectangle.X - 4, pBucketViewBitmapRectangle.Y - 4, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 4, pBucketViewBitmapRectangle.Y - 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, pBucketViewBitmapRectangle.X - 3, pBucketViewBitmapRectangle.Y - 3, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 3, pBucketViewBitmapRectangle.Y - 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, pBucketViewBitmapRectangle.X - 2, pBucketViewBitmapRectangle.Y - 2, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 2, pBucketViewBitmapRectangle.Y - 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, pBucketViewBitmapRectangle.X - 1, pBucketViewBitmapRectangle.Y - 1, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 1, pBucketViewBitmapRectangle.Y - 1);
                // The bottom lines are placed from Height+3 down to Height-1 below Y, so the
                // innermost bottom line falls one pixel inside the rectangle.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, pBucketViewBitmapRectangle.X - 5, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 3, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 5, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, pBucketViewBitmapRectangle.X - 4, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 2, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 4, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, pBucketViewBitmapRectangle.X - 3, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 1, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 3, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, pBucketViewBitmapRectangle.X - 2, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 2, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, pBucketViewBitmapRectangle.X - 1, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height - 1, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 1, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height - 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 4, pBucketViewBitmapRectangle.Y - 5, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 4, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 3, pBucketViewBitmapRectangle.Y - 4, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 3, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 2, pBucketViewBitmapRectangle.Y - 3, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 2, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 1, pBucketViewBitmapRectangle.Y - 2, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width + 1, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width, pBucketViewBitmapRectangle.Y - 1, pBucketViewBitmapRectangle.X + pBucketViewBitmapRectangle.Width, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, pBucketViewBitmapRectangle.X - 5, pBucketViewBitmapRectangle.Y - 5, pBucketViewBitmapRectangle.X - 5, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, pBucketViewBitmapRectangle.X - 4, pBucketViewBitmapRectangle.Y - 4, pBucketViewBitmapRectangle.X - 4, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, pBucketViewBitmapRectangle.X - 3, pBucketViewBitmapRectangle.Y - 3, pBucketViewBitmapRectangle.X - 3, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, pBucketViewBitmapRectangle.X - 2, pBucketViewBitmapRectangle.Y - 2, pBucketViewBitmapRectangle.X - 2, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height + 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, pBucketViewBitmapRectangle.X - 1, pBucketViewBitmapRectangle.Y - 1, pBucketViewBitmapRectangle.X - 1, pBucketViewBitmapRectangle.Y + pBucketViewBitmapRectangle.Height);
            }
            // The counter is advanced after drawing and reset once it passes 25. A call made with
            // 25 draws turnBitmap4 and then sets the counter to 0, so the next call starts again
            // at turnBitmap1.
            iTurnCounter++;
            if (iTurnCounter > 25)
            {
                iTurnCounter = 0;
            }
        }



        /// <summary>
        /// Restores the side view and places the warning icon over it, with no message text. The
        /// DrawImage overload that takes a source rectangle copies the SideViewBitmapRectangle part
        /// of SideWiewBitmap back to that rectangle's own position. The whole WarningBitmap is then
        /// scaled into a fixed 40×40 box at (60, 70), which is not adjusted to the screen size.
        /// </summary>
        private void DrawZaltetroError()
        {

            DrawImageGraphics.DrawImage(SideWiewBitmap, SideViewBitmapRectangle.X, SideViewBitmapRectangle.Y, SideViewBitmapRectangle, GraphicsUnit.Pixel);
            DrawImageGraphics.DrawImage(WarningBitmap, new Rectangle(60, 70, 40, 40), 0, 0, WarningBitmap.Width, WarningBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.WarningBitmapAttributes);
        }

        /// <summary>
        /// Redraws the side view with a warning icon, then adds a message chosen by the Belrobex
        /// status.
        /// </summary>
        private void DrawBelrobexError()
        {
            DrawImageGraphics.DrawImage(SideWiewBitmap, SideViewBitmapRectangle.X, SideViewBitmapRectangle.Y, SideViewBitmapRectangle, GraphicsUnit.Pixel);
            DrawImageGraphics.DrawImage(WarningBitmap, new Rectangle(60, 70, 40, 40), 0, 0, WarningBitmap.Width, WarningBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.WarningBitmapAttributes);

            // Only noContact and error add text. Any other status leaves the icon on screen with
            // no message. The text box starts at x=100, which is the right edge of the icon box
            // (60 + 40).
            switch (updateExcavator.belrobexClass.belrobexStatusEnum)
            {
                case BelrobexClass.BelrobexStatus.noContact:
                    DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Digging_NoContactBelrobex, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush, new RectangleF(100, 70, 540, 600));
                    break;
                case BelrobexClass.BelrobexStatus.error:
                    DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Digging_ProblemBelrobex, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush, new RectangleF(100, 70, 540, 600));
                    break;
            }
        }



        /// <summary>
        /// Draws the battery icon only while the serial port supervisor reports a sensor below its
        /// voltage level. The icon is given the lowest sensor power status. When no sensor is low,
        /// nothing is drawn and nothing is cleared.
        /// </summary>
        private void CheckBatteryLevel()
        {


                if (mainMenuForm.serialPortSupervisor.Sensor_BelowVoltageLevel)
                {
                    batteryPowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.Lowest_Sensor_PowerStatus_IfBelow());
                }
            }


        /// <summary>
        /// Draws at most one calculation-error banner and then a sensor status message, so both can
        /// appear in the same frame.
        /// </summary>
        private void CheckIfError_ThenDraw()
        {

            // Each error kind draws the same frame, icon and text box and differs only in its
            // message. Unlike the side-view error methods, these coordinates go through
            // AdjustToScreenSize with the Width adjustment, so they grow or shrink with the
            // screen. None, and any value not listed, draws no banner.
            switch (updateExcavator.errorCalculationPosition)
            {
                case ErrorCalculationPositon.BucketCalculation:
                    mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawImageGraphics,SizeAndLocationClass.AdjustToScreenSize(new Rectangle(60, 60, 550, 100),SizeAndLocationClass.AdjustMentType.Width), true);

                    DrawImageGraphics.DrawImage(WarningBitmap, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(60, 70, 40, 40), SizeAndLocationClass.AdjustMentType.Width), 0, 0, WarningBitmap.Width, WarningBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.WarningBitmapAttributes);
                    DrawImageGraphics.DrawString(sBucketCalculationsNotValid, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush, SizeAndLocationClass.AdjustToScreenSize(new RectangleF(100, 70, 540, 600), SizeAndLocationClass.AdjustMentType.Width));
                    break;

                case ErrorCalculationPositon.TiltCalculation:
                    mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawImageGraphics, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(60, 60, 550, 100), SizeAndLocationClass.AdjustMentType.Width), true);

                    DrawImageGraphics.DrawImage(WarningBitmap, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(60, 70, 40, 40), SizeAndLocationClass.AdjustMentType.Width), 0, 0, WarningBitmap.Width, WarningBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.WarningBitmapAttributes);
                    DrawImageGraphics.DrawString(sTiltCalculationsNotValid, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush,SizeAndLocationClass.AdjustToScreenSize( new RectangleF(100, 70, 540, 600), SizeAndLocationClass.AdjustMentType.Width));
                    break;
                case ErrorCalculationPositon.ContXContYCalculation:
                    mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(DrawImageGraphics, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(60, 60, 550, 100), SizeAndLocationClass.AdjustMentType.Width), true);

                    DrawImageGraphics.DrawImage(WarningBitmap, SizeAndLocationClass.AdjustToScreenSize( new Rectangle(60, 70, 40, 40) , SizeAndLocationClass.AdjustMentType.Width), 0, 0, WarningBitmap.Width, WarningBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.WarningBitmapAttributes);
                    DrawImageGraphics.DrawString(sContXCalculationsNotValid, font_s20_SA, solidBrushDrawImageClass.DiggingWarningsBrush,SizeAndLocationClass.AdjustToScreenSize(new RectangleF(100, 70, 540, 600), SizeAndLocationClass.AdjustMentType.Width));
                    break;
                case ErrorCalculationPositon.None:
                    break;
                default:
                    break;


          
            }

            // This value is filled only by the out parameter of SensorLossIsHuge. It keeps 0 when
            // the startup branches are taken.
            double lossTime = 0;
           
            // Until sensor startup verification has finished, only the "checking sensors" message
            // is shown, and the packet-loss check is skipped entirely.
            if (mainMenuForm.bjornsSensorStartupStatus != BjornsSensorStartupStatusEnum.StartupverificationFinished)
            {
                DrawRectangleAndTextPointStoredAndMore(mainMenuForm.allTextStrings.Sensor_SensorCheckingSensors, true);
            }
            else
            {
                if (mainMenuForm.bjornsSensorWhenNotStartup == BjornsSensorStatusWhenNotStartup.NotRunning)
                {
                    DrawRectangleAndTextPointStoredAndMore(mainMenuForm.allTextStrings.Sensor_SensorChainNotFuntioning, true);
                }
                else if (UsefulBoolMethods.SensorLossIsHuge(mainMenuForm.serialPortSupervisor.packetLosses, out lossTime))
                {
                    // Reached only when SensorLossIsHuge returned true. The bitmap, its attributes
                    // and the rectangle are created on the first such call and are kept in fields
                    // for later frames.
                    if (sensorBitmap == null)
                    {

                        sensorBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Sensor_ComponentsShowing_195x128();
                                      
                               
                        // The attributes are shared and created only when still null. If the
                        // bitmap is loaded again later, the colour key set earlier is kept as it
                        // was.
                        if (bitmapsGraphicsImageAttDrawImageClass.sensorWarnImageAtt == null)
                        {
                            bitmapsGraphicsImageAttDrawImageClass.sensorWarnImageAtt = new System.Drawing.Imaging.ImageAttributes();
                            // The colour key is taken from the top-left pixel's red, green and
                            // blue. FromArgb with three arguments makes it fully opaque. Pixels of
                            // exactly that colour are then drawn as transparent, which removes the
                            // image's plain background.
                            Color transparentColor = Color.FromArgb(sensorBitmap.GetPixel(0, 0).R, sensorBitmap.GetPixel(0, 0).G, sensorBitmap.GetPixel(0, 0).B);
                            bitmapsGraphicsImageAttDrawImageClass.sensorWarnImageAtt.SetColorKey(transparentColor, transparentColor);

                        }
                        // The rectangle is anchored to the bottom-left corner of the primary
                        // screen, at 195×128 scaled to the screen. For example, if the screen is
                        // 1080 pixels high and the scaled height stays 128, the rectangle's top is
                        // at y=952.
                        sensorWarnRectangle = new Rectangle(0, Screen.PrimaryScreen.Bounds.Height - SizeAndLocationClass.AdjustToScreenSize(128), SizeAndLocationClass.AdjustToScreenSize(195), SizeAndLocationClass.AdjustToScreenSize(128));
                    }
                    // The background colour depends on the loss value. A value above 60 uses
                    // BelowTargetExcavatorBrush. A value of exactly 60 or less uses
                    // ExcavatorBrush.
                    if (lossTime > 60)
                    {
                        DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.BelowTargetExcavatorBrush, sensorWarnRectangle);
                    }
                    else
                    {
                        DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.ExcavatorBrush, sensorWarnRectangle);
                    }
                    // The picture is drawn over the filled background, with its keyed background
                    // colour left transparent.
                    DrawImageGraphics.DrawImage(sensorBitmap, sensorWarnRectangle, 0, 0, sensorBitmap.Width, sensorBitmap.Height, GraphicsUnit.Pixel, bitmapsGraphicsImageAttDrawImageClass.sensorWarnImageAtt);
                    // The first line shows 100 minus the loss value, rounded with Math.Round's
                    // default midpoint-to-even rule, followed by the OK text. For example, a loss
                    // of 37.4 shows "63% ". The second line divides the number of entries in
                    // packetLosses by 8 and rounds the result, so 40 entries show "5s". The text
                    // box is moved 5 pixels right and down from the icon rectangle but keeps the
                    // same size.
                    DrawImageGraphics.DrawString(Math.Round(100 - lossTime, 0).ToString() + "% " + mainMenuForm.allTextStrings.Navigation_OK + "\r\n" + Math.Round(mainMenuForm.serialPortSupervisor.packetLosses.Length / 8.0, 0).ToString() + "s", font_s40_SA, solidBrushDrawImageClass.DiggingHeightBrush, new Rectangle(sensorWarnRectangle.X + 5, sensorWarnRectangle.Y + 5, sensorWarnRectangle.Width, sensorWarnRectangle.Height));

                    DrawFrame(gpsWarnRectangle);
                }

            }


        }



        /// <summary>
        /// A plain wrapper around reDrawPointsStored. Setting it only stores the value and does not
        /// trigger any drawing.
        /// </summary>
        public bool ReDrawPointsStored
        {
            get { return reDrawPointsStored; }
            set { reDrawPointsStored = value; }
        }





    }




}
