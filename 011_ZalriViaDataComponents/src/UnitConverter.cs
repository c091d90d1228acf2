/*
 * Converts degree-minute-second text to decimal degrees or radians, reads hemisphere letters, and
 * parses numbers written with either a dot or a comma as the decimal mark, whatever the current
 * culture.
 */
using System;

namespace ZalriVia.Data.Components
{
    public static class UnitConverter
    {
        //variable static

        private static readonly double deg2rad = (1.0 / 180.0) * Math.PI;

        //methode static

        public static double GetRadFromText(string degreeminutesecTrimble)
        {
            // Same parse as GetDegFromText, then scaled by π/180: 90°0'0" gives π/2.
            double degree = GetDegFromText(degreeminutesecTrimble);
            degree *= deg2rad;
            return degree;
        }

        public static double GetDegFromText(string deegreminutesecTrimble)
        {
            bool signeNegatif = false;

            if(deegreminutesecTrimble.StartsWith("-"))
            {
                signeNegatif = true;
                // Replace removes every '-', not only the leading one; the sign is put back after
                // the sum.
                deegreminutesecTrimble = deegreminutesecTrimble.Replace("-", "");
            }

            // Needs at least three parts or the indexing below throws: 12°30'36" splits into 12,
            // 30, 36 and an empty tail, giving 12 + 30/60 + 36/3600 = 12.51.
            string[] split = deegreminutesecTrimble.Split(new String[] { "°", "'", "\"" }, StringSplitOptions.None);
            double degree = Parse(split[0]);
            double minute = Parse(split[1]);
            double seconde = Parse(split[2]);

            double answer = ((double)degree) + ((double)minute / 60.0) + (seconde / 3600.0);

            if (signeNegatif)
                answer = -answer;

            return answer;
        }

        private static double Parse(string s)
        {
            // Both '.' and ',' become the current culture's decimal mark, so 1.5 and 1,5 both
            // parse as 1.5; a group separator cannot be used.
            s = s.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return double.Parse(s);
        }

        public static bool GetEast(string s)
        {
            // Letter case is ignored and E is tested before W, so any text holding an E returns
            // true; text with neither letter throws ArgumentException.
            if (s.ToUpper().Contains("E"))
                return true;
            else if (s.ToUpper().Contains("W"))
                return false;
            throw new ArgumentException();

        }

        public static bool GetNorth(string s)
        {
            // Same test as GetEast, with N checked before S.
            if (s.ToUpper().Contains("N"))
                return true;
            else if (s.ToUpper().Contains("S"))
                return false;
            throw new ArgumentException();
        }

        public static double GetDouble(string s)
        {
            s = s.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return double.Parse(s);
        }
    }
}
