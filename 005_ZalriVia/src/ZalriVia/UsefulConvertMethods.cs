using System;

namespace ZalriVia
{
    /// <summary>
    /// Strict converters: unlike Con_W_tryca_ret0 and ZalriVia_ConvertClass, a text that is not a
    /// number throws, so a caller can refuse it.
    /// </summary>
    public static class UsefulConvertMethods
    {
        /// <summary>
        /// The number in the text, with a dot or the culture's separator as decimal separator.
        /// Throws FormatException (or ArgumentNullException) when it is not a number.
        /// </summary>
        public static double ToDouble(string sIncoming)
        {
            if (sIncoming == null)
            {
                throw new ArgumentNullException(nameof(sIncoming));
            }
            return Convert.ToDouble(UsefulStringMethods.ReplaceDotWithCommaIfNecessary(sIncoming));
        }
    }
}
