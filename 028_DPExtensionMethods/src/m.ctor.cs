namespace DPExtensionMethods
{
    using System;
    using System.Globalization;

    /// <summary>
    /// ExtensionMethods class to add all custom helpers in one single common Namespace that can be used as import for various projects
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Tries to parse the string into an int
        /// </summary>
        public static bool TryParse(string incoming, out int valueOut)
        {
            // Any failure, including a null incoming (Replace on null) or a value outside the int
            // range, lands in the catch, so the method never throws and reports false instead.
            try
            {
                // The configured character is stripped everywhere in the text, not only at the
                // ends, before parsing with the current culture.
                incoming = incoming.Replace(StringDecoder.GetString(1064953567), string.Empty);
                valueOut = int.Parse(incoming);
                return true;
            }
            catch (Exception)
            {
                // The out value is always set to zero on failure, so callers cannot tell a failed
                // parse from parsed zero without the return value.
                valueOut = 0;
                return false;
            }
        }

        /// <summary>
        /// Tries to parse the string into a long
        /// </summary>
        public static bool TryParse(string incoming, out long valueOut)
        {
            try
            {
                incoming = incoming.Replace(StringDecoder.GetString(1064953567), string.Empty);
                valueOut = long.Parse(incoming);
                return true;
            }
            catch (Exception)
            {
                valueOut = 0L;
                return false;
            }
        }

        /// <summary>
        /// Tries to parse the string into a byte
        /// </summary>
        public static bool TryParse(string incoming, out byte valueOut)
        {
            try
            {
                incoming = incoming.Replace(StringDecoder.GetString(1064953567), string.Empty);
                // Values outside 0 to 255, including negatives, make byte.Parse throw and so
                // return false.
                valueOut = byte.Parse(incoming);
                return true;
            }
            catch (Exception)
            {
                valueOut = 0;
                return false;
            }
        }

        /// <summary>
        /// Tries to parse the string into a short
        /// </summary>
        public static bool TryParse(string incoming, out short valueOut)
        {
            try
            {
                incoming = incoming.Replace(StringDecoder.GetString(1064953567), string.Empty);
                // Values outside -32768 to 32767 overflow and return false.
                valueOut = short.Parse(incoming);
                return true;
            }
            catch (Exception)
            {
                valueOut = 0;
                return false;
            }
        }

        /// <summary>
        /// Tries to parse the string into a double
        /// </summary>
        public static bool TryParse(string incoming, out double valueOut)
        {
            try
            {
                // The separator is adapted before the configured character is removed, so a
                // character that the adaptation produces is also subject to that removal.
                incoming = DetermineCorrectDecimal(incoming);
                incoming = incoming.Replace(StringDecoder.GetString(1064953567), string.Empty);
                // This overload parses with the current culture and default styles, which is why
                // the separator was adapted first.
                valueOut = double.Parse(incoming);
                return true;
            }
            catch (Exception)
            {
                valueOut = 0.0d;
                return false;
            }
        }

        /// <summary>
        /// Adapts the decimal separator of the string to the current culture
        /// </summary>
        private static string DetermineCorrectDecimal(string mystring)
        {
            // Only the two separators checked here are adapted; for any other current separator
            // the text passes through unchanged. Both branches swap every occurrence, so text
            // holding both '.' and ',' ends up with the same character twice and then fails to
            // parse.
            if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == StringDecoder.GetString(1064953559))
            {
                mystring = mystring.Replace('.', ',');
            }
            else if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == StringDecoder.GetString(1064953551))
            {
                mystring = mystring.Replace(',', '.');
            }

            return mystring;
        }

        /// <summary>
        /// Checks whether the string contains the given substring
        /// </summary>
        /// <returns>true - if the current string Contains; false - otherwise</returns>
        public static bool Contains(string sOriginalString, string sContains)
        {
            // A sContains longer than sOriginalString makes the upper bound negative, so the loop
            // never runs and false is returned; an empty sContains matches at index 0 and returns
            // true. A null for either argument throws, since no catch is present here.
            for (int iLen = 0; iLen <= sOriginalString.Length - sContains.Length; iLen++)
            {
                // Each pass compares a window of sContains.Length characters starting at iLen, so
                // for "abcd" and "cd" the windows are "ab", "bc", "cd" and the third matches. The
                // comparison is ordinal and case-sensitive.
                if (sOriginalString.Substring(iLen, sContains.Length) == sContains)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tries to parse the string into a short, applying numberStyles and culture information
        /// </summary>
        /// <param name="text">It supports numberStyles and its available in System.Globalization</param>
        /// <param name="numberStyles">for example - NumberStyles.Currency</param>
        /// <param name="cultureInfo">for example - New CultureInfo("en-EN")</param>
        public static bool TryParse(string text, System.Globalization.NumberStyles numberStyles, System.Globalization.CultureInfo cultureInfo, out short result)
        {
            try
            {
                // The same configured character is removed before numberStyles and cultureInfo are
                // applied, so it is stripped even if it is the group or currency symbol of the
                // given culture.
                text = text.Replace(StringDecoder.GetString(1064953567), string.Empty);
                // An invalid numberStyles combination or a null text also ends in the catch and
                // returns false rather than throwing.
                result = short.Parse(text, numberStyles, cultureInfo);
                return true;
            }
            catch (Exception)
            {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Tries to parse the string into an int, applying numberStyles and culture information
        /// </summary>
        /// <param name="text">It supports numberStyles and its available in System.Globalization</param>
        /// <param name="numberStyles">for example - NumberStyles.Currency</param>
        /// <param name="cultureInfo">for example - New CultureInfo("en-EN")</param>
        public static bool TryParse(string text, System.Globalization.NumberStyles numberStyles, System.Globalization.CultureInfo cultureInfo, out int result)
        {
            try
            {
                text = text.Replace(StringDecoder.GetString(1064953567), string.Empty);
                result = int.Parse(text, numberStyles, cultureInfo);
                return true;
            }
            catch (Exception)
            {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Tries to parse the string into a long, applying numberStyles and culture information
        /// </summary>
        /// <param name="text">It supports numberStyles and its available in System.Globalization</param>
        /// <param name="numberStyles">for example - NumberStyles.Currency</param>
        /// <param name="cultureInfo">for example - New CultureInfo("en-EN")</param>
        public static bool TryParse(string text, System.Globalization.NumberStyles numberStyles, System.Globalization.CultureInfo cultureInfo, out long result)
        {
            try
            {
                text = text.Replace(StringDecoder.GetString(1064953567), string.Empty);
                result = long.Parse(text, numberStyles, cultureInfo);
                return true;
            }
            catch (Exception)
            {
                result = 0L;
                return false;
            }
        }

        /// <summary>
        /// Tries to parse the string into a byte, applying numberStyles and culture information
        /// </summary>
        /// <param name="text">It supports numberStyles and its available in System.Globalization</param>
        /// <param name="numberStyles">for example - NumberStyles.Currency</param>
        /// <param name="cultureInfo">for example - New CultureInfo("en-EN")</param>
        public static bool TryParse(string text, System.Globalization.NumberStyles numberStyles, System.Globalization.CultureInfo cultureInfo, out byte result)
        {
            try
            {
                text = text.Replace(StringDecoder.GetString(1064953567), string.Empty);
                result = byte.Parse(text, numberStyles, cultureInfo);
                return true;
            }
            catch (Exception)
            {
                result = 0;
                return false;
            }
        }
    }
}
