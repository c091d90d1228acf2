using System;
using GnssReceiver = ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Veltebex
{
	/// <summary>
	/// The instrument dynamic DNS parameters.
	/// </summary>
	public readonly struct NR2DynamicDnsParameters : IEquatable<NR2DynamicDnsParameters>
	{
		/// <summary>Initializes a new instance of the <see cref="NR2DynamicDnsParameters"/> structure.</summary>
		/// <param name="provider">The dynamic DNS provider.</param>
		/// <param name="userName">The user name for authentication with the dynamic DNS service.</param>
		/// <param name="password">The password for authentication with the dynamic DNS service.</param>
		/// <param name="hostName">The hostname for authentication with the dynamic DNS service.</param>
		/// <param name="bind">The network communication to use for dynamic DNS.</param>
		public NR2DynamicDnsParameters(NR2DynamicDnsProvider provider, string userName, string password, string hostName, NR2DynamicDnsBind bind)
		{
			this.Provider = provider;
			// Strings are stored without a null check. A null UserName, Password or HostName makes
			// Equals and GetHashCode throw NullReferenceException.
			this.UserName = userName;
			this.Password = password;
			this.HostName = hostName;
			this.Bind = bind;
		}

		internal NR2DynamicDnsParameters(GnssReceiver.SeptentrioDynamicDnsParameters parameters)
		{
			// The low-level Off provider maps to Unknown, which Enabled reads as disabled. Every
			// other provider is cast by numeric value, so the two provider enums must share
			// numbering apart from that one case.
			switch (parameters.Provider)
			{
				case GnssReceiver.SeptentrioDynamicDnsProvider.Off:
					this.Provider = NR2DynamicDnsProvider.Unknown;
					break;
				default:
					this.Provider = (NR2DynamicDnsProvider)parameters.Provider;
					break;
			}
			this.UserName = parameters.UserName;
			this.Password = parameters.Password;
			this.HostName = parameters.HostName;
			// Bind is cast by numeric value, so both bind enums must keep the same numbering.
			this.Bind = (NR2DynamicDnsBind)parameters.Bind;
		}


		/// <summary>Gets a value indicating whether dynamic DNS is enabled.</summary>
		public bool Enabled => this.Provider != NR2DynamicDnsProvider.Unknown;

		/// <summary>Gets the dynamic DNS provider.</summary>
		public NR2DynamicDnsProvider Provider { get; }

		/// <summary>Gets the user name for authentication with the dynamic DNS service.</summary>
		public string UserName { get; }

		/// <summary>Gets the password for authentication with the dynamic DNS service.</summary>
		public string Password { get; }

		/// <summary>Gets the hostname for authentication with the dynamic DNS service.</summary>
		public string HostName { get; }

		/// <summary>Gets the network communication to use for dynamic DNS.</summary>
		public NR2DynamicDnsBind Bind { get; }

		/// <summary>
		/// Unknown maps back to Off; otherwise Provider and Bind are cast straight back by numeric
		/// value. The strings are passed on as the same references.
		/// </summary>
		internal GnssReceiver.SeptentrioDynamicDnsParameters Parameters
		{
			get
			{
				return new GnssReceiver.SeptentrioDynamicDnsParameters
				(
					this.Provider == NR2DynamicDnsProvider.Unknown ? GnssReceiver.SeptentrioDynamicDnsProvider.Off : (GnssReceiver.SeptentrioDynamicDnsProvider)this.Provider,
					this.UserName,
					this.Password,
					this.HostName,
					(GnssReceiver.SeptentrioDynamicDnsBind)this.Bind
				);
			}
		}

		/// <inheritdoc/>
		public static bool operator ==(NR2DynamicDnsParameters left, NR2DynamicDnsParameters right) => left.Equals(right);

		/// <inheritdoc/>
		public static bool operator !=(NR2DynamicDnsParameters left, NR2DynamicDnsParameters right) => !left.Equals(right);

		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is NR2DynamicDnsParameters parameters && this.Equals(parameters);

		/// <inheritdoc/>
		public bool Equals(NR2DynamicDnsParameters other) => this.Provider.Equals(other.Provider) && this.UserName.Equals(other.UserName) && this.Password.Equals(other.Password) && this.HostName.Equals(other.HostName) && this.Bind.Equals(other.Bind);

		/// <inheritdoc/>
		public override int GetHashCode() => this.Provider.GetHashCode() ^ this.UserName.GetHashCode() ^ this.Password.GetHashCode() ^ this.HostName.GetHashCode() ^ this.Bind.GetHashCode();

		/// <inheritdoc/>
		public override string ToString() => this.Provider.ToString();
	}
}
