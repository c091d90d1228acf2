/*
 * Carries read-only identity and firmware details for one rover component, set once through the
 * internal constructor and exposed through getters. Value equality and the hash use each of the
 * five members, with the operators delegating to Equals.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning
{
    public struct GnssRoverComponentInformation : IEquatable<GnssRoverComponentInformation>
    {
        /// <summary>
        /// The collection reference is kept as given, so later changes the caller makes through it
        /// show up in SupportedFirmwareVersions.
        /// </summary>
        internal GnssRoverComponentInformation(
            GnssRoverComponentId componentId,
            string description,
            string serialNumber,
            string currentFirmwareVersion,
            ICollection<string> supportedFirmwareVersions)
        {
            this.ComponentId = componentId;
            this.Description = description;
            this.SerialNumber = serialNumber;
            this.CurrentFirmwareVersion = currentFirmwareVersion;
            this.SupportedFirmwareVersions = supportedFirmwareVersions;
        }

        public GnssRoverComponentId ComponentId { get; }

        public string Description { get; }

        public string SerialNumber { get; }

        public string CurrentFirmwareVersion { get; }

        public ICollection<string> SupportedFirmwareVersions { get; }

        public static bool operator ==(GnssRoverComponentInformation left, GnssRoverComponentInformation right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(GnssRoverComponentInformation left, GnssRoverComponentInformation right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return (obj is GnssRoverComponentInformation) && this.Equals((GnssRoverComponentInformation)obj);
        }

        public bool Equals(GnssRoverComponentInformation other)
        {
            // Each string member must be non-null, since Equals is called on this instance's
            // values. SupportedFirmwareVersions uses the collection's own Equals, which for
            // List<T> and arrays means the same instance, not the same items.
            return (this.ComponentId.Equals(other.ComponentId) &&
                    this.Description.Equals(other.Description) &&
                    this.SerialNumber.Equals(other.SerialNumber) &&
                    this.CurrentFirmwareVersion.Equals(other.CurrentFirmwareVersion) &&
                    this.SupportedFirmwareVersions.Equals(other.SupportedFirmwareVersions));
        }

        public override int GetHashCode()
        {
            // GetHashCode is called on every member, so a null string or collection throws here
            // too. Equal members give equal hashes because each one is combined by XOR.
            return (this.ComponentId.GetHashCode() ^
                    this.Description.GetHashCode() ^
                    this.SerialNumber.GetHashCode() ^
                    this.CurrentFirmwareVersion.GetHashCode() ^
                    this.SupportedFirmwareVersions.GetHashCode());
        }
    }
}
