using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.MachineSensors.AngleSensors.Jalredor
{
	/// <summary>
	/// Error status.
	/// </summary>
	public enum ErrorRegister
	{
		/// <summary>
		/// Normal operation.
		/// </summary>
		NormalOperation,

		/// <summary>
		/// No communication to a rotation sensor detected.
		/// </summary>
		RotationSensorCANTimeout,

		/// <summary>
		/// Short circuit in CAN line or in a connected sensor.
		/// </summary>
		ShortCircuit,

		/// <summary>
		/// An inclinometer based sensor has reported interal error.
		/// </summary>
		InternalRotationSensorError,

		/// <summary>
		/// No communication to a tilt sensor has been detected.
		/// </summary>
		TiltSensorCANTimeout,

		/// <summary>
		/// An inclinometer based sensor has reported interal error.
		/// </summary>
		InternalTiltSensorError
	}

} // namespace ZalriVia.MachineSensors.AngleSensors.Jalredor
