namespace ZalriVia.Geodesy
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds two string lists exactly as they were passed in and returns the same references from
    /// First and Second. Because nothing is copied, changes made through either list are visible to
    /// every holder of the pair.
    /// </summary>
    internal readonly struct StringListPair
    {
        private readonly IList<string> first;
        private readonly IList<string> second;

        internal StringListPair(IList<string> first, IList<string> second)
        {
            this.first = first;
            this.second = second;
        }

        internal IList<string> First()
        {
            return this.first;
        }

        internal IList<string> Second()
        {
            return this.second;
        }
    }
}
