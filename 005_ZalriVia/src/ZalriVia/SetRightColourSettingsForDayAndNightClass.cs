using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace ZalriVia {
    /// <summary>
    /// Maps colours and bitmaps to the Regular, Dark or Darker shade chosen for day or night
    /// viewing.
    /// </summary>
    static class SetRightColourSettingsForDayAndNightClass {

        /// <summary>
        /// set right colors for bitmapObject
        /// </summary>
        /// <param name="colorTOSHowIncoming"></param>
        /// <param name="IncomingBitmap"></param>
        /// <returns></returns>
        static internal Bitmap SetRightColorsBitmap(ColorToShow colorTOSHowIncoming, Bitmap IncomingBitmap
            ) {
            switch (colorTOSHowIncoming) {
                case ColorToShow.Regular:
                    break;

                case ColorToShow.Dark:
                case ColorToShow.Darker:
                    // Dark and Darker change the passed bitmap pixel by pixel and return that same
                    // object, so the caller's bitmap is altered and running this twice darkens it
                    // twice.
                    for (int iX = 0; iX < IncomingBitmap.Width; iX++) {
                        for (int iY = 0; iY < IncomingBitmap.Height; iY++) {
                            // Each call of GetPixel and SetPixel costs one call per pixel, so a
                            // 100 by 100 bitmap takes 10000 of each.
                            IncomingBitmap.SetPixel(iX, iY, ReturnColorAfterSettings(colorTOSHowIncoming, IncomingBitmap.GetPixel(iX, iY)));
                        }
                    }

                    break;
            }

            return IncomingBitmap;

        }


        /// <summary>
        /// Return Color To draw with right shade, using ints for colors
        /// </summary>
        /// <param name="colorToShowIncoming"></param>
        /// <param name="iRed"></param>
        /// <param name="iGreen"></param>
        /// <param name="iBlue"></param>
        /// <returns></returns>
        static internal Color ReturnColorAfterSettings(ColorToShow colorToShowIncoming, int iRed, int iGreen, int iBlue) {
            switch (colorToShowIncoming) {
                case ColorToShow.Regular:
                    return Color.FromArgb(iRed, iGreen, iBlue);
                case ColorToShow.Dark:
                    // Each channel is darkened on its own, so the hue stays about the same and
                    // only the brightness drops.
                    return Color.FromArgb(ReturnDarkIntColorValue(iRed), ReturnDarkIntColorValue(iGreen), ReturnDarkIntColorValue(iBlue));
                case ColorToShow.Darker:
                    return Color.FromArgb(ReturnDarkerIntColorValue(iRed), ReturnDarkerIntColorValue(iGreen), ReturnDarkerIntColorValue(iBlue));
                default:
                    return Color.FromArgb(iRed, iGreen, iBlue);

            }
        }




        /// <summary>
        /// Change colors from regular to Dark of Darker
        /// </summary>
        /// <param name="colorToShowIncoming"></param>
        /// <param name="colorIncoming"></param>
        /// <returns></returns>
        static internal Color ReturnColorAfterSettings(ColorToShow colorToShowIncoming, Color colorIncoming) {
            switch (colorToShowIncoming) {
                case ColorToShow.Regular:
                    return colorIncoming;
                case ColorToShow.Dark:
                    // The original alpha is passed on, so dimmed colours keep their
                    // transparency, as Regular does.
                    return Color.FromArgb(colorIncoming.A, ReturnDarkIntColorValue((int)colorIncoming.R), ReturnDarkIntColorValue((int)colorIncoming.G), ReturnDarkIntColorValue((int)colorIncoming.B));
                case ColorToShow.Darker:
                    return Color.FromArgb(colorIncoming.A, ReturnDarkerIntColorValue((int)colorIncoming.R), ReturnDarkerIntColorValue((int)colorIncoming.G), ReturnDarkerIntColorValue((int)colorIncoming.B));
                default:
                    return colorIncoming;
            }

        }


        /// <summary>
        /// Return int colorvalue decreased
        /// </summary>
        /// <param name="iColorValueIncoming"></param>
        /// <returns></returns>
        static private int ReturnDarkIntColorValue(int iColorValueIncoming) {
            // Removes a quarter of the channel, rounded, so 200 gives 150, 255 gives 191 and 0
            // stays 0; values in 0 to 255 stay in range.
            return iColorValueIncoming - (int)Math.Round((double)iColorValueIncoming / 4.0, 0);
        }

        static private int ReturnDarkerIntColorValue(int iColorValueIncoming) {
            // Removes a third of the channel, rounded, so 255 gives 170 and 90 gives 60.
            return iColorValueIncoming - (int)Math.Round((double)iColorValueIncoming / 3.0, 0);
        }
    }
}
