using System;

namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// Describes the current cell to which a cellular module is connected.
	/// </summary>
	public readonly struct CellularCellInformation : IEquatable<CellularCellInformation>, IComparable<CellularCellInformation>
	{
		/// <param name="frequency">Unlisted EARFCN = 65535.</param>
		/// <param name="locationAreaCode">Maximum value for 3G and GSM = 65535, LTE = 256.</param>
		/// <param name="cellId">Unlisted value for 3G and LTE = 256, GSM = 65535.</param>
		internal CellularCellInformation(CellularNetworkRadioAccessTechnology networkAccessTechnology, uint frequency, string mobileCountryCode, string mobileNetworkCode, ushort locationAreaCode, int cellId)
		{
			this.NetworkAccessTechnology = networkAccessTechnology;
			// The uint frequency widens to a long, so Frequency is never negative when set through
			// these constructors. 65535 marks an unlisted EARFCN.
			this.Frequency = frequency;
			this.Network = new CellularNetworkIdentity(mobileCountryCode, mobileNetworkCode);
			this.LocationAreaCode = locationAreaCode;
			this.CellId = cellId;
			// NaN marks a separation that was not supplied. Because float.Equals treats NaN as
			// equal to NaN, two such cells can still compare equal.
			this.Separation = float.NaN;
		}

		/// <summary>
		/// Same fields as the overload above, plus an explicit separation value.
		/// </summary>
		internal CellularCellInformation(CellularNetworkRadioAccessTechnology networkAccessTechnology, uint frequency, string mobileCountryCode, string mobileNetworkCode, ushort locationAreaCode, int cellId, float separation)
		{
			this.NetworkAccessTechnology = networkAccessTechnology;
			this.Frequency = frequency;
			this.Network = new CellularNetworkIdentity(mobileCountryCode, mobileNetworkCode);
			this.LocationAreaCode = locationAreaCode;
			this.CellId = cellId;
			this.Separation = separation;
		}

		/// <summary>
		/// Cellular module's radio access technology.
		/// </summary>
		public CellularNetworkRadioAccessTechnology NetworkAccessTechnology { get; }

		/// <summary>
		/// Cellular module's frequency.
		/// </summary>
		public long Frequency { get; }

		/// <summary>
		///  Network identity to which a CellularDevice instance is connected.
		/// </summary>
		public CellularNetworkIdentity Network { get; }

		/// <summary>
		/// Numeric identifier of a Location Area. 
		/// </summary>
		public int LocationAreaCode { get; }

		/// <summary>
		/// Numeric identifier of cell.
		/// </summary>
		public int CellId { get; }

		public float Separation { get; }

		/// <summary>
		/// Returns a value indicating whether first object is equal to the second.
		/// </summary>
		/// <param name="left">The first object to compare.</param>
		/// <param name="right">The second object to compare.</param>
		/// <returns>
		/// <c>True</c> if the objects are equal; <c>false</c> otherwise.
		/// </returns>
		public static bool operator ==(CellularCellInformation left, CellularCellInformation right)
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
		public static bool operator !=(CellularCellInformation left, CellularCellInformation right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// The ordering behind &lt; and &gt; ignores Frequency and Separation, so two cells may be
		/// neither less nor greater and still be unequal.
		/// </summary>
		public static bool operator <(CellularCellInformation left, CellularCellInformation right)
		{
			return left.CompareTo(right) < 0;
		}

		public static bool operator >(CellularCellInformation left, CellularCellInformation right)
		{
			return left.CompareTo(right) > 0;
		}

		public override bool Equals(object obj)
		{
			return (obj is CellularCellInformation) && Equals((CellularCellInformation)obj);
		}

		public bool Equals(CellularCellInformation other)
		{
			return NetworkAccessTechnology.Equals(other.NetworkAccessTechnology) && Frequency.Equals(other.Frequency) && Network.Equals(other.Network) && LocationAreaCode.Equals(other.LocationAreaCode) && CellId.Equals(other.CellId) && Separation.Equals(other.Separation);
		}

		public int CompareTo(CellularCellInformation other)
		{
			// Sort order is network identity, then access technology, then location area code,
			// then cell id. A zero result does not imply Equals, which also compares Frequency and
			// Separation.
			int res = Network.CompareTo(other.Network);
			if(res != 0) return res;

			res = NetworkAccessTechnology.CompareTo(other.NetworkAccessTechnology);
			if(res != 0) return res;

			res = LocationAreaCode.CompareTo(other.LocationAreaCode);
			if(res != 0) return res;

			res = CellId.CompareTo(other.CellId);
			return res;
		}

		public override int GetHashCode()
		{
			return NetworkAccessTechnology.GetHashCode() ^ Frequency.GetHashCode() ^ Network.GetHashCode() ^ LocationAreaCode.GetHashCode() ^ CellId.GetHashCode() ^ Separation.GetHashCode();
		}

		/// <summary>
		/// Gets a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// Only the identity fields are printed, separated by spaces. For example, MCC "001",
			// MNC "01", LAC 10 and cell 20 give "001 01 10 20".
			return Network.MobileCountryCode + " " + Network.MobileNetworkCode + " " + LocationAreaCode + " " + CellId;
		}
	}
}
