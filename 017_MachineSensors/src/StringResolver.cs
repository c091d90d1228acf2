/*
 * Returns strings by integer token, answering from a concurrent cache when the token is present
 * and otherwise deferring to the GetString(token, true) overload.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

static partial class StringResolver
{
    private static ConcurrentDictionary<int, string> manifestTable = new ConcurrentDictionary<int, string>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetString(int token)
    {
        string value;
        if (manifestTable.TryGetValue(token, out value)) return value;
        return GetString(token, true);
    }
}
