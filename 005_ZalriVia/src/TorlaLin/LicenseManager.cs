/*
 * Decides which GNSS modes the machine may use by comparing activation codes with codes derived
 * from the mode number and a network MAC address. A serial is the mode's integer, the letter x,
 * then the MAC. Encrypt turns that serial into a code of at most eight digits using TripleDES, and
 * a mode is licensed when any supplied code equals it. The demo mode is always granted.
 * Excavator2D is granted on machines that Computer reports as Avalue. The static
 * ShouldLicenseAllModes flag grants every mode.
 */
using ZalriVia.Common.ConfigurationManagement;
using TorlaLin.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace TorlaLin
{
    public static class LicenseManager
    {
        private const string LicenseSplit = "x";

        /// <summary>
        /// Public and mutable, so setting it anywhere makes both GetAllLicensedModes and
        /// IsModeLicensed accept every mode.
        /// </summary>
        public static bool ShouldLicenseAllModes = false;

        public static string GetSerialNumber(GNSSMode gnssMode)
        {
            return ((int)gnssMode) + LicenseSplit + Computer.MacAddressWithoutColons;
        }

        /// <summary>
        /// Serial built from the MAC of a specific network interface; the address goes through
        /// Computer.InsertLeadingZeros before it is joined to the mode number.
        /// </summary>
        private static string GetSerialNumber(GNSSMode gnssMode, string macAddress)
        {
            return ((int)gnssMode) + LicenseSplit + Computer.InsertLeadingZeros(macAddress);
        }

        public static IList<GNSSMode> GetAllLicensedModes(IEnumerable<string> activationCodes)
        {
            var modes = Enumerable.Cast<GNSSMode>((IEnumerable)Enum.GetValues(typeof(GNSSMode))).ToList();

            if (ShouldLicenseAllModes)
            {
                return modes;
            }

            // Materialises the sequence once, reusing it if it is already an array, so it is not
            // enumerated again for every mode.
            var codes = activationCodes as string[] ?? activationCodes.ToArray();

            var correctModes = modes.Where(mode => codes
                .Any(activationCode => IsActivationCodeValid(activationCode, mode))).ToList();

            // Added after filtering, so if a valid code for the demo mode was also supplied, the
            // mode appears twice in the returned list; the same holds for Excavator2D below.
            correctModes.Add(GNSSMode.DemoExcavator3D);

            if (IsComputerFromGL())
            {
                correctModes.Add(GNSSMode.Excavator2D);
            }

            return correctModes;
        }

        public static bool IsComputerFromGL()
        {
            return Computer.IsAvalueComputer();
        }

        public static bool IsModeLicensed(IEnumerable<string> activationCodes, GNSSMode gnssMode)
        {
            if (gnssMode == GNSSMode.DemoExcavator3D)
            {
                return true;
            }
            if (gnssMode == GNSSMode.Excavator2D && IsComputerFromGL())
            {
                return true;
            }

            if (ShouldLicenseAllModes)
            {
                return true;
            }

            var codes = activationCodes as string[] ?? activationCodes.ToArray();

            if (codes.Any(activationCode => IsActivationCodeValid(activationCode, gnssMode)))
            {
                return true;
            }

            // Fallback for machines that are not Avalue computers: each network interface's MAC is
            // tried against each code. For example, mode 2 on an interface with MAC M gives the
            // serial "2x" plus the padded M, which is then encrypted and compared.
            return !Computer.IsAvalueComputer() && NetworkInterface.GetAllNetworkInterfaces().Any(networkInterface => codes
                .Any(activationCode => Encrypt(GetSerialNumber(gnssMode, networkInterface.GetPhysicalAddress().ToString())) == activationCode));
        }

        private static bool IsActivationCodeValid(string activationCode, GNSSMode gnssMode)
        {
            return Encrypt(GetSerialNumber(gnssMode)) == activationCode;
        }

        private static string Encrypt(string value)
        {
            // The key array is overwritten below with up to 16 bytes taken from the value, so the
            // value supplies both the key and the plaintext.
            var key = new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07 };
            var utf8 = Encoding.UTF8.GetBytes(value);

            // For inputs longer than 8 bytes, each byte from index 7 onward is added into the byte
            // seven places before it. Every read happens before that byte is itself updated, so
            // only original values are summed. Convert.ToByte throws OverflowException if a sum
            // exceeds 255.
            if (utf8.Length > 8)
            {
                for (int i = 7; i < utf8.Length; i++)
                {
                    utf8[i - 7] = System.Convert.ToByte(System.Convert.ToInt32(utf8[i - 7]) + System.Convert.ToInt32(utf8[i]));
                }
            }

            for (int i = 0; (i < utf8.Length) && (i < key.Length); i++)
            {
                key[i] = utf8[i];
            }

            byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            ICryptoTransform ICT = des.CreateEncryptor(key, IV);

            // Encrypts the 16-byte key array itself. With the provider's default PKCS7 padding
            // this yields 24 bytes, which depend only on the first 16 folded bytes of the value.
            byte[] input = ICT.TransformFinalBlock(key, 0, key.Length);

            string output = "";

            // Each byte is appended as its decimal number (0 to 255), so the string holds digits
            // only, and just its first 8 characters are kept.
            foreach (byte item in input)
            {
                output += item;
            }
            if (output.Length > 8)
            {
                output = output.Substring(0, 8);
            }

            des.Clear();
            ICT.Dispose();

            return output;
        }
    }
}
