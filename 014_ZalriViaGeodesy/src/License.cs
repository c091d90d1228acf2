/*
 * Builds and checks signed license keys, and keeps the last key passed to SetKey and the
 * information parsed from it in static state shared across the process. CreateKey signs the
 * license number, major version, combined feature mask and Date.To with an RSA private key. It
 * then Base64-encodes the signature followed by the readable fields. SetKey reverses that layout:
 * it splits off the signature by the public key's byte length, parses the fields, verifies the
 * signature against the running assembly's major version and replaces Information.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Utility class to set the key of the license key and
    /// to create new license keys.
    /// </summary>
    public static partial class License
    {
        /// <summary>
        /// Starts as the empty information (no features, not valid) and is replaced whole by
        /// SetKey, including on each failure path.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static LicenseKeyInformation _information = new LicenseKeyInformation();
        /// <summary>
        /// Holds the raw key string from the last non-empty SetKey call, assigned before the key is
        /// parsed or verified.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static string _key = string.Empty;

        /// <summary>
        /// Returns the current set license key but formatted correctly.
        /// </summary>
        public static LicenseKeyInformation Information => _information;

        /// <summary>
        /// Returns the current set license key.
        /// </summary>
        public static string Key => _key;

        /// <summary>
        /// Creates a new key containing all values passed as parameter signed with <paramref name="privateKey"/>. 
        /// It is recommended to use a new 4096-bit key pair to sign a new key.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive, but false alert since https://github.com/dotnet/roslyn-analyzers/issues/5681")]
        [SuppressMessage("Roslynator", "CS1058:Use compound assignment", Justification = "Not possible in LINQ expression")]
        public static string CreateKey(string privateKey, string licenseNumber, string licensee, int majorVersion, ICollection<LicenseFeature> features)
        {
            if (privateKey == null) { throw new ArgumentNullException(nameof(privateKey)); }
            if (licenseNumber == null) { throw new ArgumentNullException(nameof(licenseNumber)); }
            if (licensee == null) { throw new ArgumentNullException(nameof(licensee)); }
            if (features == null) { throw new ArgumentNullException(nameof(features)); }
            // The length limits and the ban on ';' keep each field a single segment when SetKey
            // splits the readable part on ';'.
            if (licenseNumber.Length > 16 || licenseNumber.IndexOf(';') > -1) { throw new ArgumentException(LicenseMessages.InvalidLicenseNumberMessage, nameof(licenseNumber)); }
            if (licensee.Length > 128 || licensee.IndexOf(';') > -1) { throw new ArgumentException(LicenseMessages.InvalidLicenseeMessage, nameof(licensee)); }
            if (features.Count == 0) { throw new ArgumentException(LicenseMessages.ZeroFeaturesMessage, nameof(features)); }

            // Features are merged by bitwise OR into one mask; e.g. features with values 1 and 4
            // give 5, and a feature listed twice changes nothing.
            var featuresValue = features.Aggregate(0u, (a, x) => a | (uint)x);

            using RSA rsa = RSA.Create();
            rsa.FromXmlString(privateKey);

            // The signed text is the fields joined without separators; SetKey must rebuild exactly
            // this string, so the order of license number, version, mask and Date.To must match
            // there.
            var unsigned = $"{licenseNumber}{majorVersion.ToString(CultureInfo.InvariantCulture)}{featuresValue.ToString(CultureInfo.InvariantCulture)}{Date.To}";
            var signed = rsa.SignData(Encoding.UTF8.GetBytes(unsigned), HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);

            // A PKCS#1 signature is as long as the key in bytes, e.g. 512 bytes for a 4096-bit
            // key; SetKey relies on this fixed length to find where the fields start.
            if (signed.Length > rsa.KeySize >> 3) { throw new LicenseException(); }

            var signedAndUnsigned = new List<byte>();
            signedAndUnsigned.AddRange(signed);
            // Each readable field is preceded by Separator, and SetKey's split relies on this to
            // find the license number, licensee and mask at indexes 1 to 3.
            signedAndUnsigned.AddRange(Encoding.UTF8.GetBytes($"{Separator}{licenseNumber}{Separator}{licensee}{Separator}{featuresValue.ToString(CultureInfo.InvariantCulture)}"));

            var key = Convert.ToBase64String(signedAndUnsigned.ToArray());

            return key;
        }

        /// <summary>
        /// Sets <paramref name="key"/> as license.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "False positive, but false alert since https://github.com/dotnet/roslyn-analyzers/issues/5681")]
        public static void SetKey(string key)
        {
            if (key == null) { throw new ArgumentNullException(nameof(key)); }
            // An empty key resets Information to the empty instance and returns before _key is
            // assigned or anything is verified.
            if (key.Length == 0) { _information = new LicenseKeyInformation(); return; }

            _key = key;

            using RSA rsa = RSA.Create();
            // The public key's size in bytes (KeySize >> 3) must equal the signature length
            // written by CreateKey, because it decides where the signature ends.
            rsa.FromXmlString(Constants.LicensePublicKey);

            byte[] signedAndUnsigned;
            string[] unsigned;

            try
            {
                signedAndUnsigned = Convert.FromBase64String(key);
                // A key shorter than one signature, e.g. under 512 bytes with a 4096-bit key,
                // cannot hold the fields and is treated as malformed.
                if (signedAndUnsigned.Length < rsa.KeySize >> 3) { throw new FormatException(); }
                unsigned = Encoding.UTF8.GetString(signedAndUnsigned, rsa.KeySize >> 3, signedAndUnsigned.Length - (rsa.KeySize >> 3)).Split(';');
                // Fewer than four segments means a field is missing; both this and bad Base64 end
                // in the catch below.
                if (unsigned.Length < 4) { throw new FormatException(); }
            }
            catch (FormatException)
            {
                // Information is reset before throwing, so a rejected key does not leave the
                // previous key's information in place.
                _information = new LicenseKeyInformation(); throw new ArgumentException(LicenseMessages.InvalidKeyMessage, nameof(key));
            }

            var signed = new byte[rsa.KeySize >> 3];
            Array.Copy(signedAndUnsigned, signed, rsa.KeySize >> 3);

            // Because the running assembly's major version is used, a key only verifies under the
            // major version that was passed to CreateKey.
            var majorVersion = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString(CultureInfo.InvariantCulture);

            // A failed signature does not throw; the result is stored as Valid and decides whether
            // any features are granted.
            var signatureValid = rsa.VerifyData(Encoding.UTF8.GetBytes($"{unsigned[1] + majorVersion + unsigned[3]}{Date.To}"), signed, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
            var validValue = uint.TryParse(unsigned[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out var valid);
            // A mask that does not parse as an unsigned integer is rejected the same way as a
            // malformed key.
            if (!validValue) { _information = new LicenseKeyInformation(); throw new ArgumentException(LicenseMessages.InvalidKeyMessage, nameof(key)); }

            _information = new LicenseKeyInformation(unsigned[1], unsigned[2], valid, signatureValid);
        }
    }
}
