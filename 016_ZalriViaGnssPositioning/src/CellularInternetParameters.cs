using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Xml;

namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// Connection information to use with a cellular module to access or enable Internet connections.
	/// </summary>
	public readonly struct CellularInternetParameters : IEquatable<CellularInternetParameters>
	{
		public CellularInternetParameters(string accessPointName, NetworkCredential credential, CellularInternetAuthenticationMethod method = CellularInternetAuthenticationMethod.Pap)
		{
			this.AccessPointName = accessPointName;
			this.Credential = credential;
			this.Method = method;
		}

		/// <summary>
		/// Access Point Name.
		/// </summary>
		public string AccessPointName { get; }

		/// <summary>
		/// Access point credentials.
		/// </summary>
		public NetworkCredential Credential { get; }

		/// <summary>
		/// Authentication method used during PDP context creation.
		/// </summary>
		public CellularInternetAuthenticationMethod Method { get; }

		/// <summary>
		/// Returns a value indicating whether first object is equal to the second.
		/// </summary>
		/// <param name="left">The first object to compare.</param>
		/// <param name="right">The second object to compare.</param>
		/// <returns>
		/// <c>True</c> if the objects are equal; <c>false</c> otherwise.
		/// </returns>
		public static bool operator ==(CellularInternetParameters left, CellularInternetParameters right)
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
		public static bool operator !=(CellularInternetParameters left, CellularInternetParameters right)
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
			return (obj is CellularInternetParameters) && Equals((CellularInternetParameters)obj);
		}

		/// <summary>
		/// Returns a value indicating whether a specified object is equal to the current object.
		/// </summary>
		/// <param name="other">The object to compare.</param>
		/// <returns><c>True</c> if the objects are equal; <c>false</c> otherwise.</returns>
		public bool Equals(CellularInternetParameters other)
		{
			return this.AccessPointName.Equals(other.AccessPointName) && CredentialEquals(this.Credential, other.Credential) && this.Method.Equals(other.Method);
		}

		private static bool CredentialEquals(NetworkCredential a, NetworkCredential b)
		{
			if(ReferenceEquals(a, b)) return true;
			if(a == null || b == null) return false;
			return a.UserName == b.UserName && a.Password == b.Password && a.Domain == b.Domain;
		}

		/// <summary>
		/// Returns the hash code for current object.
		/// </summary>
		/// <returns>The hash code for current object.</returns>
		public override int GetHashCode()
		{
			return this.AccessPointName.GetHashCode() ^ this.Credential.UserName.GetHashCode() ^ this.Credential.Password.GetHashCode() ^ this.Method.GetHashCode();
		}

		/// <summary>
		/// Gets a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return this.AccessPointName;
		}

		internal static List<CellularInternetParameters> GetCellularInternetParameters(XmlNode network, string serviceProviderName)
		{
			List<CellularInternetParameters> param = new List<CellularInternetParameters>();
			// A node without children returns an empty list without running any query.
			if(!network.HasChildNodes) return new List<CellularInternetParameters>();

			XmlNodeList nodes;
			// Without a service provider name, only the operator's generic Parameters entries are
			// used.
			if(serviceProviderName.Length == 0) nodes = network.SelectNodes("Parameters");
			else
			{
				// The match ignores case. translate upper-cases the attribute for ASCII a to z
				// only, and the name is upper-cased with the invariant culture, so "abc" matches
				// serviceProviderName="Abc".
				nodes = network.SelectNodes("VirtualOperatorParameters[translate(@serviceProviderName, 'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ')=" + ToXPathLiteral(serviceProviderName.ToUpper(CultureInfo.InvariantCulture)) + "]");
				// Falls back to the generic entries when no virtual-operator entry matches.
				if(nodes.Count == 0) nodes = network.SelectNodes("Parameters");
			}
			if(nodes.Count == 0) return new List<CellularInternetParameters>();
			foreach(XmlNode node in nodes)
			{
				CellularInternetParameters p = ExtractCellularInternetParameters(node);
				// Nodes without an accessPointName attribute come back with an empty name and are
				// dropped here.
				if(p.AccessPointName.Length != 0) param.Add(p);
			}
			// Sorted by access point name in the current culture, so the order can differ between
			// cultures.
			param.Sort((a, b) => String.Compare(a.AccessPointName, b.AccessPointName, StringComparison.CurrentCulture));
			return param;
		}

		/// <summary>
		/// XPath 1.0 literals have no escape sequence. Single quotes are used unless the value
		/// contains one, then double quotes; with both, concat() is built, so O'X"Y becomes
		/// concat('O',"'",'X"Y').
		/// </summary>
		private static string ToXPathLiteral(string value)
		{
			if(value.IndexOf('\'') < 0) return "'" + value + "'";
			if(value.IndexOf('"') < 0) return "\"" + value + "\"";
			return "concat('" + value.Replace("'", "',\"'\",'") + "')";
		}

		private static CellularInternetParameters ExtractCellularInternetParameters(XmlNode node)
		{
			XmlAttribute attr;
			attr = node.Attributes["accessPointName"];
			if(attr != null)
			{
				string accessPointName = attr.Value;

				attr = node.Attributes["userName"];
				string userName = string.Empty;
				if(attr != null) userName = attr.Value;

				attr = node.Attributes["password"];
				string password = string.Empty;
				if(attr != null) password = attr.Value;

				NetworkCredential accessPointCredential = new NetworkCredential(userName, password);
				// No authentication method is read from the XML; every entry gets Pap.
				CellularInternetAuthenticationMethod method = CellularInternetAuthenticationMethod.Pap;
				return new CellularInternetParameters(accessPointName, accessPointCredential, method);
			}
			// An empty access point name tells the caller the attribute was missing, and the
			// caller filters the entry out.
			NetworkCredential networkCredential = new NetworkCredential();
			return new CellularInternetParameters(string.Empty, networkCredential, CellularInternetAuthenticationMethod.Pap);
		}
	}
}
