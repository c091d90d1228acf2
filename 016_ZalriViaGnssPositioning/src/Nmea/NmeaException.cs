using System;
using System.Runtime.Serialization;
using System.Security;


namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// The exception that is thrown when NMEA sentences failed to be processed for errors.
	/// </summary>
	[Serializable]
	public class NmeaException : GnssPositioningException, ISerializable
	{
		/// <summary>
		/// Defaults to empty so that ToString never prints a null sentence when one of the public
		/// constructors is used.
		/// </summary>
		private readonly string nmeaSentence = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="NmeaException" /> class.
		/// </summary>
		public NmeaException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NmeaException" /> class with a specified error message.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		public NmeaException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NmeaException" /> class with a specified error message and a reference to
		/// the inner exception that is the cause of the current exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, or a null reference if
		/// no inner exception is specified.</param>
		public NmeaException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Used by the sentence classes to attach the offending raw sentence to the error message.
		/// </summary>
		internal NmeaException(string message, string nmeaSentence)
			: this(message)
		{
			this.nmeaSentence = nmeaSentence;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NmeaException" /> class with serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">An object that describes the source or destination of the serialized data.</param>
		protected NmeaException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// The explicit interface method first lets the class-level GetObjectData fill the base
		/// data, then adds the sentence under "NmeaSentence".
		/// </summary>
		[SecurityCritical]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
			info.AddValue("NmeaSentence", this.nmeaSentence);
		}

		/// <summary>
		/// Creates and returns a string representation of the current exception.A
		/// </summary>
		/// <returns>The current exception represented as a string.</returns>
		public override string ToString()
		{
			// The local time at which ToString is called is prepended, not the time of the error,
			// so two calls can differ.
			return DateTime.Now.ToString() + " " + this.Message + " \"" + this.nmeaSentence + "\"";
		}

		/// <summary>
		/// When overridden in a derived class, sets the <see cref="SerializationInfo" /> with information about the exception.
		/// This method is called by ISerializable.GetObjectData to fill the SerializationInfo with data from this instance.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo" /> that holds the serialized object data about the exception being
		/// thrown.</param>
		/// <param name="context">The <see cref="StreamingContext" /> that contains contextual information about the source or destination.</param>
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base data already holds the message and the inner exception.
			base.GetObjectData(info, context);
		}
	}
}
