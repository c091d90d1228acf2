using System;
using System.Globalization;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Hemisphere provided NMEA message that outputs inclinometer measurements.
	/// </summary>
	public sealed class HemisphereTiltMeasurement : INmeaSentence
	{
		#region Instance Management
		private readonly string[] nmeaFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="HemisphereTiltMeasurement"/> class.
		/// </summary>
		/// <param name="sentence">NMEA formatted sentence.</param>
		/// <exception cref="NmeaException">The sentence is not formatted as expected.</exception>
		internal HemisphereTiltMeasurement(string[] sentence)
		{
			nmeaFields = sentence;

			// The length must be exactly 5; fields 2 and 3 hold roll and pitch.
			if (nmeaFields.Length != 5)
			{
				throw new
					NmeaException("NMEA INTLT format error.",
					      NmeaParser.GetSentence(sentence));
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets unique identification for this sentence.
		/// </summary>
		/// <value>NMEA identification.</value>
		public NmeaSentence Id
		{
			get { return NmeaSentence.HemisphereTiltMeasurement; }
		}

		/// <summary>
		/// Gets NMEA formatted sentence.
		/// </summary>
		/// <value>NMEA sentence.</value>
		public string Sentence
		{
			get { return NmeaParser.GetSentence(nmeaFields); }
		}
		#endregion

		#region INmeaSentence
		TalkerId INmeaSentence.TalkerId
		{
			get { return TalkerId.Unknown; }
		}

		DateTime INmeaSentence.Timestamp
		{
			// No timestamp is read from this sentence, so DateTime.MinValue is returned.
			get { return DateTime.MinValue; }
		}
		#endregion

		#region IAttitude
		/// <summary>
		/// Gets attitude of the rover.
		/// </summary>
		/// <value>Attitude of the rover (null if no attitude is available).</value>
		public Attitude Attitude
		{
			get
			{
				float roll;
				// Unparsable angles become NaN individually rather than failing the whole
				// attitude.
				if (!float.TryParse(nmeaFields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out roll))
				{
					roll = float.NaN;
				}

				float pitch;
				if (!float.TryParse(nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out pitch))
				{
					pitch = float.NaN;
				}

				// An inclinometer gives no heading, so heading is always NaN; the field order is
				// roll then pitch.
				return new Attitude(float.NaN, pitch, roll, ZalriVia.Geodesy.AngleUnit.Degree);
			}
		}
		#endregion

		#region Overridden methods
		public override string ToString()
		{
			return "INTLT";
		}
		#endregion
	}
}
