namespace ZalriVia.MachineSensors.AngleSensors.Jalredor
{
	/// <summary>
	/// Data transmission scheme.
	/// </summary>
	public enum TransmissionMode
	{
		/// <summary>
		/// Transmitted data are free-running. The master and slave may transmit without synchronization.
		/// </summary>
		Asynchronous,

		/// <summary>
		/// Transmitted data are synchronized. Transmission must occur between master and slave at the same clock rate.
		/// </summary>
		Synchronous
	}

} // namespace ZalriVia.MachineSensors.AngleSensors.Jalredor
