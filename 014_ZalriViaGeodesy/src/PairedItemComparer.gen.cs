using ZalriVia.Geodesy;

/// <summary>
/// Holds two points of the same type, as read-only fields set once in the constructor.
/// </summary>
internal readonly struct PointPair<T0> where
    T0 : IPoint
{
    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private readonly T0 first;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private readonly T0 second;

    public PointPair( T0 first
                    , T0 second
                    )
    {
        this.first = first;
        this.second = second;
    }

    public T0 First()
      => first;

    public T0 Second()
      => second;
}
