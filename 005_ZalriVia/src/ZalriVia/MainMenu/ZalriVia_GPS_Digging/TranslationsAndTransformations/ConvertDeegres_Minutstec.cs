/*
 * Converts angles between radians, decimal degrees and packed degree-minute values such as those
 * in NMEA GGA sentences (ddmm.mmmm latitude, dddmm.mmmm longitude), and reads packed dddmmss
 * values. The radian formatters convert to degrees and call the degree formatters. The parsers
 * split a packed number into degrees, minutes and seconds, then finish through rad_deg_min_sec or
 * deg_deg_min_sec.
 */
using System;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations
{
    static class ConvertDeegres_Minutstec
    {

        /// <summary>
        /// Used in Port classes
        /// </summary>
        /// <param name="radIncoming"></param>
        /// <returns></returns>
        internal static string deegreminutesdecimalggaformat_radlongitude(double radIncoming)
        {
            // 360/(2π) turns radians into degrees, e.g. π/4 becomes 45.
            radIncoming = radIncoming * 360 / (2 * Math.PI);
            return deegreminutesdecimalggaformat_deglongitude(radIncoming);
        }


        internal static string deegreminutesdecimalggaformat_deglongitude(double deegreIncoming)
        {
            // NaN is caught first and returned as a fixed zero string, so it never reaches Floor
            // or ToString.
            if (double.IsNaN(deegreIncoming) == true)
            {
                return "0000.0000";
            }
            // Math.Floor rounds toward negative infinity, so -12.5 gives degrees -13 and a
            // fraction of 0.5, which becomes 30 minutes.
            double deegres = Math.Floor(deegreIncoming);
            deegreIncoming = deegreIncoming - deegres;
            deegreIncoming = deegreIncoming * 60;
            // Example: 12.5125° gives degrees 12 and fraction 0.5125, which becomes 30.75 minutes.
            double minutes = deegreIncoming;

            if (minutes == 0)
            {
                return UsefulStringMethods.GetWithThreeBeforeCommaAndNoneAfter(deegres.ToString())
                   + UsefulStringMethods.GetWithTwoBeforeCommaAndNoneAfter(Math.Floor(minutes).ToString()) + ".00000";
            }
            else
            {
                // The minute decimals come from the text of the minutes rounded to 8 places, split
                // on both ',' and '.' so either culture's decimal separator works. For 30.75 the
                // part after the separator is "75", giving "01230.75". Whole minutes have no
                // separator and get "00000". The number of decimals follows the value and is not
                // padded.
                string[] minuteParts = Math.Round(minutes, 8).ToString().Split(new char[] { ',', '.' });
                return UsefulStringMethods.GetWithThreeBeforeCommaAndNoneAfter(deegres.ToString())
                  + UsefulStringMethods.GetWithTwoBeforeCommaAndNoneAfter(Math.Floor(minutes).ToString()) + "." + (minuteParts.Length > 1 ? minuteParts[1] : "00000");
            }

        }

        internal static string deegreminutesdecimalggaformat_radlatitude(double radIncoming)
        {
            radIncoming = radIncoming * 360 / (2 * Math.PI);
            return deegreminutesdecimalggaformat_deglatitude(radIncoming);
        }


        internal static string deegreminutesdecimalggaformat_deglatitude(double deegreIncoming)
        {
            // Unlike the longitude formatter, NaN is checked after the zero-minute test. NaN
            // minutes never equal zero, and deegreIncoming then holds the NaN minutes, so NaN
            // still ends in the last branch.
            double deegres = Math.Floor(deegreIncoming);
            deegreIncoming = deegreIncoming - deegres;
            deegreIncoming = deegreIncoming * 60;
            double minutes = deegreIncoming;

            if (minutes == 0)
            {
                return UsefulStringMethods.GetWithTwoBeforeCommaAndNoneAfter(deegres.ToString())
                    + UsefulStringMethods.GetWithTwoBeforeCommaAndNoneAfter(Math.Floor(minutes).ToString()) + ".00000";
            }
            else if(double.IsNaN(deegreIncoming)==false)
            {
                string[] minuteParts = Math.Round(minutes, 8).ToString().Split(new char[] { ',', '.' });
                return UsefulStringMethods.GetWithTwoBeforeCommaAndNoneAfter(deegres.ToString())
                    + UsefulStringMethods.GetWithTwoBeforeCommaAndNoneAfter(Math.Floor(minutes).ToString()) + "." + (minuteParts.Length > 1 ? minuteParts[1] : "00000");
            }
            else
            {
                return "0000.0000";
            }

        }

        internal static double rad_deegreminutesdecimal(double deegreminutesdecimalIncoming)
        {
            // Example: 5530.5 gives degrees floor(55.305) = 55 and minutes 30.5, which is 55 +
            // 30.5/60 = 55.50833° before conversion.
            double deegres = Math.Floor(deegreminutesdecimalIncoming / 100);
            double minutesAndDecimals = deegreminutesdecimalIncoming - deegres * 100;

            return rad_deg_min_sec(deegres, minutesAndDecimals, 0);
        }

        internal static double deg_deegreminutesdecimal(double deegreminutesdecimalIncoming)
        {
            double deegres = Math.Floor(deegreminutesdecimalIncoming / 100);
            double minutesAndDecimals = deegreminutesdecimalIncoming - deegres * 100;

            return deg_deg_min_sec(deegres, minutesAndDecimals, 0);
        }

        internal static double deg_deegreminutessecdecimal(double deegreminutesdecimalIncoming)
        {
            // Example: 1234530 gives degrees 123 and remainder 4530. The remainder splits into 45
            // minutes and 30 seconds, which is 123.7583°.
            double deegres = Math.Floor(deegreminutesdecimalIncoming / 10000);
            double minutesAndDecimals = deegreminutesdecimalIncoming - deegres * 10000;
            double minutes = Math.Floor(minutesAndDecimals / 100);
            minutesAndDecimals = minutesAndDecimals - minutes * 100;
            double seconds = minutesAndDecimals;

            return deg_deg_min_sec(deegres, minutes, seconds);
        }

        internal static double rad_deegreminutessecdecimal(double deegreminutesdecimalIncoming)
        {
            // Same split as deg_deegreminutessecdecimal, finished in radians.
            double deegres = Math.Floor(deegreminutesdecimalIncoming / 10000);
            double minutesAndDecimals = deegreminutesdecimalIncoming - deegres * 10000;
            double minutes = Math.Floor(minutesAndDecimals / 100);
            minutesAndDecimals = minutesAndDecimals - minutes * 100;
            double seconds = minutesAndDecimals;

            return rad_deg_min_sec(deegres, minutes, seconds);
        }


        /// <summary>
        /// 
        /// returns coordinate in radian
        /// 
        /// </summary>
        /// <param name="decimaldeegresIncoming"></param>
        /// <param name="decimalMinutesIncoming"></param>
        /// <param name="secondsIncoming"></param>
        /// <returns></returns>
        internal static double rad_deg_min_sec(double decimaldeegresIncoming, double decimalMinutesIncoming, double secondsIncoming)
        {
            // Each part is scaled separately by π/180, with minutes divided by 60 and seconds by
            // 3600.
            double notReturnedInRadians = decimaldeegresIncoming * (2 * Math.PI / 360) +
                decimalMinutesIncoming * (2 * Math.PI / 360) / 60 + 
                secondsIncoming * (2 * Math.PI / 360) / 3600;

            return notReturnedInRadians;
        }

        internal static double deg_deg_min_sec(double decimaldeegresIncoming, double decimalMinutesIncoming, double secondsIncoming)
        {

            // The parts are simply added, so degrees -12 with minutes 30 give -11.5, not -12.5.
            double notReturnedInDegrees = decimaldeegresIncoming + decimalMinutesIncoming / 60 + secondsIncoming / 3600;

            return notReturnedInDegrees;
        }
    }
}
