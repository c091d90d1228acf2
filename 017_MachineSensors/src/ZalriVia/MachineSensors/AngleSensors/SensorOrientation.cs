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
		Unknown,

		/// <summary>
		/// Configuration #1 as the main program names it: the case lies left side up.
		/// </summary>
		LeftFacingUp = NUE,

		/// <summary>
		/// Configuration #2, used to calibrate in the YZ plane.
		/// </summary>
		YZPlane = NED,

		/// <summary>
		/// Configuration #3, used to calibrate in the other planes.
		/// </summary>
		XZPlane = WND
	}

} // namespace ZalriVia.MachineSensors.AngleSensors
