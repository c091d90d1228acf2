namespace ZalriVia.MachineSensors.AngleSensors.Jalredor
{
	/// <summary>
	/// Jalredor tilt-rotator's model.
	/// </summary>
	public enum TiltrotatorModel {

		/// <summary>
		/// Can't be identified.
		/// </summary>
		Invalid,

		/// <summary>
		/// 9 tons shaft tiltrotator.
		/// </summary>
		EC209,

		/// <summary>
		/// 14 tons shaft tiltrotator.
		/// </summary>
		EC214,

		/// <summary>
		/// 19 tons shaft tiltrotator.
		/// </summary>
		EC219,

		/// <summary>
		/// 26 tons shaft tiltrotator.
		/// </summary>
		EC226,

		/// <summary>
		/// 10 tons lifting capacity.
		/// </summary>
		EC10,

		/// <summary>
		/// 15 tons lifting capacity.
		/// </summary>
		EC15,

		/// <summary>
		/// 20 tons lifting capacity.
		/// </summary>
		EC20,

		/// <summary>
		/// 30 tons lifting capacity.
		/// </summary>
		EC30,

		/// <summary>
		/// 33 tons shaft tiltrotator.
		/// </summary>
		EC233
	}

} // namespace ZalriVia.MachineSensors.AngleSensors.Jalredor
