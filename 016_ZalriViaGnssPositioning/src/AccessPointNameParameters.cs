using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Provides access point name settings.
    /// </summary>
    public struct AccessPointNameParameters : IEquatable<AccessPointNameParameters>
    {
        private string accessPointName;
        private string userName;
        private string password;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessPointNameParameters"/> structure.
        /// </summary>
        /// <param name="accessPointName">The APN name.</param>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        internal AccessPointNameParameters(string accessPointName, string userName, string password)
        {
            this.accessPointName = accessPointName;
            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// Gets the access point name.
        /// </summary>
        /// <value>The access point name.</value>
        public string AccessPointName => accessPointName;

        /// <summary>
        /// Gets the user name.
        /// </summary>
        /// <value>The user name.</value>
        public string UserName => userName;

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password => password;

        /// <summary>
        /// Gets the access point name parameters.
        /// </summary>
        /// <param name="homeNetworkIdentity">The home network identity.</param>
        /// <returns>
        /// Collection of access point name parameters.
        /// </returns>
        public static ReadOnlyCollection<AccessPointNameParameters> GetAccessPointNameParameters(UmtsNetworkIdentity homeNetworkIdentity)
        {
            return GetAccessPointNameParameters(homeNetworkIdentity, string.Empty);
        }

        /// <summary>
        /// Gets the access point name parameters.
        /// </summary>
        /// <param name="homeNetworkIdentity">The home network identity.</param>
        /// <param name="serviceProviderName">Name of the service provider.</param>
        /// <returns>
        /// Collection of access point name parameters.
        /// </returns>
        public static ReadOnlyCollection<AccessPointNameParameters> GetAccessPointNameParameters(UmtsNetworkIdentity homeNetworkIdentity, string serviceProviderName)
        {
            if (serviceProviderName == null)
            {
                // Null is rejected so the length checks below can be used. An empty name means no
                // virtual operator lookup.
                throw new ArgumentOutOfRangeException("serviceProviderName");
            }

            string xml = GnssRoverSimulator.ReadResourceTextFile("ZalriVia.GnssPositioning.Resources.AccessPointNames.xml");
            // A missing or empty resource gives an empty result rather than an error.
            if (xml.Length == 0)
            {
                return new ReadOnlyCollection<AccessPointNameParameters>(new AccessPointNameParameters[0]);
            }

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (XmlException)
            {
                return new ReadOnlyCollection<AccessPointNameParameters>(new AccessPointNameParameters[0]);
            }

            // Codes are quoted with ToXPathLiteral, so any quote characters in them cannot alter
            // the query.
            XmlNodeList nodes = doc.SelectNodes(
                "/AccessPointNames/Country[@id=" + ToXPathLiteral(homeNetworkIdentity.MobileCountryCode) +
                "]/Network[@id=" + ToXPathLiteral(homeNetworkIdentity.MobileNetworkCode) + "]");
            List<AccessPointNameParameters> result = new List<AccessPointNameParameters>();
            foreach (XmlNode node in nodes)
            {
                // This is an absolute path, so it matches virtual operators across all matching
                // Network nodes, not just this node.
                if (node.HasChildNodes && serviceProviderName.Length > 0)
                {
                    // translate upper-cases the attribute, matching the invariant upper-casing of
                    // the argument, which makes the match case-insensitive for ASCII letters.
                    XmlNodeList virtualOperatorNodes = node.SelectNodes(
                        "/AccessPointNames/Country[@id=" + ToXPathLiteral(homeNetworkIdentity.MobileCountryCode) + "]/Network[@id=" +
                        ToXPathLiteral(homeNetworkIdentity.MobileNetworkCode) + "]/VirtualOperator[translate(@serviceProviderName, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ')=" + ToXPathLiteral(serviceProviderName.ToUpper(CultureInfo.InvariantCulture)) + "]");
                    foreach (XmlNode virtualNode in virtualOperatorNodes)
                    {
                        AccessPointNameParameters settings = ExtractAccesspointNameSettings(virtualNode);
                        // Entries without an accessPointName attribute come back as default with a
                        // null name, so this check skips them.
                        if (!string.IsNullOrEmpty(settings.AccessPointName))
                        {
                            result.Add(settings);
                        }
                    }

                    // A matching virtual operator wins. Its settings are returned on their own,
                    // without the base network's settings.
                    if (result.Count > 0)
                    {
                        Comparison<AccessPointNameParameters> accessPointNameComparer = (AccessPointNameParameters a, AccessPointNameParameters b) => String.Compare(a.accessPointName, b.accessPointName, StringComparison.CurrentCulture);
                        result.Sort(accessPointNameComparer);
                        return new ReadOnlyCollection<AccessPointNameParameters>(result);
                    }
                }

                AccessPointNameParameters operatorSettings = ExtractAccesspointNameSettings(node);
                if (!string.IsNullOrEmpty(operatorSettings.AccessPointName))
                {
                    result.Add(operatorSettings);
                }
            }

            // Results are ordered by access point name using the current culture.
            Comparison<AccessPointNameParameters> accessPointNameComparer2 = (AccessPointNameParameters a, AccessPointNameParameters b) => String.Compare(a.accessPointName, b.accessPointName, StringComparison.CurrentCulture);
            result.Sort(accessPointNameComparer2);

            return new ReadOnlyCollection<AccessPointNameParameters>(result);
        }

        /// <summary>
        /// Determines whether specified APN settings are equal.
        /// </summary>
        /// <param name="left">The left hand side APN settings.</param>
        /// <param name="right">The right hand side APN settings.</param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(AccessPointNameParameters left, AccessPointNameParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether specified APN settings are different.
        /// </summary>
        /// <param name="left">The left hand side APN settings.</param>
        /// <param name="right">The right hand side APN settings.</param>
        /// <returns>
        /// <c>true</c> if the specified object is different from the current object; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(AccessPointNameParameters left, AccessPointNameParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (!(obj is AccessPointNameParameters))
            {
                return false;
            }

            return this.Equals((AccessPointNameParameters)obj);
        }

        /// <summary>
        /// Determines whether the specified APN settings are equal to this instance.
        /// </summary>
        /// <param name="other">The APN settings to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified settings are equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(AccessPointNameParameters other)
        {
            return this.accessPointName == other.accessPointName && this.userName == other.userName && this.password == other.password;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // A null field, as in a default instance, contributes zero.
            return (this.accessPointName == null ? 0 : this.accessPointName.GetHashCode()) ^ (this.userName == null ? 0 : this.userName.GetHashCode()) ^ (this.password == null ? 0 : this.password.GetHashCode());
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return accessPointName;
        }

        /// <summary>
        /// Extracts access point name and authentication parameters from specified XML node.
        /// </summary>
        /// <param name="node">The XML node.</param>
        /// <returns>
        /// Name of the access point name.
        /// </returns>
        private static AccessPointNameParameters ExtractAccesspointNameSettings(XmlNode node)
        {
            XmlAttribute attribute = node.Attributes["accessPointName"];
            if (attribute != null)
            {
                string name = attribute.Value;
                // A missing userName or password becomes an empty string, while a missing
                // accessPointName yields default with all fields null.
                attribute = node.Attributes["userName"];
                string user = string.Empty;
                if (attribute != null)
                {
                    user = attribute.Value;
                }

                attribute = node.Attributes["password"];
                string pass = string.Empty;
                if (attribute != null)
                {
                    pass = attribute.Value;
                }

                return new AccessPointNameParameters(name, user, pass);
            }

            return default(AccessPointNameParameters);
        }

        /// <summary>
        /// Builds an XPath string literal for specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// The XPath string literal.
        /// </returns>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
            {
                return "''";
            }

            // An XPath 1.0 literal cannot escape quotes, so the code uses single quotes, then
            // double quotes, and concat when both appear.
            if (value.IndexOf('\'') < 0)
            {
                return "'" + value + "'";
            }

            if (value.IndexOf('"') < 0)
            {
                return "\"" + value + "\"";
            }

            // Each ' ends the current single-quoted part, inserts "'" and starts a new part. For
            // example, a'b"c becomes concat('a',"'",'b"c').
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }
    }
}
