using System.Diagnostics.CodeAnalysis;
using ZalriVia.Geodesy;

/// <summary>
/// Immutable pair of value-type coordinates, abscissa then ordinate.
/// </summary>
internal readonly struct CoordinatePair<T0> : ICoordinatePair<T0>
    where T0 : struct
{
    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private readonly T0 abscissa;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private readonly T0 ordinate;

    public CoordinatePair( T0 abscissa
                         , T0 ordinate
                         )
    {
        this.abscissa = abscissa;
        this.ordinate = ordinate;
    }

    public T0 Abscissa
      => abscissa;

    public T0 Ordinate
      => ordinate;
}
