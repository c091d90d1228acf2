/*
 * Describes one grid file as an immutable value: its name, byte size, start and end points,
 * per-step resolution, and column and row counts. The secondary constructor builds a value from
 * name and size only, with default points and zero columns and rows. Equality and hashing use all
 * seven stored values, with the name compared ordinally.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GridInterpolations;

[DebuggerDisplay("{" + nameof(FileName) + "}")]
public readonly struct GridFileProperties<T>(string fileName, long size, T start, T end, T resolution, int columns, int rows) : IEquatable<GridFileProperties<T>>
    where T : IPoint
{
    /// <summary>
    /// Hides the backing fields so the debugger lists only the public properties.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string FileNameValue = fileName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly long FileSizeValue = size;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T StartValue = start;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T EndValue = end;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T ResolutionValue = resolution;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly int ColumnsValue = columns;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly int RowsValue = rows;

    /// <summary>
    /// A file known only by name and size, without grid extent; -1 is a missing file.
    /// </summary>
    public GridFileProperties(string fileName, long fileSize = -1) : this(fileName, fileSize, default!, default!, default!, 0, 0)
    {
    }

    /// <summary>
    /// Any negative size counts as missing, including the -1 default; a zero-byte file still
    /// exists.
    /// </summary>
    public bool Exists => Size > -1;

    public string FileName => FileNameValue;

    public long Size => FileSizeValue;

    public T Start => StartValue;

    public T End => EndValue;

    public T Resolution => ResolutionValue;

    public int Columns => ColumnsValue;

    public int Rows => RowsValue;

    /// <summary>
    /// Product of the two dimensions: for example, 4 columns by 3 rows gives 12, and a name-only
    /// value gives 0.
    /// </summary>
    public int Count => Columns * Rows;

    public static bool operator ==(GridFileProperties<T> left, GridFileProperties<T> right) => left.Equals(right);

    public static bool operator !=(GridFileProperties<T> left, GridFileProperties<T> right) => !left.Equals(right);

    public override bool Equals(object? obj) => obj is GridFileProperties<T> key && Equals(key);

    public bool Equals(GridFileProperties<T> other) => FileName.Equals(other.FileName, StringComparison.Ordinal) && Size.Equals(other.Size) && Start.Equals(other.Start) && End.Equals(other.End) && Resolution.Equals(other.Resolution) && Columns.Equals(other.Columns) && Rows.Equals(other.Rows);

    /// <summary>
    /// XOR of every field's hash, so values that are equal under Equals hash alike.
    /// </summary>
    public override int GetHashCode() => FileName.GetHashCode() ^ Size.GetHashCode() ^ Start.GetHashCode() ^ End.GetHashCode() ^ Resolution.GetHashCode() ^ Columns.GetHashCode() ^ Rows.GetHashCode();
}
