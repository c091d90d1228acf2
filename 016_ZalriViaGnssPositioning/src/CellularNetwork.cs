using System;
using System.Globalization;

namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// Describes a network available via a registered cellular module.
	/// </summary>
	public readonly struct CellularNetwork : IEquatable<CellularNetwork>, IComparable<CellularNetwork>
	{
		internal CellularNetwork(CellularNetworkStatus status, string name, string shortName, string id, CellularNetworkRadioAccessTechnology radioAccessTechnology)
		{
			this.Status = status;
			this.Name = name;
			this.ShortName = shortName;
			this.Identification = id;
			this.RadioAccessTechnology = radioAccessTechnology;
		}

		internal CellularNetwork(string data)
		{
			// Expects a comma-separated entry with at least five fields, such as
			// (1,"Long","Short","00101",7). Fewer fields leave every field Unknown or empty.
			string[] parameters = data.Split(new char[1] { ',' });
			if(parameters.Length < 5)
			{
				this.Status = CellularNetworkStatus.Unknown;
				this.Name = string.Empty;
				this.ShortName = string.Empty;
				this.Identification = string.Empty;
				this.RadioAccessTechnology = CellularNetworkRadioAccessTechnology.Unknown;
				return;
			}
			try
			{
				// Reads the single digit after the leading character by character arithmetic, so
				// "(1" gives 1. Only one digit is read.
				this.Status = (CellularNetworkStatus)(parameters[0][1] - '0');
				// Drops the first and last characters, which are the surrounding quotes.
				this.Name = parameters[1].Substring(1, parameters[1].Length - 2);
				this.ShortName = parameters[2].Substring(1, parameters[2].Length - 2);
				this.Identification = parameters[3].Substring(1, parameters[3].Length - 2);
				// Reads the first character as a single digit, so "7)" gives 7.
				this.RadioAccessTechnology = (CellularNetworkRadioAccessTechnology)(parameters[4][0] - '0');
			}
			catch(FormatException)
			{
				this.Status = CellularNetworkStatus.Unknown;
				this.Name = string.Empty;
				this.ShortName = string.Empty;
				this.Identification = string.Empty;
				this.RadioAccessTechnology = CellularNetworkRadioAccessTechnology.Unknown;
			}
			// Runs on every path with five or more fields. Only Name has the literal "\00"
			// removed; ShortName is left as it is.
			this.Name = this.Name.Replace("\\00", string.Empty);
		}

		/// <summary>
		/// Network status.
		/// </summary>
		public CellularNetworkStatus Status { get; }

		/// <summary>
		/// Long alphanumeric format of the operator's name.
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// Short alphanumeric format of the operator's name, up to 10 characters.
		/// </summary>
		public string ShortName { get; }

		/// <summary>
		/// Numeric format of the operator's name, based on the Mobile Country Code - Mobile Network Code.
		/// </summary>
		public string Identification { get; }

		/// <summary>
		/// Radio access technology used by the mobile network.
		/// </summary>
		public CellularNetworkRadioAccessTechnology RadioAccessTechnology { get; }

		/// <summary>
		/// Returns a value indicating whether first object is equal to the second.
		/// </summary>
		/// <param name="left">The first object to compare.</param>
		/// <param name="right">The second object to compare.</param>
		/// <returns>
		/// <c>True</c> if the objects are equal; <c>false</c> otherwise.
		/// </returns>
		public static bool operator ==(CellularNetwork left, CellularNetwork right)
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
		public static bool operator !=(CellularNetwork left, CellularNetwork right)
		{
			return !left.Equals(right);
		}

		public static bool operator <(CellularNetwork left, CellularNetwork right)
		{
			return left.CompareTo(right) < 0;
		}

		public static bool operator >(CellularNetwork left, CellularNetwork right)
		{
			return left.CompareTo(right) > 0;
		}

		public override bool Equals(object obj)
		{
			return (obj is CellularNetwork) && Equals((CellularNetwork)obj);
		}

		public bool Equals(CellularNetwork other)
		{
			return this.Status.Equals(other.Status) && this.Name.Equals(other.Name) && this.ShortName.Equals(other.ShortName) && this.Identification.Equals(other.Identification) && this.RadioAccessTechnology.Equals(other.RadioAccessTechnology);
		}

		public int CompareTo(CellularNetwork other)
		{
			// Networks are ordered by name in the current culture, then by access technology.
			// Status, ShortName and Identification are ignored, so a zero result does not imply
			// Equals.
			int res = String.Compare(this.Name, other.Name, StringComparison.CurrentCulture);
			if(res == 0)
			{
				res = this.RadioAccessTechnology.CompareTo(other.RadioAccessTechnology);
			}

			return res;
		}

		public override int GetHashCode()
		{
			return this.Status.GetHashCode() ^ this.Name.GetHashCode() ^ this.ShortName.GetHashCode() ^ this.Identification.GetHashCode() ^ this.RadioAccessTechnology.GetHashCode();
		}

		public override string ToString()
		{
			// The enum member name is upper-cased with the invariant culture.
			return this.Name + " (" + this.RadioAccessTechnology.ToString().ToUpper(CultureInfo.InvariantCulture) + ")";
		}
	}
}
