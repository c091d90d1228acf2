/*
 * Holds reusable GDI+ image attributes whose color keys make one exact color transparent when
 * bitmaps are drawn with them.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZalriVia.DrawingClasses
{
    public class BitmapsGraphicsImageAttDrawImageClass
    {
        public ImageAttributes gpsWarnImageAtt;

        public ImageAttributes ImageAttributesReferencePictures;

        public ImageAttributes ImageAttributesTargetBall;

        public ImageAttributes sensorWarnImageAtt;

        public ImageAttributes WarningBitmapAttributes;

        public BitmapsGraphicsImageAttDrawImageClass()
        {
            ImageAttributesReferencePictures = new ImageAttributes();
            // Low and high keys are equal, so only pixels exactly matching ColorDP.ZalriViaGrey
            // drop out; near shades stay visible.
            ImageAttributesReferencePictures.SetColorKey(ColorDP.ZalriViaGrey, ColorDP.ZalriViaGrey);
            WarningBitmapAttributes = new ImageAttributes();
            // Warning bitmaps lose only pixels of exactly this RGB value.
            WarningBitmapAttributes.SetColorKey(Color.FromArgb(93, 137, 198), Color.FromArgb(93, 137, 198));
            ImageAttributesTargetBall = new ImageAttributes();
            // Target-ball images use their own single-color key, independent of the others.
            ImageAttributesTargetBall.SetColorKey(Color.FromArgb(100, 151, 38), Color.FromArgb(100, 151, 38));
        }

        public void Dispose()
        {
        }
    }
}
