using System;
using System.Globalization;

namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// Network information about the current registered mobile network.
	/// </summary>
	public readonly struct CellularCurrentNetwork : IEquatable<CellularCurrentNetwork>
	{
		/// <summary>
		/// Used only by Equals and GetHashCode, so the same operator name reported in two formats
		/// compares unequal.
		/// </summary>
		private readonly CellularModule.NetworkOperatorNameFormat format;

		internal CellularCurrentNetwork(CellularNetworkSelectionMode mode, string operatorName, CellularNetworkRadioAccessTechnology radioAccessTechnology)
		{
			this.Mode = mode;
			// This overload assumes the long name format.
			this.format = CellularModule.NetworkOperatorNameFormat.Long;
			this.OperatorName = operatorName;
			this.RadioAccessTechnology = radioAccessTechnology;
		}

		internal CellularCurrentNetwork(string data)
		{
			// Splitting on both ',' and ':' puts the response prefix at index 0. For example, "+X:
			// 0,0,\"Op\",7" gives five parts with the mode at index 1.
			string[] parameters = data.Split(',', ':');
			this.Mode = CellularNetworkSelectionMode.Unknown;
			this.format = CellularModule.NetworkOperatorNameFormat.Unknown;
			this.OperatorName = string.Empty;
			this.RadioAccessTechnology = CellularNetworkRadioAccessTechnology.Unknown;

			// A two-part reply such as "+X: 2" carries only the mode; the other fields keep their
			// Unknown or empty defaults.
			if(parameters.Length == 2)
			{
				// This parse sits outside the try block, so a non-numeric mode throws
				// FormatException to the caller.
				this.Mode = (CellularNetworkSelectionMode)int.Parse(parameters[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
				return;
			}

			// Any other count below five leaves every field Unknown or empty.
			if(parameters.Length < 5) return;
			try
			{
				this.Mode = (CellularNetworkSelectionMode)int.Parse(parameters[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
				// NumberStyles.None rejects spaces and signs. On a FormatException, fields already
				// assigned keep their parsed values and the rest stay at their defaults.
				this.format = (CellularModule.NetworkOperatorNameFormat)byte.Parse(parameters[2], NumberStyles.None, CultureInfo.InvariantCulture);
				// Strips quotes and the literal text "\00" before trimming.
				this.OperatorName = parameters[3].Replace("\"", string.Empty).Replace("\\00", string.Empty).Trim();
				this.RadioAccessTechnology = (CellularNetworkRadioAccessTechnology)byte.Parse(parameters[4], NumberStyles.None, CultureInfo.InvariantCulture);
			}
			catch(FormatException)
			{ }
		}

		/// <summary>
		/// Mode in which a cellular module is registered with base station.
		/// </summary>
		public CellularNetworkSelectionMode Mode { get; }

		/// <summary>
		/// Gets the name of a mobile network.
		/// </summary>
		public string OperatorName { get; }

		/// <summary>
		/// Gets a value representing the radio access technology used by a mobile network.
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
		public static bool operator ==(CellularCurrentNetwork left, CellularCurrentNetwork right)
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
		public static bool operator !=(CellularCurrentNetwork left, CellularCurrentNetwork right)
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
			return (obj is CellularCurrentNetwork) && Equals((CellularCurrentNetwork)obj);
		}

		/// <summary>
		/// Returns a value indicating whether a specified object is equal to the current object.
		/// </summary>
		/// <param name="other">The object to compare.</param>
		/// <returns><c>True</c> if the objects are equal; <c>false</c> otherwise.</returns>
		public bool Equals(CellularCurrentNetwork other)
		{
			return this.Mode.Equals(other.Mode) && this.format.Equals(other.format) && string.Equals(this.OperatorName, other.OperatorName) && this.RadioAccessTechnology.Equals(other.RadioAccessTechnology);
		}

		/// <summary>
		/// Returns the hash code for current object.
		/// </summary>
		/// <returns>The hash code for current object.</returns>
		public override int GetHashCode()
		{
			return this.Mode.GetHashCode() ^ format.GetHashCode() ^ (this.OperatorName?.GetHashCode() ?? 0) ^ this.RadioAccessTechnology.GetHashCode();
		}

		public override string ToString()
		{
			return this.OperatorName + " (" + this.RadioAccessTechnology.ToString().ToUpper(CultureInfo.InvariantCulture) + ")";
		}
	}
}
