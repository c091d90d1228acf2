namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// The format identifier in the first four bytes of a binary Gravsoft grid. Grav3 is the binary
    /// grid of single floats (777, as <see cref="GravsoftFormat.Single"/>); the other layouts are
    /// recognised but not read.
    /// </summary>
    internal enum BinaryArrayFileFormat
    {
        Grav3 = 777,
        Float32Grav3,
        Float64Grav3,
        Long64Grav3,
    }
}
