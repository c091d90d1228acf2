namespace ZalriVia.MachineSensors.AngleSensors.Jalredor {
	/// <summary>
	/// Settings command sent to the sensor. Encode builds the 3-byte payload.
	/// </summary>
	public class CommunicationSettings : ISensorMessage, ICommand {

		/// <summary>
		/// No range checks are done here. An out-of-range rate or bitrate only shows up as
		/// truncation in Encode.
		/// </summary>
		public CommunicationSettings(int transmissionRepetitionRate, bool terminateCANBus, TransmissionMode transmissionMode, bool enableTiltSensor, bool enableRotationSensor, int bitrate) {
			TransmissionRepetitionRate = transmissionRepetitionRate;
			TerminateCANBus = terminateCANBus;
			TransmissionMode = transmissionMode;
			EnableTiltSensor = enableTiltSensor;
			EnableRotationSensor = enableRotationSensor;
			Bitrate = bitrate;
		}

		public int DataLength { get { return 3; } }

		/// <summary>
		/// Always returns exactly DataLength bytes, and bits 4 to 7 of byte 1 are always 0.
		/// </summary>
		public byte[] Encode() {
			// A new array starts all zero, so each flag block below only ORs in its own bit and a
			// false flag leaves that bit at 0. The blocks can run in any order.
			byte[] bytes = new byte[DataLength];
			// The cast keeps the low 8 bits, here and for Bitrate in byte 2. For example, 300
			// becomes 44 and -1 becomes 255.
			bytes[ 0 ] = ( byte ) TransmissionRepetitionRate;


			//byte 1
			//------

			//bit0: 0 = Inactive, 1 = Active
			//the CAN bus will be terminated
			if ( TerminateCANBus ) {
				bytes[ 1 ] |= 1 << 0;
			}

			//bit 1: 0 = Synchronous KW5, 1 = Individual frame
			//all new information will be transmitted as individual stand-alone frames,
			//instead of being transmitted in synchronous frames.
			if ( TransmissionMode != TransmissionMode.Synchronous ) {
				bytes[ 1 ] |= 1 << 1;
			}

			//bit 2: 0 = Inactive, 1 = Active
			//the tilt sensors will be enabled therefore they will only have an indication or alarm function.
			//if not already present the sensors will be added to the list of sensors to be shown or send to the AF
			if ( EnableTiltSensor ) {
				bytes[ 1 ] |= 1 << 2;
			}

			//bit 3: 0 = Inactive, 1 = Active
			//the rotation sensor will be enabled therefore it will only have an indication or alarm function.
			//if not already present the sensor will be added to the list of sensor to be shown or send to the AF
			if ( EnableRotationSensor ) {
				bytes[ 1 ] |= 1 << 3;
			}

			//byte 2
			//------
			//bitrate
			bytes[ 2 ] = ( byte ) Bitrate;


			return bytes;
		}

		public SensorSystemPosition Position { get { return new SensorSystemPosition( 0x00, 0x01 ); } }
		public SensorIdentifier SensorIdentifier { get { return SensorIdentifier.Jalredor; } }
		public SensorMessageType Id { get { return SensorMessageType.JalredorCommunicationSettings; } }

		public int TransmissionRepetitionRate { get; }
		public bool TerminateCANBus { get; }
		public TransmissionMode TransmissionMode { get; }
		public bool EnableTiltSensor { get; }
		public bool EnableRotationSensor { get; }
		public int Bitrate { get; }

		public int ExpectedFrameLength { get { return 7; } }
	}

	public sealed class CommunicationSettingsReceivedEventArgs : System.EventArgs {
		internal CommunicationSettingsReceivedEventArgs( CommunicationSettings m ) {
			Message = m;
		}

		public CommunicationSettings Message { get; }
	}
}
