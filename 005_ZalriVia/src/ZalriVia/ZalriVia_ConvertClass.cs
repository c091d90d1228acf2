/*
 * Conversion helpers wrapping System.Convert, several of them usable as string extension methods.
 * The string parsers first pass text through UsefulStringMethods helpers and turn any exception
 * into a fixed result: 0 for doubles and ints, −10000 for floats. The remaining overloads call
 * Convert directly and let its exceptions reach the caller.
 */
using System;

namespace ZalriVia
{
    public static class ZalriVia_ConvertClass
    {
        public static double ToDouble(this string sIncoming)
        {
            try
            {
                sIncoming = UsefulStringMethods.ReplaceDotWithCommaIfNecessary(sIncoming);
                // Rounds to six decimals, so "3,14159265" gives 3.141593; a failure returns 0.
                return System.Math.Round(System.Convert.ToDouble(sIncoming), 6);
            }
            catch
            {
                return 0;
            }
        }
        public static double ToDoubleFull(this string sIncoming)
        {
            try
            {
                if (sIncoming.Length == 0)
                    return 0;
                sIncoming = UsefulStringMethods.ReplaceDotWithCommaIfNecessary(sIncoming);
                return System.Convert.ToDouble(sIncoming);
            }
            catch
            {
                return 0;
            }
        }


        public static string ToString(int iIncoming)
        {
            return System.Convert.ToString(iIncoming);
        }

        public static string ToString(float fIncoming)
        {
            return System.Convert.ToString(fIncoming);
        }

        public static string ToString(double dIncoming)
        {
            return System.Convert.ToString(dIncoming);
        }

        public static string ToString(object oIncoming)
        {
            return System.Convert.ToString(oIncoming);
        }

        public static UInt64 ToUInt64(string sIncoming)
        {
            return System.Convert.ToUInt64(sIncoming);
        }


        public static int ToInt32(char cIncoming)
        {
            // Returns the character's UTF-16 code, not its digit value: '7' gives 55.
            return System.Convert.ToInt32(cIncoming);
        }


        public static int ToInt32(object oIncoming)
        {
            return Convert.ToInt32(oIncoming);
        }

        /// <summary>
        /// Calls REmoveAfterCOmma before parsing; failures such as overflow return 0.
        /// </summary>
        public static int ToInt32(string oIncoming)
        {
            try
            {
                oIncoming = UsefulStringMethods.REmoveAfterCOmma(oIncoming);
                return Convert.ToInt32(oIncoming);
            }
            catch
            {
                return 0;
            }
        }

        #region toSingle
        public static float ToSingle(this string sIncoming)
        {
            try
            {
                sIncoming = UsefulStringMethods.ReplaceDotWithCommaIfNecessary(sIncoming);
                // Failures return −10000 rather than 0, so callers need to test for that value;
                // rounding happens in double and the result is cast back to float.
                return (float)System.Math.Round(System.Convert.ToSingle(sIncoming), 6);
            }
            catch
            {
                return -10000;
            }
        }

        public static float ToSingle(this object oIncoming)
        {
            try
            {
                // Any object goes through Convert.ToString first, so a boxed number is formatted
                // in the current culture before being parsed back.
                return (float)System.Math.Round(0f + System.Convert.ToSingle(UsefulStringMethods.ReplaceDotWithCommaIfNecessary(System.Convert.ToString(oIncoming))), 6);
            }
            catch
            {
                return -10000;
            }
        }
        #endregion


        /// <summary>
        /// Convert.ToBoolean accepts "True" or "False" in any case but throws on text such as "1";
        /// numeric values convert as nonzero giving true.
        /// </summary>
        public static bool ToBoolean(object oIncoming)
        {
            return System.Convert.ToBoolean(oIncoming);
        }
    }
}
