using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Represents a structure which contains device capabilities described 
    /// by an audited UMTS modem device.
    /// </summary>
    public struct UmtsModuleCapabilities : IEquatable<UmtsModuleCapabilities>
    {
        private List<UmtsPacketSwitchedStatusIndication> packetSwitchedModes;
        private sbyte maxSignalStrength;
        private sbyte minSignalStrength;

        internal UmtsModuleCapabilities(List<UmtsPacketSwitchedStatusIndication> packetSwitchedModes, sbyte maxSignalStrength, sbyte minSignalStrength)
        {
            // The list is kept by reference, so later changes by the caller show through
            // PacketSwitchedModes.
            this.packetSwitchedModes = packetSwitchedModes;
            this.maxSignalStrength = maxSignalStrength;
            this.minSignalStrength = minSignalStrength;
        }

        /// <summary>
        /// Gets a list which contains supported packet switched modes
        /// of this modem device.
        /// </summary>
        public ReadOnlyCollection<UmtsPacketSwitchedStatusIndication> PacketSwitchedModes
        {
            // A new read-only wrapper is built on each get; it views the stored list rather than
            // copying it, and throws if that list is null.
            get { return new ReadOnlyCollection<UmtsPacketSwitchedStatusIndication>(this.packetSwitchedModes); }
        }

        /// <summary>
        /// Gets a value which is the maximum signal strength of received
        /// signals that this modem device supports.
        /// </summary>
        public short MaxReceivedSignalStrength
        {
            // The sbyte widens to short without loss, so the range stays -128 to 127.
            get { return this.maxSignalStrength; }
        }

        /// <summary>
        /// Gets a value which is the minimum signal strength of received
        /// signals that this modem device supports.
        /// </summary>
        public short MinReceivedSignalStrength
        {
            get { return this.minSignalStrength; }
        }

        public static bool operator ==(UmtsModuleCapabilities left, UmtsModuleCapabilities right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(UmtsModuleCapabilities left, UmtsModuleCapabilities right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is UmtsModuleCapabilities)) return false;
            return this.Equals((UmtsModuleCapabilities)obj);
        }

        public bool Equals(UmtsModuleCapabilities other)
        {
            return this.maxSignalStrength == other.maxSignalStrength && 
                this.minSignalStrength == other.minSignalStrength && 
                this.packetSwitchedModes == other.packetSwitchedModes;
        }

        public override int GetHashCode()
        {
            // The list's hash is by reference, matching Equals; a null list makes this throw.
            return this.maxSignalStrength.GetHashCode() ^ this.minSignalStrength.GetHashCode() ^ this.packetSwitchedModes.GetHashCode();
        }

        public override string ToString()
        {
            string list = string.Empty;
            foreach (UmtsPacketSwitchedStatusIndication mode in this.packetSwitchedModes)
            {
                list += mode + ", ";
            }
            // Each mode is followed by ", ", so the trailing two characters are cut; an empty list
            // gives an empty string, e.g. two modes give "A, B".
            if (list.Length >= 2)
            {
                list = list.Substring(0, list.Length - 2);
            }
            return "MaxSignalStrength=" + this.maxSignalStrength.ToString(CultureInfo.InvariantCulture) + ", MinSignalStrength=" + this.minSignalStrength.ToString(CultureInfo.InvariantCulture) + ", PacketSwitchedModes=" + list;
        }
    }
}
