/*
 * Holds the license number, licensee, signature result and granted features decoded from a license
 * key, all set at construction. The parameterless constructor yields the empty, invalid instance
 * that License uses when no key or a bad key is set. The other constructor expands the feature
 * mask into LicenseFeature values, but only when the signature checked out. ToString lays the four
 * values out one per line.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Encapsulates information about the license key.
    /// </summary>
    public sealed class LicenseKeyInformation
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string _licenseNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string _licensee;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly bool _valid;
        /// <summary>
        /// Returned as is through Features, so callers can add to or remove from the list after
        /// construction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly ICollection<LicenseFeature> _features = new List<LicenseFeature>();

        internal LicenseKeyInformation()
        {
            _licenseNumber = string.Empty;
            _licensee = string.Empty;
        }

        internal LicenseKeyInformation(string licenseNumber, string licensee, uint features, bool signatureValid)
        {
            _licensee = licensee;
            _licenseNumber = licenseNumber;
            _valid = signatureValid;

            // With a bad signature the number and licensee are still kept, but Features stays
            // empty.
            if (!signatureValid) { return; }

            foreach (var item in System.Enum.GetValues(typeof(LicenseFeature)))
            {
                // Each defined LicenseFeature value is masked with the whole features value and
                // added when the result equals features.
                if (((int)item & (long)features) == (long)features) { Features.Add((LicenseFeature)item); }
            }
        }

        /// <summary>
        /// Returns features available with the license.
        /// </summary>
        public ICollection<LicenseFeature> Features => _features;

        /// <summary>
        /// Returns the license number.
        /// </summary>
        public string LicenseNumber => _licenseNumber;

        /// <summary>
        /// Returns the licensee.
        /// </summary>
        public string Licensee => _licensee;

        /// <summary>
        /// Returns is the license is valid.
        /// </summary>
        public bool Valid => _valid;

        /// <summary>
        /// Returns a string
        /// </summary>
        public override string ToString()
        {
            var features = string.Empty;

            foreach (var feature in Features) 
            { 
                // Features are joined with ", " and bracketed only when there is at least one,
                // e.g. two features give "[X, Y]" and none leaves nothing after "Features: ".
                if (features.Length > 0) { features += ", "; } 

                features += feature.ToString(); 
            }

            if (features.Length > 0) { features = "[" + features + "]"; }

            return $"License number: {LicenseNumber}{System.Environment.NewLine}Licensee: {Licensee}{System.Environment.NewLine}Valid: {Valid}{System.Environment.NewLine}Features: {features}";
        }
    }
}
