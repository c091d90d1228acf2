using System.Collections.Generic;
using System.Linq;
using GnssReceiver = ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Veltebex
{
	/// <summary>
	/// Cellular network communications parameters.
	/// </summary>
	public readonly struct NR2CellularParameters : System.IEquatable<NR2CellularParameters>
	{
		private readonly NR2CellularStandard[] standards;


		/// <summary>Initializes a new instance of the <see cref="NR2CellularParameters"/> structure.</summary>
		/// <param name="power">Is cellular power on?</param>
		/// <param name="connect">Is the cellular network connection enabled?</param>
		/// <param name="accessPointName">The Access Point Name (APN), username and password.</param>
		/// <param name="standards">The list of allowed cellular communication standards. In most cases, combinations of 2G and 3G, or 3G and 4G are used.</param>
		public NR2CellularParameters(bool power, bool connect, CellularInternetParameters accessPointName, ICollection<NR2CellularStandard> standards)
		{
			this.Power = power;
			this.Connect = connect;
			this.AccessPointName = accessPointName;
			// The caller's collection is copied into a private array, so later changes to it do
			// not affect this instance. A null collection throws ArgumentNullException from the
			// List constructor.
			this.standards = new List<NR2CellularStandard>(standards).ToArray();
		}

		/// <summary>
		/// Each low-level standard is cast by its numeric value, so both enums must keep the same
		/// numbering for the conversion to hold.
		/// </summary>
		internal NR2CellularParameters(GnssReceiver.SeptentrioCellularParameters parameters)
		{
			this.Power = parameters.Power;
			this.Connect = parameters.Connect;
			this.AccessPointName = parameters.AccessPointName;
			this.standards = new NR2CellularStandard[parameters.Standards.Length];
			for (int n = 0; n < this.standards.Length; n++)
				this.standards[n] = (NR2CellularStandard)parameters.Standards[n];
		}


		/// <summary>Gets a value indicating whether this instance is powered on.</summary>
		public bool Power { get; }

		/// <summary>Gets a value indicating whether this instance is connected.</summary>
		public bool Connect { get; }

		/// <summary>Gets the cellular network access point name and credentials.</summary>
		public CellularInternetParameters AccessPointName { get; }

		/// <summary>Gets the list of cellular communication standards.</summary>
		public ICollection<NR2CellularStandard> Standards
		{
			get
			{
				// The internal array is returned as an ICollection. Being fixed-size, Add and
				// Remove throw NotSupportedException.
				return this.standards;
			}
		}

		/// <summary>
		/// A fresh low-level parameter set is built on each read. It uses the same numeric casts as
		/// the internal constructor, in reverse.
		/// </summary>
		internal GnssReceiver.SeptentrioCellularParameters Parameters
		{
			get
			{
				GnssReceiver.SeptentrioCellularStandard[] standards = new GnssReceiver.SeptentrioCellularStandard[this.standards.Length];
				for (int n = 0; n < standards.Length; n++)
					standards[n] = (GnssReceiver.SeptentrioCellularStandard)this.standards[n];

				return new GnssReceiver.SeptentrioCellularParameters
				(
					this.Power,
					this.Connect,
					this.AccessPointName,
					standards
				);
			}
		}

		/// <inheritdoc/>
		public static bool operator ==(NR2CellularParameters left, NR2CellularParameters right) => left.Equals(right);

		/// <inheritdoc/>
		public static bool operator !=(NR2CellularParameters left, NR2CellularParameters right) => !left.Equals(right);

		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is NR2CellularParameters parameters && this.Equals(parameters);

		/// <inheritdoc/>
		public bool Equals(NR2CellularParameters other)
		{
			return
				this.Power.Equals(other.Power) &&
				this.Connect.Equals(other.Connect) &&
				this.AccessPointName.Equals(other.AccessPointName) &&
				this.standards.SequenceEqual(other.standards);
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return this.Power.GetHashCode()
				^ this.Connect.GetHashCode()
				^ this.AccessPointName.GetHashCode()
				^ this.standards.Aggregate(0, (hash, standard) => hash ^ standard.GetHashCode());
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			return
				$"{this.Power} {this.Connect} {this.AccessPointName}";
		}
	}
}
