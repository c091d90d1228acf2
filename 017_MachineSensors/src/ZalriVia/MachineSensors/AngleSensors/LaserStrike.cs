namespace ZalriVia.MachineSensors.AngleSensors {
	/// <summary>
	/// Laser ray strike position.
	/// </summary>
	public enum LaserStrike {

		/// <summary>
		/// Nothing detected.
		/// </summary>
		None,

		/// <summary>
		/// Above reference.
		/// </summary>
		Upper,

		/// <summary>
		/// Below reference.
		/// </summary>
		Lower,

		/// <summary>
		/// On grade (reference is hit).
		/// </summary>
		OnGrade
	}

} // namespace ZalriVia.MachineSensors.AngleSensors
