using System;

namespace ZalriViaStringMethods
{
    /// <summary>
    /// String helpers shared by the IO, update and database parts (022, 023, 004).
    /// </summary>
    public static class StringDP
    {
        /// <summary>
        /// True when value occurs anywhere in s. The comparison is ordinal, so callers lowercase
        /// both sides when case must not matter.
        /// </summary>
        public static bool Contains(string s, string value)
        {
            return s.IndexOf(value, StringComparison.Ordinal) >= 0;
        }

        /// <summary>
        /// True when toCheck equals one of the strings in toMatch exactly (case-sensitive); an empty
        /// array matches nothing.
        /// </summary>
        public static bool DoesStringMatchAnyInArray(string toCheck, string[] toMatch)
        {
            for (int i = 0; i < toMatch.Length; i++)
            {
                if (toMatch[i] == toCheck)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
