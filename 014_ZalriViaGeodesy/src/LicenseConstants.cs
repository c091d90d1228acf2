namespace ZalriVia.Geodesy
{
    public static partial class License
    {
        /// <summary>
        /// Separates the fields after the signature of a key; SetKey splits on the same character.
        /// </summary>
        private const char Separator = ';';
    }

    internal static class Constants
    {
        /// <summary>
        /// The format item of one parameter, given to the parameter format infos.
        /// </summary>
        internal const string ParameterFormat = "{0}";

        /// <summary>
        /// The public half of the key pair that signs license keys. The key that signed the
        /// product's own license keys is not here: this one was made for this build and its private
        /// half was discarded, so no license key verifies against it and the check refuses every key.
        /// </summary>
        internal const string LicensePublicKey = "<RSAKeyValue><Modulus>6ZJKriUBoYVLhrzu+yEDxVNIfmSvgcbcQ+WQXGA1hrWdBkauNDDApGQhLE0f3zxbJ1+6TiZEo9+FTWDv9m4OFpQ4RwZ5mwThJEMnbnNz9pndUvCtb6sLCGU200moj2B/5xSXp4Nlv85KUhwHRrPMafrtdnDKmimvsJzn8Y9h2R+aWL8mh4bN5XgVE9B3XwESnC8Y1skM/OoRBvq8kR0tUpM3wG+w+vI8VDeKYb4bqSZ3PjARR8cSGd5qraeYdzA2/mT5a8J62vwfJ7VdPhsf8a19hqV09AF/7wcIDQvCOmBZ5dD4aajyuLSs6yMJTkTNHUpkqqiyB4IZhtjtW09pljQ19t++c0NAMiEla9ipklqTXDb6G8tfvvoLAlP4iCt7fpkBvVASCS0IngAmPJq3oBvCyXrGK7oLpVx1EH9hUGEsQdJCu4GLVe0cVWQE7dnhKMHHCTkJE4adNwD3i+pxvHpT658BZVbI7+AwxIyqoj1l7oEqtqTtTGZaZpym4kkzUNh6ImsG9wGTieFETVm5kxfdRdEcoyalv2fH7WOyRQJipZKmJqxze4MqL7WgdoIr/kNoFDovTl+1eZNCP21FGD64eoNXDI1KoTCvpuP6NSh8av+InvJu95vntpgyhIHh7puplh6CEZ4Ei8dLjgw6d1W8sR/0TIguseGMZMD+Wp8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
    }

    internal static class Date
    {
        /// <summary>
        /// The closing part of the signed text of a key. No validity date is fixed here.
        /// </summary>
        internal const string To = "";
    }
}
