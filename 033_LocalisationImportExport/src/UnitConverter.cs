namespace LocalisationImportExport
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Static helper class to convert between units
    /// </summary>
    public static class UnitConverter
    {
        /// <summary>
        /// Multiplying by this converts degrees to radians: 180 degrees × (pi / 180) = pi.
        /// </summary>
        private static double DegToRad = Math.PI / 180;

        /// <summary>
        /// Same input format as GetDegFromText, with the result given in radians.
        /// </summary>
        public static double GetRadFromText(string deegreminutesecTrimble)
        {
            return GetDegFromText(deegreminutesecTrimble) * DegToRad;
        }

        /// <summary>
        /// Given a string with double values expressing decimal representation of degree.
        /// </summary>
        public static double GetDegFromText(string deegreminutesecTrimble)
        {
            // A leading "North" makes the result positive, and "North" is removed from every
            // position in the string before splitting.
            bool north = false;
            if (deegreminutesecTrimble.StartsWith("North"))
            {
                north = true;
                deegreminutesecTrimble = deegreminutesecTrimble.Replace("North", string.Empty);
            }
            // The string must contain degree, minute and second marks, otherwise tmp[1] or tmp[2]
            // is out of range. For example, 10°30'36" gives 10 + 30/60 + 36/3600 = 10.51.
            string[] tmp = deegreminutesecTrimble.Split(new[] { @"°", "'", "\"" }, StringSplitOptions.None);
            double deg = ConvertToDouble(tmp[0]);
            double min = ConvertToDouble(tmp[1]);
            double sec = ConvertToDouble(tmp[2]);
            double ret = deg + min / 60 + sec / 3600;
            if (north)
                ret = Math.Abs(ret);
            return ret;
        }

        /// <summary>
        /// Transform a string to a double value regardless of the format used.
        /// </summary>
        private static double ConvertToDouble(string s)
        {
            // Both comma and dot become the current culture's decimal separator, so "1,5" and
            // "1.5" both parse as 1.5. Thousands separators are not supported, and a value like
            // "1.234,5" fails to parse.
            s = s.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return double.Parse(s);
        }

        /// <summary>
        /// Given a string assure that certain values are given and in that case return a bool corresponding to the string
        /// </summary>
        public static bool GetEast(string s)
        {
            // Matching is by substring: any text containing the letters of the east or west word
            // matches, and anything else throws.
            if (s.ToUpper().Contains("ØST"))
                return true;
            else if (s.ToUpper().Contains("WEST"))
                return false;
            else throw new ArgumentException();
        }

        /// <summary>
        /// Given a string assure that certain values are given and in that case return a bool corresponding to the string
        /// </summary>
        public static bool GetNorth(string s)
        {
            if (s.ToUpper().Contains("NORD"))
                return true;
            else if (s.ToUpper().Contains("SOUTH"))
                return false;
            else throw new ArgumentException();
        }

        /// <summary>
        /// Given a string, transform it into a double, regardless of the format used to express the double
        /// </summary>
        public static double GetDouble(string s)
        {
            // The same normalisation as ConvertToDouble. Empty or null input throws.
            s = s.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return double.Parse(s);
        }
    }
}
