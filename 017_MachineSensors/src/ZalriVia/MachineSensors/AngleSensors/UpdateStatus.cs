using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
	/// <summary>
	/// Firmware update status.
	/// </summary>
	public enum UpdateStatus 
	{
		/// <summary>
		/// Idling.
		/// </summary>
		Idle,

		/// <summary>
		/// Currently in progress.
		/// </summary>
		InProgress,

		/// <summary>
		/// Firmware file has been transferred successfully.
		/// </summary>
		Success,

		/// <summary>
		/// Size mismatch.
		/// </summary>
		ErrSize,

		/// <summary>
		/// Packet checksum error.
		/// </summary>
		ErrPacketChkSum,

		/// <summary>
		/// Ack/Nak packet timeout exceeded.
		/// </summary>
		ErrTimeout,

		/// <summary>
		/// File checksum error.
		/// </summary>
		ErrFwChkSum,

		/// <summary>
		/// Other error (please see Exception field for more information).
		/// </summary>
		ErrOther
	}

} // namespace ZalriVia.MachineSensors.AngleSensors
