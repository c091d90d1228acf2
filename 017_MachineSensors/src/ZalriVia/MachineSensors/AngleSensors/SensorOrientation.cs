namespace ZalriVia.MachineSensors.AngleSensors
{
	/// <summary>
	/// Device spatial position (North-Up-East, North-East-Down, West-North-Down, etc).
	/// </summary>
	public enum SensorOrientation {
		
		/// <summary>
		/// North-Up-East. Configuration #1.
		/// </summary>
		NUE,

		/// <summary>
		/// North-East-Down. Configuration #2.
		/// </summary>
		NED,

		/// <summary>
		/// West-North-Down. Configuration #3.
		/// </summary>
		WND,

		/// <summary>
		/// Unknown position.
		/// </summary>
		Unknown
	}

} // namespace ZalriVia.MachineSensors.AngleSensors
