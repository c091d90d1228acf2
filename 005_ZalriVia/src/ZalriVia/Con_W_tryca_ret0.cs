/*
 * Parses text into int, float and double by passing each string through
 * UsefulStringMethods.ReplaceDotWithCommaIfNecessary and then Convert. Whenever parsing throws,
 * the result is zero, so callers cannot tell a failed parse from a real zero.
 */
using System;

namespace ZalriVia
{
    public static class Con_W_tryca_ret0
    {
        public static int ToInt32(string sIncoming)
        {
            int result;
            try
            {
                sIncoming = UsefulStringMethods.ReplaceDotWithCommaIfNecessary(sIncoming);
                // Convert parses with the current culture and accepts no fractional or
                // out-of-range text, so "12,5" or "99999999999" throws here and the method returns
                // 0.
                result = Convert.ToInt32(sIncoming);
            }
            catch
            {
                result = 0;
            }
            return result;
        }

        public static float ToSingle(string sIncoming)
        {
            float result;
            try
            {
                sIncoming = UsefulStringMethods.ReplaceDotWithCommaIfNecessary(sIncoming);
                if (sIncoming != "")
                {
                    result = Convert.ToSingle(sIncoming);
                }
                else
                {
                    result = 0f;
                }
            }
            catch
            {
                result = 0f;
            }
            return result;
        }

        public static double ToDouble(string sIncoming)
        {
            double result;
            try
            {
                if (sIncoming == string.Empty)
                {
                    result = 0.0;
                }
                else
                {
                    sIncoming = UsefulStringMethods.ReplaceDotWithCommaIfNecessary(sIncoming);
                    result = Convert.ToDouble(sIncoming);
                }
            }
            catch
            {
                result = 0.0;
            }
            return result;
        }
    }
}
