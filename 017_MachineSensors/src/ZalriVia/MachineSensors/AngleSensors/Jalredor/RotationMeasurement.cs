/*
 * Holds a received rotation frame's byte array as given and decodes each field from a fixed offset
 * only when its property is read, so a frame that is too short fails on access and not at
 * construction; the event args type passes one message to subscribers.
 */
using System;

namespace ZalriVia.MachineSensors.AngleSensors.Jalredor {
	public class RotationMeasurement : ISensorMessage {
		internal RotationMeasurement( byte[] bytes ) {
			this.bytes = bytes;
		}

		public SensorSystemPosition Position { get { return new SensorSystemPosition( bytes[ 0 ] ); } }
		public SensorIdentifier SensorIdentifier { get { return SensorIdentifier.Jalredor; } }
		public SensorMessageType Id { get { return SensorMessageType.JalredorRotationMeasurement; } }

		/// <summary>
		/// Unsigned raw value at offset 4, in steps of 1/128, shifted down by 200: raw 25600 gives
		/// 0 and raw 0 gives -200.
		/// </summary>
		public double Angle {
			get {
				return BitConverter.ToUInt16( bytes, 4 ) * 0.0078125 - 200;
			}
		}

		public TiltrotatorModel TiltrotatorModel {
			get {
				return ( TiltrotatorModel ) bytes[ 6 ];
			}
		}

		public ErrorRegister ErrorRegister {
			get {
				return ( ErrorRegister ) bytes[ 7 ];
			}
		}

		public int TransmissionRepetitionRate { get { return bytes[ 8 ]; } }

		public bool IsCANBusTerminated {
			get {
				return ( bytes[ 9 ] & 1 ) != 0;
			}
		}

		/// <summary>
		/// Takes the high nibble of byte 9, whose bit 0 holds the termination flag, so 0x31 gives
		/// version 3.
		/// </summary>
		public int PGVersion {
			get {
				return ( bytes[ 9 ] & 0xF0 ) >> 4;
			}
		}

		public double DataDelay { get { return BitConverter.ToUInt16( bytes, 10 ); } }

		public int ExpectedFrameLength { get { return 12; } }

		private readonly byte[] bytes;
	}

	public sealed class RotationMeasurementReceivedEventArgs : System.EventArgs {
		internal RotationMeasurementReceivedEventArgs( RotationMeasurement m ) {
			Message = m;
		}

		public RotationMeasurement Message { get; }
	}
}
