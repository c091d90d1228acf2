namespace DPExtensionMethods
{
    /// <summary>
    /// Stands in for the lookup of this assembly's hidden strings, which is not among the files. The
    /// hidden strings are not recovered: each token gives a marker that matches no input text, so the
    /// callers' removals and separator comparisons leave the text as it is.
    /// </summary>
    internal static class StringDecoder
    {
        internal static string GetString(int token)
        {
            return "\u0001" + token + "\u0001";
        }
    }
}
