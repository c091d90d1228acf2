// The texts of this part are stored hidden and are not decoded here: a token stands for its text
// as its number, so a message or name built from it stays readable as the token.
using System.Globalization;

static partial class StringResolver
{
    internal static string GetString(int token, bool cache)
    {
        string value = token.ToString(CultureInfo.InvariantCulture);
        if (cache) manifestTable.TryAdd(token, value);
        return value;
    }
}
