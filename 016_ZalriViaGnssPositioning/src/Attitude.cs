using System;
using System.Globalization;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// Describes the attitude of an object around its center of gravity.
	/// </summary>
	public readonly struct Attitude : IEquatable<Attitude>, IFormattable
	{
		/// <summary>
		/// Constructs a new instance of the <see cref="Attitude"/> structure using the
		/// specified values for angle and unit.
		/// </summary>
		/// <param name="heading">The heading which the object is pointed towards, in degrees.</param>
		/// <param name="roll">The tilt around the heading.</param>
		/// <param name="pitch">The vertical tilt.</param>
		/// <param name="unit">The unit of the angles.</param>
		public Attitude(float heading, float roll, float pitch, AngleUnit unit) : this(new Angle(heading, unit), new Angle(roll, unit), new Angle(pitch, unit), TimeUnit.Unknown) { }

		/// <summary>
		/// Constructs a new instance of the <see cref="Attitude"/> structure using the
		/// specified values for angle and unit.
		/// </summary>
		/// <param name="heading">The heading which the object is pointed towards, in degrees.</param>
		/// <param name="roll">The tilt around the heading.</param>
		/// <param name="pitch">The vertical tilt.</param>
		/// <param name="unit">The unit of the angles.</param>
		/// <param name="rate">The unit of the attitude rate.</param>
		public Attitude(float heading, float roll, float pitch, AngleUnit unit, TimeUnit rate) : this(new Angle(heading, unit), new Angle(roll, unit), new Angle(pitch, unit), rate) { }

		/// <summary>
		/// Constructs a new instance of the <see cref="Attitude"/> structure using the
		/// specified values for angle and unit.
		/// </summary>
		/// <param name="heading">The heading which the object is pointed towards, in degrees.</param>
		/// <param name="roll">The tilt around the heading.</param>
		/// <param name="pitch">The vertical tilt.</param>
		public Attitude(Angle heading, Angle roll, Angle pitch) : this(heading, roll, pitch, TimeUnit.Unknown) { }

		/// <summary>
		/// Constructs a new instance of the <see cref="Attitude"/> structure using the
		/// specified values for angle and unit.
		/// </summary>
		/// <param name="heading">The heading which the object is pointed towards, in degrees.</param>
		/// <param name="roll">The tilt around the heading.</param>
		/// <param name="pitch">The vertical tilt.</param>
		/// <param name="rate">The unit of the attitude rate.</param>
		public Attitude(Angle heading, Angle roll, Angle pitch, TimeUnit rate)
			: this()
		{
			// Only the numeric value of each angle is kept, narrowed to float. The struct has no
			// field for the angle unit.
			Heading = (float)heading.Value;
			Roll = (float)roll.Value;
			Pitch = (float)pitch.Value;

			// Rate accepts only TimeUnit.Unknown or TimeUnit.Second. Any other unit throws
			// ArgumentOutOfRangeException, so a constructed Attitude never carries another rate
			// unit.
			if(rate == TimeUnit.Unknown || rate == TimeUnit.Second) Rate = rate;
			else throw new ArgumentOutOfRangeException(nameof(rate));
		}

		/// <summary>
		/// The heading which the object is pointed towards, in degrees.
		/// </summary>
		public float Heading { get; }

		/// <summary>
		/// The tilt around the heading.
		/// </summary>
		public float Roll { get; }

		/// <summary>
		/// The vertical tilt.
		/// </summary>
		public float Pitch { get; }

		/// <summary>
		/// The unit of the attitude rate.
		/// </summary>
		public TimeUnit Rate { get; }

		/// <summary>
		/// Returns a value indicating whether first object is equal to the second.
		/// </summary>
		/// <param name="left">The first object to compare.</param>
		/// <param name="right">The second object to compare.</param>
		/// <returns>
		/// <c>True</c> if the objects are equal; <c>false</c> otherwise.
		/// </returns>
		public static bool operator ==(Attitude left, Attitude right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Returns a value indicating whether first object is not equal to the second.
		/// </summary>
		/// <param name="left">The first object to compare.</param>
		/// <param name="right">The second object to compare.</param>
		/// <returns>
		/// <c>True</c> if the objects are equal; <c>false</c> otherwise.
		/// </returns>
		public static bool operator !=(Attitude left, Attitude right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Returns a value indicating whether a specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare.</param>
		/// <returns><c>True</c> if the objects are equal; <c>false</c> otherwise.</returns>
		public override bool Equals(object obj)
		{
			// Null, or a boxed value of any other type, yields false rather than throwing.
			return (obj is Attitude) && Equals((Attitude)obj);
		}

		/// <summary>
		/// Returns a value indicating whether a specified object is equal to the current object.
		/// </summary>
		/// <param name="other">The object to compare.</param>
		/// <returns><c>True</c> if the objects are equal; <c>false</c> otherwise.</returns>
		public bool Equals(Attitude other)
		{
			// float.Equals, unlike ==, treats NaN as equal to NaN. Two attitudes holding NaN in
			// the same fields therefore compare equal and hash alike.
			return Heading.Equals(other.Heading) && Roll.Equals(other.Roll) && Pitch.Equals(other.Pitch) && Rate.Equals(other.Rate);
		}

		/// <summary>
		/// Returns the hash code for current object.
		/// </summary>
		/// <returns>The hash code for current object.</returns>
		public override int GetHashCode()
		{
			// XOR ignores field order: swapping Heading and Roll gives the same hash, and two
			// equal values cancel out. This only adds collisions; Equals still decides.
			return Heading.GetHashCode() ^ Roll.GetHashCode() ^ Pitch.GetHashCode() ^ Rate.GetHashCode();
		}

		/// <summary>
		/// Returns the string representation of the current object.
		/// </summary>
		/// <returns>The string representation of the current object.</returns>
		public override string ToString()
		{
			// The output depends on the thread's culture; pass CultureInfo.InvariantCulture for
			// machine-readable text.
			return ToString(CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the string representation of the current object using the current culture.
		/// </summary>
		/// <param name="format">The format string for the object.</param>
		/// <returns>The string representation of the current object.</returns>
		public string ToString(string format)
		{
			return ToString(format, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the string representation of the current object using the specified culture.
		/// </summary>
		/// <param name="formatProvider">The culture to use the convert the object into a string.</param>
		/// <returns>The string representation of the current object.</returns>
		public string ToString(IFormatProvider formatProvider)
		{
			// An empty format produces the composite item "{0:}", which leaves the layout to
			// AttitudeFormatInfo.
			return ToString(string.Empty, formatProvider);
		}

		/// <summary>
		/// Returns the string representation of the current object using the specified format and culture.
		/// </summary>
		/// <param name="format">The format string for the object.</param>
		/// <param name="formatProvider">The culture to use the convert the object into a string.</param>
		/// <returns>The string representation of the current object.</returns>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// formatProvider is cast to CultureInfo, so any other IFormatProvider throws
			// InvalidCastException. The format is embedded in a composite item, for example "G"
			// becomes "{0:G}", and this struct is the argument that AttitudeFormatInfo receives.
			return string.Format(new AttitudeFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", this);
		}
	}
}
