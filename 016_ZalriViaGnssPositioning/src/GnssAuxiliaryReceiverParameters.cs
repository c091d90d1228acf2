/*
 * Immutable value holding an auxiliary receiver's lock flag and two float measurements. Equality
 * is member-wise and the hash is XOR-combined, so the struct can serve as a dictionary key.
 */
namespace ZalriVia.GnssPositioning;

using System;

#pragma warning disable CA1815 // Override equals and operator equals on value types
public readonly struct GnssAuxiliaryReceiverParameters : IEquatable<GnssAuxiliaryReceiverParameters>
{
	internal GnssAuxiliaryReceiverParameters(bool locked, float separation, float inclination)
	{
		Locked = locked;
		Separation = separation;
		Inclination = inclination;
	}

	public bool Locked { get; }
	public float Separation { get; }
	public float Inclination { get; }

	public static bool operator ==(GnssAuxiliaryReceiverParameters left, GnssAuxiliaryReceiverParameters right) => left.Equals(right);

	public static bool operator !=(GnssAuxiliaryReceiverParameters left, GnssAuxiliaryReceiverParameters right) => !left.Equals(right);

	public override bool Equals(object? obj) => obj is GnssAuxiliaryReceiverParameters other && Equals(other);

	/// <summary>
	/// float.Equals treats NaN as equal to NaN, so two instances with a NaN Separation still
	/// compare equal, unlike the float == operator.
	/// </summary>
	public bool Equals(GnssAuxiliaryReceiverParameters other) => Locked.Equals(other.Locked) && Separation.Equals(other.Separation) && Inclination.Equals(other.Inclination);

	public override int GetHashCode() => Locked.GetHashCode() ^ Separation.GetHashCode() ^ Inclination.GetHashCode();
}
