namespace ZalriVia.Business.Entities
{
	/// <summary>
	/// Values start at 1, so default(CoordinateSystemDirection) is 0, which matches no named
	/// member.
	/// </summary>
	public enum CoordinateSystemDirection : int
	{
		NorthEast = 1,
		/// <summary>
		/// NorthWest has no explicit value, so it takes 2; inserting a member above it would shift
		/// that number.
		/// </summary>
		NorthWest,
		// The main program names the same two systems by the sign of the east axis.
		EastPositive = NorthEast,
		WestPositive = NorthWest
	}
}
