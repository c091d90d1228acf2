namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Gravsoft file formats.
    /// </summary>
    internal enum GravsoftFormat
    {
        /// <summary>
        /// Format codes stored in the first four bytes of a binary file; the first three follow on
        /// from 768.
        /// </summary>
        DoubleText = 768,
        SingleText,
        Double,
        Single = 777
    }
}
