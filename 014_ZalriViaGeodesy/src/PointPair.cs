/*
 * Immutable pair of points of one IPoint type, kept in order and read back through First and
 * Second, with its fields hidden from the debugger view.
 */
using System.Diagnostics;
using ZalriVia.Geodesy;

internal readonly struct PointPair<TPoint> where TPoint : IPoint
{
	internal PointPair(TPoint first, TPoint second)
	{
		this.first = first;
		this.second = second;
	}

	internal TPoint First()
	{
		return this.first;
	}

	internal TPoint Second()
	{
		return this.second;
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly TPoint first;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly TPoint second;
}
