/*
 * Immutable value describing one antenna: a display name, a database name, an L1 offset given as a
 * topocentric point, and a float reading. Equality compares all four members and the hash XORs
 * their hashes, so equal values always hash alike.
 */
namespace ZalriVia.GnssPositioning;

using ZalriVia.Geodesy;

#pragma warning disable CA1815 // Override equals and operator equals on value types
public readonly struct GnssAntennaInformation
{
	internal GnssAntennaInformation(string name, string databaseName, TopocentricPoint offsetL1, float current)
	{
		Name = name;
		DatabaseName = databaseName;
		OffsetL1 = offsetL1;
		Current = current;
	}

	public string Name { get; }
	public string DatabaseName { get; }
	public TopocentricPoint OffsetL1 { get; }
	public float Current { get; }

	public static bool operator ==(GnssAntennaInformation left, GnssAntennaInformation right) => left.Equals(right);

	public static bool operator !=(GnssAntennaInformation left, GnssAntennaInformation right) => !left.Equals(right);

	public override bool Equals(object? obj) => obj is GnssAntennaInformation other && Equals(other);

	/// <summary>
	/// Name and DatabaseName must be non-null here and in GetHashCode, since instance methods are
	/// called on both; string comparison is ordinal.
	/// </summary>
	public bool Equals(GnssAntennaInformation other) => Name.Equals(other.Name) && DatabaseName.Equals(other.DatabaseName) && OffsetL1.Equals(other.OffsetL1) && Current.Equals(other.Current);

	public override int GetHashCode() => Name.GetHashCode() ^ DatabaseName.GetHashCode() ^ OffsetL1.GetHashCode() ^ Current.GetHashCode();
}
