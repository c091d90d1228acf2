using System;
using System.Runtime.Serialization;
using System.Security;

namespace ZalriVia.GnssPositioning.Veltebex
{
	/// <summary>Provides support for Veltebex.</summary>
	[Serializable]
	public class NR2Exception : GnssPositioningException, ISerializable
	{
		/// <inheritdoc/>
		public NR2Exception() : base() { }

		/// <inheritdoc/>
		public NR2Exception(string message) : base(message) { }

		/// <inheritdoc/>
		public NR2Exception(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// Only these internal constructors set Error. The public ones leave it at the default
		/// NR2Error value.
		/// </summary>
		internal NR2Exception(string message, NR2Error error) : this(message)
		{
			this.Error = error;
		}

		internal NR2Exception(NR2Error error) : this()
		{
			this.Error = error;
		}

		/// <inheritdoc/>
		[SecurityCritical]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// This forwards to the protected virtual method, so a subclass overrides a single
			// place for both call paths.
			this.GetObjectData(info, context);
		}


		/// <summary>Gets the instrument error flag.</summary>
		public NR2Error Error { get; }

		/// <inheritdoc/>
		public override string ToString() => DateTime.Now.ToString() + " " + this.Message + " " + this.Error.ToString();


		/// <inheritdoc/>
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// The base fields are written first, then Error is added under the key "Error".
			info.AddValue("Error", this.Error);
		}

		/// <remarks>Initializes a new instance of the <see cref="NR2Exception"/> class with serialized data.</remarks>
		/// <param name="info"><inheritdoc/></param>
		/// <param name="context"><inheritdoc/></param>
		protected NR2Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
