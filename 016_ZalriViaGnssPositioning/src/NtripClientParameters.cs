using System;
using System.Globalization;
using System.Net;

namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// Represents parameters needed by <see cref="NtripClient"/> to perform tasks.
	/// </summary>
#pragma warning disable CA2225 // Operator overloads have named alternates
	public readonly struct NtripClientParameters : IEquatable<NtripClientParameters>
#pragma warning restore CA2225 // Operator overloads have named alternates
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure.
		/// </summary>
		/// <param name="uri">
		/// The URI that defines the host name, port number and mountpoint.
		/// </param>
		/// <exception cref="ArgumentException">
		/// <paramref name="uri"/> is not valid.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="uri"/> is <see langword="null"/>.
		/// </exception>
		public NtripClientParameters(Uri uri)
			: this(uri, new NetworkCredential())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure.
		/// </summary>
		/// <param name="uri">
		/// The URI that defines the host name, port number and mountpoint.
		/// </param>
		/// <param name="credential">
		/// An object that contains authentication information.
		/// </param>
		/// <exception cref="ArgumentException">
		/// <paramref name="credential"/> is not valid. -or-
		/// <paramref name="uri"/> is not valid.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="credential"/> is <see langword="null"/>. -or-
		/// <paramref name="uri"/> is <see langword="null"/>.
		/// </exception>
		public NtripClientParameters(Uri uri, NetworkCredential credential)
			: this(uri, credential, NtripVersion.Unknown, NtripPositionInterval.Default)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure.
		/// </summary>
		/// <param name="uri">
		/// The URI that defines the host name, port number and mountpoint.
		/// </param>
		/// <param name="credential">
		/// An object that contains authentication information.
		/// </param>
		/// <param name="version">
		/// The version of the NTRIP protocol to use.
		/// </param>
		/// <param name="positionInterval">
		/// A value, in seconds, that specifies how often positions will be sent to the caster.
		/// </param>
		/// <exception cref="ArgumentException">
		/// <paramref name="credential"/> is not valid. -or-
		/// <paramref name="uri"/> is not valid.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="credential"/> is <see langword="null"/>. -or-
		/// <paramref name="uri"/> is <see langword="null"/>.
		/// </exception>
		public NtripClientParameters(Uri uri, NetworkCredential credential, NtripVersion version, NtripPositionInterval positionInterval)
		{
			// A URI with host h, port 2105 and path "/M1" gives HostName h, Port 2105 and
			// Mountpoint "M1".
			if (uri == null)
			{
				throw new ArgumentNullException(nameof(uri));
			}

			if (credential == null)
			{
				throw new ArgumentNullException(nameof(credential));
			}

			// Three conditions apply: the URI is absolute, the scheme is exactly ntrip, and the
			// path goes beyond "/". Uri lower-cases the scheme, so capitals pass. A bare caster
			// URI with no mountpoint is rejected.
			if (!uri.IsAbsoluteUri || (uri.Scheme != "ntrip") || (uri.LocalPath.Length == 1))
			{
				throw new ArgumentException("Invalid URI.", nameof(uri));
			}

			this.HostName = uri.Host;

			// Uri reports -1 when a scheme it has no default port for carries no port, so 2101 is
			// used then.
			if (uri.Port != -1)
			{
				this.Port = uri.Port;
			}
			else
			{
				this.Port = 2101;
			}

			// LocalPath is unescaped and begins with '/', which is dropped here. Deeper paths keep
			// their inner slashes, so "/a/b" gives "a/b".
			this.Mountpoint = uri.LocalPath.Substring(1);

			// The password is read from the credential as plain text and kept in the structure.
			this.UserName = credential.UserName;
			this.Password = credential.Password;
			// The URI overloads that take no version pass Unknown and Default.
			this.Version = version;
			this.PositionInterval = positionInterval;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the caster.
		/// </param>
		/// <param name="mountpoint">
		/// A mountpoint on the caster.
		/// </param>
		public NtripClientParameters(string hostName, string mountpoint)
			: this(hostName, 2101, mountpoint, string.Empty, string.Empty, NtripVersion.Unknown, NtripPositionInterval.Default)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the caster.
		/// </param>
		/// <param name="port">
		/// The port number on the caster to which you intend to connect.
		/// </param>
		/// <param name="mountpoint">
		/// A mountpoint on the caster.
		/// </param>
		public NtripClientParameters(string hostName, int port, string mountpoint)
			: this(hostName, port, mountpoint, string.Empty, string.Empty, NtripVersion.Unknown, NtripPositionInterval.Default)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the caster.
		/// </param>
		/// <param name="mountpoint">
		/// A mountpoint on the caster.
		/// </param>
		/// <param name="userName">
		/// The name of the user logging on to the caster.
		/// </param>
		/// <param name="password">
		/// The password of the user logging on to the caster.
		/// </param>
		public NtripClientParameters(string hostName, string mountpoint, string userName, string password)
			: this(hostName, 2101, mountpoint, userName, password, NtripVersion.Unknown, NtripPositionInterval.Default)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the caster.
		/// </param>
		/// <param name="port">
		/// The port number on the caster to which you intend to connect.
		/// </param>
		/// <param name="mountpoint">
		/// A mountpoint on the caster.
		/// </param>
		/// <param name="userName">
		/// The name of the user logging on to the caster.
		/// </param>
		/// <param name="password">
		/// The password of the user logging on to the caster.
		/// </param>
		public NtripClientParameters(string hostName, int port, string mountpoint, string userName, string password)
			: this(hostName, port, mountpoint, userName, password, NtripVersion.Unknown, NtripPositionInterval.Default)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the caster.
		/// </param>
		/// <param name="port">
		/// The port number on the caster to which you intend to connect.
		/// </param>
		/// <param name="mountpoint">
		/// A mountpoint on the caster.
		/// </param>
		/// <param name="userName">
		/// The name of the user logging on to the caster.
		/// </param>
		/// <param name="password">
		/// The password of the user logging on to the caster.
		/// </param>
		/// <param name="version">
		/// The version of the NTRIP protocol to use.
		/// </param>
		/// <param name="positionInterval">
		/// A value, in seconds, that specifies how often positions will be sent to the caster.
		/// </param>
		public NtripClientParameters(string hostName, int port, string mountpoint, string userName, string password, NtripVersion version, NtripPositionInterval positionInterval)
		{
			// The string overloads do no validation; null or empty values are stored as given.
			this.UserName = userName;
			this.Password = password;
			this.HostName = hostName;
			this.Port = port;
			this.Mountpoint = mountpoint;
			this.Version = version;
			this.PositionInterval = positionInterval;
		}

		/// <summary>
		/// Gets a URI that defines the host name, port number and mountpoint.
		/// </summary>
		/// <value>
		/// A <see cref="Uri"/>.
		/// </value>
		public Uri Uri
		{
			get
			{
				return new Uri("ntrip://" + this.HostName + ":" + this.Port.ToString(CultureInfo.InvariantCulture) + "/" + this.Mountpoint);
			}
		}

		/// <summary>
		/// Gets an object for credentials that authenticate the client.
		/// </summary>
		/// <value>
		/// A <see cref="NetworkCredential"/> instance.
		/// </value>
		public NetworkCredential Credential
		{
			get
			{
				// A new credential is built on each read.
				return new NetworkCredential(this.UserName, this.Password);
			}
		}

		/// <summary>
		/// Gets the name of the user logging on to the caster.
		/// </summary>
		/// <value>
		/// A username.
		/// </value>
		public string UserName
		{
			get;
		}

		/// <summary>
		/// Gets the password of the user logging on to the caster.
		/// </summary>
		/// <value>
		/// A password.
		/// </value>
		public string Password
		{
			get;
		}

		/// <summary>
		/// Gets the host name or IP address of the NTRIP caster.
		/// </summary>
		/// <value>
		/// A host name or IP address.
		/// </value>
		public string HostName
		{
			get;
		}

		/// <summary>
		/// Gets the port number on the host name.
		/// </summary>
		/// <value>
		/// A port number.
		/// </value>
		public int Port
		{
			get;
		}

		/// <summary>
		/// Gets the name of the mountpoint to connect to on the caster.
		/// </summary>
		/// <value>
		/// A mountpoint name.
		/// </value>
		public string Mountpoint
		{
			get;
		}

		/// <summary>
		/// Gets the version of the NTRIP protocol to use.
		/// </summary>
		/// <value>
		/// One of the <see cref="NtripVersion"/> values.
		/// </value>
		public NtripVersion Version
		{
			get;
		}

		/// <summary>
		/// Gets a value that specifies how often positions will be sent to the caster.
		/// </summary>
		/// <value>
		/// One of the <see cref="NtripPositionInterval"/> values.
		/// </value>
		public NtripPositionInterval PositionInterval
		{
			get;
		}

		/// <summary>
		/// Determines whether two <see cref="NtripClientParameters"/> have the same value.
		/// </summary>
		/// <param name="left">
		/// A <see cref="NtripClientParameters"/> instance.
		/// </param>
		/// <param name="right">
		/// Another <see cref="NtripClientParameters"/> instance.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the two values are equal, otherwise,
		/// <see langword="false"/>.
		/// </returns>
		public static bool operator==(NtripClientParameters left, NtripClientParameters right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether two <see cref="NtripClientParameters"/> do not have the same value.
		/// </summary>
		/// <param name="left">
		/// A <see cref="NtripClientParameters"/> instance.
		/// </param>
		/// <param name="right">
		/// Another <see cref="NtripClientParameters"/> instance.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the two values are not equal, otherwise,
		/// <see langword="false"/>.
		/// </returns>
		public static bool operator!=(NtripClientParameters left, NtripClientParameters right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure for
		/// direct TCP/IP communications.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the client.
		/// </param>
		/// <param name="port">
		/// The port number on the client to which you intend to connect.
		/// </param>
		/// <returns>
		/// A <see cref="NtripClientParameters"/> instance to use when connecting directly to a
		/// receiver over TCP/IP.
		/// </returns>
		public static NtripClientParameters DirectTcp(string hostName, int port)
		{
			// Produces an empty mountpoint, empty credentials and version Unknown.
			return new NtripClientParameters(hostName, port, string.Empty);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClientParameters"/> structure for
		/// Gpuid communications.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the caster.
		/// </param>
		/// <param name="port">
		/// The port number on the caster to which you intend to connect.
		/// </param>
		/// <param name="userName">
		/// The name of the user logging on to the caster.
		/// </param>
		/// <param name="password">
		/// The password of the user logging on to the caster.
		/// </param>
		/// <returns>
		/// A <see cref="NtripClientParameters"/> instance to use when connecting to a Gpuid
		/// caster that doesn't support NTRIP.
		/// </returns>
		public static NtripClientParameters Gpuid(string hostName, int port, string userName, string password)
		{
			// Goes through the five-argument overload, so the version is Unknown, as it is for
			// DirectTcp.
			return new NtripClientParameters(hostName, port, string.Empty, userName, password);
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current
		/// <see cref="NtripClientParameters"/>.
		/// </summary>
		/// <param name="obj">
		/// The object to compare with the current <see cref="NtripClientParameters"/>.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="Object"/> is equal to the current
		/// <see cref="NtripClientParameters"/>, otherwise, <see langword="false"/>.
		/// </returns>
		public override bool Equals(object? obj)
		{
			return obj is NtripClientParameters parameters && this.Equals(parameters);
		}

		/// <summary>
		/// Determines whether the specified <see cref="NtripClientParameters"/> is equal to the
		/// current <see cref="NtripClientParameters"/>.
		/// </summary>
		/// <param name="other">
		/// The <see cref="NtripClientParameters"/> to compare with the current
		/// <see cref="NtripClientParameters"/>.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="NtripClientParameters"/> is equal
		/// to the current <see cref="NtripClientParameters"/>, otherwise,
		/// <see langword="false"/>.
		/// </returns>
		public bool Equals(NtripClientParameters other)
		{
			// String fields compare ordinally and case-sensitively, so host names that differ only
			// in case are unequal.
			return this.UserName.Equals(other.UserName) &&
				   this.Password.Equals(other.Password) &&
				   this.HostName.Equals(other.HostName) &&
				   this.Port.Equals(other.Port) &&
				   this.Mountpoint.Equals(other.Mountpoint) &&
				   this.Version.Equals(other.Version) &&
				   this.PositionInterval.Equals(other.PositionInterval);
		}

		/// <summary>
		/// Serves as a hash function for the <see cref="NtripClientParameters"/> type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="NtripClientParameters"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// Combines the same fields that Equals compares, so equal values hash alike. XOR makes
			// the result independent of the order of the fields.
			return this.UserName.GetHashCode() ^
				   this.Password.GetHashCode() ^
				   this.HostName.GetHashCode() ^
				   this.Port.GetHashCode() ^
				   this.Mountpoint.GetHashCode() ^
				   this.Version.GetHashCode() ^
				   this.PositionInterval.GetHashCode();
		}
	}
}
