using System;
using System.Collections.Generic;
using System.Globalization;

namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// Given a specific mobile network identified in the coverage, provides information about the capabilities of a cellular module.
	/// </summary>
	public readonly struct CellularModuleCapabilities : IEquatable<CellularModuleCapabilities>
	{
		/// <summary>
		/// The non-LTE limits arrive as sbyte and widen to short, so they stay within -128..127.
		/// The LTE limits use the full short range.
		/// </summary>
		internal CellularModuleCapabilities(ICollection<CellularPacketSwitchedStatusIndication> packetSwitchedModes, sbyte minSignalStrength, sbyte maxSignalStrength, short minLteSignalStrength, short maxLteSignalStrength, bool fullPowerGsm)
		{
			// The caller's collection instance is stored, not copied, so later changes to it show
			// through this value.
			this.PacketSwitchedModes = packetSwitchedModes;
			this.MaxReceivedSignalStrength = maxSignalStrength;
			this.MinReceivedSignalStrength = minSignalStrength;
			this.MaxReceivedLteSignalStrength = maxLteSignalStrength;
			this.MinReceivedLteSignalStrength = minLteSignalStrength;
			this.FullPowerGsm = fullPowerGsm;
		}

		/// <summary>
		/// Gets the packet switched modes a specified cellular module can be registered to.
		/// </summary>
		public ICollection<CellularPacketSwitchedStatusIndication> PacketSwitchedModes { get; }

		/// <summary>
		/// The maximum value of signal strength at which a cellular module can receive data.
		/// </summary>
		public short MaxReceivedSignalStrength { get; }

		/// <summary>
		/// The minimum value of signal strength at which a cellular module can receive data.
		/// </summary>
		public short MinReceivedSignalStrength { get; }

		/// <summary>
		/// The maximum value of signal strength at which a cellular module can receive data on the LTE network.
		/// </summary>
		public short MaxReceivedLteSignalStrength { get; }

		/// <summary>
		/// The minimum value of signal strength at which a cellular module can receive data on the LTE network.
		/// </summary>
		public short MinReceivedLteSignalStrength { get; }

		public bool FullPowerGsm { get; }

		/// <summary>
		/// Returns a value indicating whether first object is equal to the second.
		/// </summary>
		/// <param name="left">The first object to compare.</param>
		/// <param name="right">The second object to compare.</param>
		/// <returns>
		/// <c>True</c> if the objects are equal; <c>false</c> otherwise.
		/// </returns>
		public static bool operator ==(CellularModuleCapabilities left, CellularModuleCapabilities right)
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
		public static bool operator !=(CellularModuleCapabilities left, CellularModuleCapabilities right)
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
			return (obj is CellularModuleCapabilities) && Equals((CellularModuleCapabilities)obj);
		}

		/// <summary>
		/// Returns a value indicating whether a specified object is equal to the current object.
		/// </summary>
		/// <param name="other">The object to compare.</param>
		/// <returns><c>True</c> if the objects are equal; <c>false</c> otherwise.</returns>
		public bool Equals(CellularModuleCapabilities other)
		{
			// PacketSwitchedModes is compared with its own Equals. For List<T> or arrays that is
			// reference identity, so capabilities built from separate but identical collections
			// are unequal.
			return this.PacketSwitchedModes.Equals(other.PacketSwitchedModes) && this.MaxReceivedSignalStrength.Equals(other.MaxReceivedSignalStrength) && this.MinReceivedSignalStrength.Equals(other.MinReceivedSignalStrength) && this.MaxReceivedLteSignalStrength.Equals(other.MaxReceivedLteSignalStrength) && this.MinReceivedLteSignalStrength.Equals(other.MinReceivedLteSignalStrength) && this.FullPowerGsm.Equals(other.FullPowerGsm);
		}

		/// <summary>
		/// Returns the hash code for current object.
		/// </summary>
		/// <returns>The hash code for current object.</returns>
		public override int GetHashCode()
		{
			// The collection's hash follows the same identity rule as Equals.
			return this.PacketSwitchedModes.GetHashCode() ^ this.MaxReceivedSignalStrength.GetHashCode() ^ this.MinReceivedSignalStrength.GetHashCode() ^ this.MaxReceivedLteSignalStrength.GetHashCode() ^ this.MinReceivedLteSignalStrength.GetHashCode() ^ this.FullPowerGsm.GetHashCode();
		}

		/// <summary>
		/// Gets a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			string packetSwitchedModes = string.Empty;
			// Each mode is followed by ", ", so two modes A and B give "A, B, " before trimming.
			foreach(CellularPacketSwitchedStatusIndication status in this.PacketSwitchedModes) packetSwitchedModes = packetSwitchedModes + status.ToString() + ", ";
			// Removes the trailing separator, turning "A, B, " into "A, B". An empty collection
			// leaves the string empty.
			if(packetSwitchedModes.Length >= 2) packetSwitchedModes = packetSwitchedModes.Substring(0, packetSwitchedModes.Length - 2);
			// The LTE limits and FullPowerGsm are not printed.
			return "MaxSignalStrength=" + this.MaxReceivedSignalStrength.ToString(CultureInfo.InvariantCulture) + ", MinSignalStrength=" + this.MinReceivedSignalStrength.ToString(CultureInfo.InvariantCulture) + ", PacketSwitchedModes=" + packetSwitchedModes;
		}
	}
}
