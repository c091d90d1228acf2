// The texts of this part are stored hidden and are not decoded here: a token stands for its text
// as its number, so a log line or name built from it stays readable as the token.
using System.Globalization;

namespace ZalriVia.SensorService
{
    internal static class StringResources
    {
        internal static string GetString(int token)
        {
            return token.ToString(CultureInfo.InvariantCulture);
        }
    }
}
