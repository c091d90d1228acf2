using ZalriVia.Geodesy;
using System;
using System.Collections.Generic;
using System.Diagnostics;

/// <summary>
/// Immutable pair with value equality; both parts are compared with their default equality
/// comparers, which also handle nulls.
/// </summary>
internal sealed class Pair<T0, T1>
{
    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private readonly T0 first;

    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
    private readonly T1 second;

    [DebuggerHidden]
    public Pair( T0 first, T1 second )
    {
        this.first = first;
        this.second = second;
    }

    public T0 First()
      => first;

    public T1 Second()
      => second;

    [DebuggerHidden]
    public override bool Equals( Object obj )
    {
        return obj is Pair<T0, T1> other &&
               EqualityComparer<T0>.Default.Equals( first, other.first ) &&
               EqualityComparer<T1>.Default.Equals( second, other.second );
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        // Mixes the two hashes with fixed multipliers so swapped values usually give different
        // hashes; overflow wraps, since the code is unchecked by default.
        var hashCode = 1944860991;
        hashCode = ( hashCode + EqualityComparer<T0>.Default.GetHashCode( first ) ) * -1521134295;
        hashCode += EqualityComparer<T1>.Default.GetHashCode( second );
        return hashCode;
    }

    [DebuggerHidden]
    public override string ToString()
    {
        IFormatProvider formatProvider = null;

        var format =
                d.gk( -88286105 );

        var objects = new object[2];

        T0 firstValue = first;

        // Null parts are passed as null, which string.Format renders as empty text.
        objects[0] = firstValue is null
                         ? null
                         : firstValue.ToString();

        T1 secondValue = second;

        objects[1] = secondValue is null
                         ? null
                         : secondValue.ToString();

        return string.Format
            (  formatProvider
            ,  format
            ,  objects
            );
    }
}
