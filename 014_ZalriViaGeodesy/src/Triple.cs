/*
 * Immutable value holding three items of one type in order, read back through First, Second and
 * Third; as a readonly struct it is copied by value.
 */
using System.Diagnostics;

internal readonly struct Triple<T>
{
	internal Triple(T first, T second, T third)
	{
		this.first = first;
		this.second = second;
		this.third = third;
	}

	internal T First()
	{
		return this.first;
	}

	internal T Second()
	{
		return this.second;
	}

	internal T Third()
	{
		return this.third;
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly T first;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly T second;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly T third;
}
