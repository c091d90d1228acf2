/*
 * Holds a cellular authentication method together with the network credentials used with it, as an
 * immutable pair fixed when constructed.
 */
namespace ZalriVia.GnssPositioning.CellularModule
{
    using System.Net;

    internal readonly struct AuthenticationParameters
    {
        public AuthenticationParameters(CellularInternetAuthenticationMethod method, NetworkCredential credentials)
        {
            this.Method = method;
            this.Credentials = credentials;
        }
       
        public CellularInternetAuthenticationMethod Method { get; }

        public NetworkCredential Credentials { get; }
    }
}
