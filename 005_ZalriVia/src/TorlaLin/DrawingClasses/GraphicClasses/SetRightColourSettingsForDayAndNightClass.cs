/*
 * Dims colours for a day or night display setting: Dark takes about a quarter off each red, green
 * and blue value, Darker about a third, and Regular or any other value leaves colours unchanged.
 * SetRightColorsBitmap runs the Color overload of ReturnColorAfterSettings on every pixel, and
 * both overloads use the same two private channel helpers.
 */
using System;
using TorlaLin.Enums;
using System.Drawing;
using ZalriVia;

namespace TorlaLin.DrawingClasses.GraphicClasses
{
    public static class SetRightColourSettingsForDayAndNightClass
    {
        /// <summary>
        /// Changes the given bitmap in place with one GetPixel and SetPixel pair per pixel, and
        /// returns that same instance, so anyone holding the bitmap sees the darkened result.
        /// </summary>
        public static Bitmap SetRightColorsBitmap(ColorToShow colorTOSHowIncoming, Bitmap IncomingBitmap)
        {
            // Only Dark and Darker enter the loop; for any other value the bitmap comes back
            // untouched.
            if ((colorTOSHowIncoming != ColorToShow.Regular) && ((colorTOSHowIncoming == ColorToShow.Dark) || (colorTOSHowIncoming == ColorToShow.Darker)))
            {
                for (int i = 0; i < IncomingBitmap.Width; i++)
                {
                    for (int j = 0; j < IncomingBitmap.Height; j++)
                    {
                        IncomingBitmap.SetPixel(i, j, ReturnColorAfterSettings(colorTOSHowIncoming, IncomingBitmap.GetPixel(i, j)));

                    }
                }
            }
            return IncomingBitmap;
        }

        /// <summary>
        /// Unlike the Color overload, every branch builds an opaque colour, since three-argument
        /// FromArgb sets alpha to 255; FromArgb throws if a result falls outside 0 to 255.
        /// </summary>
        public static Color ReturnColorAfterSettings(ColorToShow colorToShowIncoming, int iRed, int iGreen, int iBlue)
        {
            if (colorToShowIncoming == ColorToShow.Regular)
            {
                return Color.FromArgb(iRed, iGreen, iBlue);
            }
            else if (colorToShowIncoming == ColorToShow.Dark)
            {
                return Color.FromArgb(ReturnDarkIntColorValue(iRed), ReturnDarkIntColorValue(iGreen), ReturnDarkIntColorValue(iBlue));
            }
            else if (colorToShowIncoming == ColorToShow.Darker)
            {
                return Color.FromArgb(ReturnDarkerIntColorValue(iRed), ReturnDarkerIntColorValue(iGreen), ReturnDarkerIntColorValue(iBlue));
            }
            else
            {
                return Color.FromArgb(iRed, iGreen, iBlue);
            }
        }
        public static Color ReturnColorAfterSettings(ColorToShow colorToShowIncoming, Color colorIncoming)
        {
            if (colorToShowIncoming == ColorToShow.Regular)
            {
                return colorIncoming;
            }
            else if (colorToShowIncoming == ColorToShow.Dark)
            {
                // The original alpha is passed on, so dimmed colours keep their
                // transparency, as Regular does.
                return Color.FromArgb(colorIncoming.A, ReturnDarkIntColorValue(colorIncoming.R), ReturnDarkIntColorValue(colorIncoming.G), ReturnDarkIntColorValue(colorIncoming.B));
            }
            else if (colorToShowIncoming == ColorToShow.Darker)
            {
                return Color.FromArgb(colorIncoming.A, ReturnDarkerIntColorValue(colorIncoming.R), ReturnDarkerIntColorValue(colorIncoming.G), ReturnDarkerIntColorValue(colorIncoming.B));
            }
            else
            {
                return colorIncoming;
            }
        }

        static int ReturnDarkIntColorValue(int iColorValueIncoming)
        {
            // Math.Round uses banker's rounding by default, so 255 gives 255 - 64 = 191, but 2
            // stays 2 because 0.5 rounds to 0.
            return iColorValueIncoming - ((int)Math.Round(iColorValueIncoming / 4.0, 0));
        }
        static int ReturnDarkerIntColorValue(int iColorValueIncoming)
        {
            // Removes a rounded third, so 255 gives 255 - 85 = 170.
            return iColorValueIncoming - ((int)Math.Round(iColorValueIncoming / 3.0, 0));
        }
    }
}
