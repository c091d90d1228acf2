using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using TorlaLin.Forms.MainMenu;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {

        public void RecalcalculateBucketViewValues()
        {
            // Each call flips between two states. Entering full screen multiplies the font,
            // lengths and scale by fRecalc, and leaving divides by it. The calls must alternate,
            // or the backups and fRecalc get overwritten and the sizes drift.
            if (bBigBucketView)
            {
                
                textBucketViewLocation = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Point(300, 200), false);

                // Backup the original values here.
                iOriginalBucketViewHeight      = updateExcavator.iBucketViewHeight;
                // These backups must be taken before the rectangle, rotation point and sizes below
                // are replaced.
                iOriginalBucketViewWidth       = updateExcavator.iHalfOfBucketViewWidth;
                // fRecalc is derived from this saved original width. For example, if the original
                // width plus the adjusted margin were 600 on a 1920-wide screen, fRecalc would be
                // 3.2.
                OriginalBucketViewSize         = pBucketViewBitmapRectangle;
                pOriginalBucketViewRot         = updateExcavator.pBucketViewBucketRotationPoint;

                // Set the recalculation ratio here too.
                fRecalc = (float)mainMenuForm.ComputerScreenResolution.Width /
                          (OriginalBucketViewSize.Width +
                          ZalriVia.SizeAndLocationClass.AdjustToScreenSize(100, false));   // Note: the 100 is there to make it a bit easier to see all of the image, so it’s smaller than the maximum ratio.

                // The height and width at the end of this branch are derived from this scaled
                // value, so it must be updated before them.
                updateExcavator.MeterEqualsPixelsBucketView = updateExcavator.MeterEqualsPixelsBucketView * fRecalc;

                // For the bucket view, assign the new rectangle/window size (resolution).
                pBucketViewBitmapRectangle = new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);

                BucketViewBitmap.Dispose();
                // The old bitmap is disposed before it is replaced, so its GDI handle is not left
                // open.
                BucketViewBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);

                // Obtain the new rotation point for the digging bucket.
                updateExcavator.pBucketViewBucketRotationPoint = new Point((int)Math.Round((mainMenuForm.ComputerScreenResolution.Width / (double)2)),
                        (int)Math.Round(mainMenuForm.ComputerScreenResolution.Height / (double)3 +
                        ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40, false)));

                // The font is recreated rather than resized, because Font is immutable.
                backToolFont = new Font(backToolFont.Name, backToolFont.Size * fRecalc, backToolFont.Style);


                for (int i = 0; i < updateExcavator.fLengthOriginalBucketViewPointsToRotationPoint.Length; i++)
                {
                    // These lengths are scaled in place. The exit branch only undoes this by
                    // dividing by the same fRecalc.
                    updateExcavator.fLengthOriginalBucketViewPointsToRotationPoint[i] = updateExcavator.fLengthOriginalBucketViewPointsToRotationPoint[i] * fRecalc;
                }

                BucketViewGraphics.Dispose();
                // The Graphics must be recreated after the bitmap is replaced, or drawing would
                // still target the disposed bitmap.
                BucketViewGraphics = Graphics.FromImage(BucketViewBitmap);

                // Obtain the new values for the digging bucket heights.
                updateExcavator.iBucketViewHeight = (int)Math.Round((mainMenuForm.ex.ReadBuFrontLength(mainMenuForm.ex.ReadCurrentBucket()) * updateExcavator.MeterEqualsPixelsBucketView), 0);
                updateExcavator.iHalfOfBucketViewWidth = (int)Math.Round((mainMenuForm.ex.ReadBuWidthLength(mainMenuForm.ex.ReadCurrentBucket()) * updateExcavator.MeterEqualsPixelsBucketView / 2), 0);

            }
            else
            {

                textBucketViewLocation = new Point(10, 10);


                // This divides by the fRecalc computed when full screen was entered.
                backToolFont = new Font(backToolFont.Name, backToolFont.Size / fRecalc, backToolFont.Style);


                // Restore the original values here.
                updateExcavator.iBucketViewHeight                   = iOriginalBucketViewHeight;
                updateExcavator.iHalfOfBucketViewWidth              = iOriginalBucketViewWidth;
                pBucketViewBitmapRectangle                          = OriginalBucketViewSize;
                // The scale is restored from the stored original, not divided back, so it carries
                // no rounding drift.
                updateExcavator.MeterEqualsPixelsBucketView         = updateExcavator.fOriginalMeterEqualsPixelsBucketView;

                // For the bucket view, assign the new rectangle/window size (resolution).
                BucketViewBitmap.Dispose();
                BucketViewBitmap = new Bitmap(OriginalBucketViewSize.Width, OriginalBucketViewSize.Height);

                // Obtain the new rotation point for the digging bucket.
                updateExcavator.pBucketViewBucketRotationPoint = pOriginalBucketViewRot;

                for (int i = 0; i < updateExcavator.fLengthOriginalBucketViewPointsToRotationPoint.Length; i++)
                {
                    // Repeated multiply and divide in float can leave small rounding differences.
                    updateExcavator.fLengthOriginalBucketViewPointsToRotationPoint[i] = updateExcavator.fLengthOriginalBucketViewPointsToRotationPoint[i] / fRecalc;
                }

                BucketViewGraphics.Dispose();
                BucketViewGraphics = Graphics.FromImage(BucketViewBitmap);
            }

            // Obtain the 'Digging tolerance' pixels for bucket view.
            iHalfOfDiggingToleranceBucketView = (int)Math.Round((fHalfOfDiggingTolerance * updateExcavator.MeterEqualsPixelsBucketView));

            // The tolerance line is recomputed in both branches, so its width follows the current
            // pixel scale.
            pensDrawImageClass.BucketViewLevelPen.Width = (float)Math.Round((fDiggingTolerance * updateExcavator.MeterEqualsPixelsBucketView));
        }

    }
}
