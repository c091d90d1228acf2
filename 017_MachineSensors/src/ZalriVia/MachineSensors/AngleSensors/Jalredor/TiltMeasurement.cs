/*
 * Holds a received tilt frame's byte array as given and decodes the two axis values and the delay
 * from fixed offsets each time a property is read; the event args type passes one message to
 * subscribers.
 */
using System;

namespace ZalriVia.MachineSensors.AngleSensors.Jalredor {
	public class TiltMeasurement : ISensorMessage {
		internal TiltMeasurement( byte[] bytes ) {
			this.bytes = bytes;
		}

		public SensorSystemPosition Position { get { return new SensorSystemPosition( bytes[ 0 ] ); } }
		public SensorIdentifier SensorIdentifier { get { return SensorIdentifier.Jalredor; } }
		public SensorMessageType Id { get { return SensorMessageType.JalredorTiltMeasurement; } }

		/// <summary>
		/// Signed raw value in hundredths, so it may be negative. Raw 1234 gives 12.34 and raw 65535
		/// gives -0.01.
		/// </summary>
		public double X { get { return BitConverter.ToInt16( bytes, 4 ) * 0.01; } }
		/// <summary>
		/// Uses the same signed hundredths scaling as X, read from offset 6.
		/// </summary>
		public double Y { get { return BitConverter.ToInt16( bytes, 6 ) * 0.01; } }
		/// <summary>
		/// Raw unsigned value at offset 10, returned without scaling.
		/// </summary>
		public double DataDelay { get { return BitConverter.ToUInt16( bytes, 10 ); } }

		public int ExpectedFrameLength { get { return 12; } }

		private readonly byte[] bytes;
	}

	public sealed class TiltMeasurementReceivedEventArgs : System.EventArgs {
		internal TiltMeasurementReceivedEventArgs( TiltMeasurement m ) {
			Message = m;
		}

		public TiltMeasurement Message { get; }
	}
}
