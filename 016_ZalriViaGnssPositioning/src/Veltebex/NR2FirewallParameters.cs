using GnssReceiver = ZalriVia.GnssPositioning.GnssReceiver;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ZalriVia.GnssPositioning.Veltebex
{
	/// <summary>
	/// The instrument firewall parameters.
	/// </summary>
	public readonly struct NR2FirewallParameters : System.IEquatable<NR2FirewallParameters>
	{
		/// <summary>Initializes a new instance of the <see cref="NR2FirewallParameters"/> structure.</summary>
		/// <param name="firewallMode">If <see cref="NR2FirewallMode.Blacklist"/>, all traffic to ports listed in the ports parameter is deactivated. If <see cref="NR2FirewallMode.Whitelist"/>, all traffic except to ports listed in the ports parameter is deactivated.</param>
		/// <param name="ports">If firewallMode is <see cref="NR2FirewallMode.Off"/>, this parameter is ignored. Otherwise, this is a list of port numbers.</param>
		public NR2FirewallParameters(NR2FirewallMode firewallMode, Collection<int> ports)
		{
			this.FirewallMode = firewallMode;
			// The ports are copied into a private array, and a null collection throws
			// ArgumentNullException. They are kept even when the mode is Off.
			this.Ports = new List<int>(ports).ToArray();
		}

		internal NR2FirewallParameters(GnssReceiver.SeptentrioFirewallParameters parameters)
		{
			// The mode is cast by numeric value, so both firewall mode enums must keep the same
			// numbering.
			this.FirewallMode = (NR2FirewallMode)parameters.FirewallMode;
			this.Ports = new List<int>(parameters.Ports).ToArray();
		}

		/// <summary>
		/// Returns the firewall blacklist or whitelist mode.
		/// <see cref="NR2FirewallMode.Blacklist"/> deactivates all traffic to the ports supplied.
		/// <see cref="NR2FirewallMode.Whitelist"/> deactivates all traffic except to the ports supplied.
		/// </summary>
		public NR2FirewallMode FirewallMode { get; }

		/// <summary>
		/// Gets the firewall port numbers.
		/// </summary>
		public ICollection<int> Ports { get; }

		/// <summary>
		/// The cast to int[] holds because both constructors store Ports as an array. The receiver
		/// gets that same array instance, not a copy.
		/// </summary>
		internal GnssReceiver.SeptentrioFirewallParameters Parameters => new GnssReceiver.SeptentrioFirewallParameters((GnssReceiver.SeptentrioFirewallMode)this.FirewallMode, (int[])this.Ports);


		/// <inheritdoc/>
		public static bool operator ==(NR2FirewallParameters left, NR2FirewallParameters right) => left.Equals(right);

		/// <inheritdoc/>
		public static bool operator !=(NR2FirewallParameters left, NR2FirewallParameters right) => !left.Equals(right);

		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is NR2FirewallParameters parameters && this.Equals(parameters);

		/// <inheritdoc/>
		public bool Equals(NR2FirewallParameters other) => this.FirewallMode.Equals(other.FirewallMode) && this.Ports.SequenceEqual(other.Ports);

		/// <inheritdoc/>
		public override int GetHashCode() => this.Ports.Aggregate(this.FirewallMode.GetHashCode(), (hash, port) => hash ^ port.GetHashCode());

		/// <inheritdoc/>
		public override string ToString() => this.FirewallMode.ToString();
	}
}
