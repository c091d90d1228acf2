/*
 * Converts numeric text to a double by replacing every point and every comma with the current
 * culture's decimal separator, then calling Double.Parse, so 12.5 and 12,5 both give 12.5. Text
 * with thousands separators, such as 1,234.5, ends up with two separators and fails to parse.
 */
using System;
using System.Globalization;

namespace LocalisationImportExport
{
    public static class UnitConverter
    {
        private static double deg2rad = (Math.PI/180.0);

        private static double Parse(string s)
        {
            s = s.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                .Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return Double.Parse(s);
        }

        public static double GetDouble(string s)
        {
            s = s.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                .Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return Double.Parse(s);
        }
    }
}
