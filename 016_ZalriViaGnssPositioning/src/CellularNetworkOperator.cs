/*
 * Describes a mobile network operator by its network identity, region, name and access point
 * parameters, and looks one up in an XML resource embedded in the assembly. Each lookup reads and
 * parses the whole document. It then selects the Country element by the identity's country code
 * and the Network element under it by network code. If either element, or the country's region
 * attribute, is missing, the lookup returns an operator with an empty identity, empty strings and
 * an empty parameter list instead of throwing.
 */
namespace ZalriVia.GnssPositioning
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// Represents a mobile network operator.
    /// </summary>
    public readonly struct CellularNetworkOperator : IEquatable<CellularNetworkOperator>
    {
        internal CellularNetworkOperator(CellularNetworkIdentity homeNetworkIdentity, string countryCode, string operatorName, ICollection<CellularInternetParameters> accessPointNameParameters)
        {
            this.HomeNetworkIdentity = homeNetworkIdentity;
            this.CountryCode = countryCode;
            this.OperatorName = operatorName;
            // The parameter collection is kept by reference, exactly as it was passed in.
            this.AccessPointNameParameters = accessPointNameParameters;
        }

        /// <summary>
        /// Gets the identity of the mobile operator.
        /// </summary>
        public CellularNetworkIdentity HomeNetworkIdentity { get; }

        /// <summary>
        /// Gets the country code of the mobile operator.
        /// </summary>
        public string CountryCode { get; }

        /// <summary>
        /// Gets the name of the mobile operator.
        /// </summary>
        public string OperatorName { get; }

        /// <summary>
        /// Gets the internet parameters of the mobile operator.
        /// </summary>
        public ICollection<CellularInternetParameters> AccessPointNameParameters { get; }

        public static bool operator ==(CellularNetworkOperator left, CellularNetworkOperator right) => left.Equals(right);

        public static bool operator !=(CellularNetworkOperator left, CellularNetworkOperator right) => !left.Equals(right);

        /// <summary>
        /// Supplies an empty service provider name, which is passed unchanged to the access point
        /// parameter lookup.
        /// </summary>
        public static CellularNetworkOperator GetMobileNetworkOperatorInformation(CellularNetworkIdentity homeNetworkIdentity) => GetMobileNetworkOperatorInformation(homeNetworkIdentity, string.Empty);

        public static CellularNetworkOperator GetMobileNetworkOperatorInformation(CellularNetworkIdentity homeNetworkIdentity, string serviceProviderName)
        {
            // Only null is rejected, with ArgumentOutOfRangeException; an empty name is accepted.
            if (serviceProviderName == null)
            {
                throw new ArgumentOutOfRangeException(nameof(serviceProviderName));
            }
            var resource = GnssRoverSimulator.ReadResourceTextFile("ZalriVia.GnssPositioning.Resources.MobileNetworkOperators.xml");
            // An empty resource text is treated as a missing resource.
            if (resource.Length == 0)
            {
                throw new FileNotFoundException("Resource not found.");
            }
            var document = new XmlDocument();
            document.LoadXml(resource);
            // The country code is placed inside single quotes in the XPath, so it must match the
            // mcc attribute text exactly; SelectSingleNode returns the first matching Country.
            var countryNode = document.SelectSingleNode($"/MobileNetworkOperators/Country[@mcc='{homeNetworkIdentity.MobileCountryCode}']");
            if (countryNode == null)
            {
                // Callers can detect a failed lookup by the empty OperatorName or the empty
                // HomeNetworkIdentity; the two checks below return the same empty result.
                return new CellularNetworkOperator(new CellularNetworkIdentity(string.Empty, string.Empty), string.Empty, string.Empty, new List<CellularInternetParameters>());
            }
            var regionAttribute = countryNode.Attributes["region"];
            if (regionAttribute == null)
            {
                return new CellularNetworkOperator(new CellularNetworkIdentity(string.Empty, string.Empty), string.Empty, string.Empty, new List<CellularInternetParameters>());
            }
            // The full path repeats the country filter, so the network code is searched only under
            // the matching country.
            var networkNode = document.SelectSingleNode($"/MobileNetworkOperators/Country[@mcc='{homeNetworkIdentity.MobileCountryCode}']/Network[@mnc='{homeNetworkIdentity.MobileNetworkCode}']");
            if (networkNode == null)
            {
                return new CellularNetworkOperator(new CellularNetworkIdentity(string.Empty, string.Empty), string.Empty, string.Empty, new List<CellularInternetParameters>());
            }
            var operatorName = networkNode.Attributes["operatorName"].Value;
            var cellularInternetParameters = CellularInternetParameters.GetCellularInternetParameters(networkNode, serviceProviderName);
            // The region attribute becomes CountryCode, and the caller's identity is returned
            // unchanged as HomeNetworkIdentity.
            return new CellularNetworkOperator(homeNetworkIdentity, regionAttribute.Value, operatorName, cellularInternetParameters);
        }

        public override bool Equals(object obj) => obj is CellularNetworkOperator a && this.Equals(a);

        /// <summary>
        /// The access point parameters must be equal element by element and in the same order.
        /// </summary>
        public bool Equals(CellularNetworkOperator other) => this.HomeNetworkIdentity.Equals(other.HomeNetworkIdentity)
                                                             && this.CountryCode.Equals(other.CountryCode)
                                                             && this.OperatorName.Equals(other.OperatorName)
                                                             && this.AccessPointNameParameters.SequenceEqual(other.AccessPointNameParameters);

        /// <summary>
        /// Mixes in only the parameter count, which stays consistent with the order-sensitive
        /// comparison in Equals.
        /// </summary>
        public override int GetHashCode() => this.HomeNetworkIdentity.GetHashCode() ^ this.CountryCode.GetHashCode() ^ this.OperatorName.GetHashCode() ^ this.AccessPointNameParameters.Count;

        /// <summary>
        /// Prints only the identity as country code followed by network code, so operators with the
        /// same codes print alike even if their other data differ.
        /// </summary>
        public override string ToString() => this.HomeNetworkIdentity.ToString();
    }
}
