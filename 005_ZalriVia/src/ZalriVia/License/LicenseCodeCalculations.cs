/*
 * Builds and checks license access codes for machine modes. A mode is mapped to a short numeric
 * text and joined with the coordinator serial through the split character, forming the serial
 * given to a dealer. That serial is turned into an eight-digit code: its bytes are folded into a
 * TripleDES key, the key is encrypted with itself, and the cipher bytes are written as decimal
 * digits. bAccessCodeMatches regenerates this code and compares it with each stored code. It
 * grants access outright when GNSS hardware is attached or the mode is demo or 2D. sReturnMode
 * separately turns a mode number into a display label.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.License
{
    internal static class LicenseCodeCalculations
    {
        static string s2D_Excavator = "0";
        static string s3D_Excavator = "1";
        static string s2D_Backhoe = "3";
        static string sZaltetro = "4";
        static string sBelrobex = "5";
        static string sWheelLoader = "6";
        static string sDoser = "7";
        static string sDredger = "8";
        static string sHarvester = "9";
        static string sDrainPlow = "10";

        static internal string sLicenseSplit = "x";

        /// <summary>
        /// Any number outside 0 to 9, including the 10 used for drain plow modes, gets the default
        /// label.
        /// </summary>
        static internal string sReturnMode(int i)
        {
            int iMode = i;

            switch (iMode)
            {
                case 0:
                    return "2D gravemaskin";
                case 1:
                    return "3D gravemaskin";
                case 2:
                    return "3D demo gravemaskin";
                case 3:
                    return "2D traktorgraver";
                case 4:
                    return "Priderio";
                case 5:
                    return "Belrobex";
                case 6:
                    return "Wheelloader";
                case 7:
                    return "Doser";
                case 8:
                    return "Dredger";
                case 9:
                    return "Harvester";
                default:
                    return "ukjent";
            }
 
        }



        /// <summary>
        /// For example, Excavator3D with serial 12345 gives "1x12345".
        /// </summary>
        static internal string sReturnSerialNumberToGiveToDealer(TorlaLin.Enums.GNSSMode gpsOrRegModeIncoming,
            string sCoordinatorSerial)
        {
            return sReturnRightTextFromMode(gpsOrRegModeIncoming) + sLicenseSplit + sCoordinatorSerial;
        }

        /// <summary>
        /// Demo modes share the code of their full mode, and any unlisted mode falls back to the 2D
        /// excavator code. Several modes can therefore yield the same dealer serial and so the same
        /// access code.
        /// </summary>
        static internal string sReturnRightTextFromMode(TorlaLin.Enums.GNSSMode gpsOrRegModeIncoming)
        {
            switch (gpsOrRegModeIncoming)
            {
                case TorlaLin.Enums.GNSSMode.Excavator2D:
                    return s2D_Excavator;
                case TorlaLin.Enums.GNSSMode.Excavator3D: 
                    return s3D_Excavator;
                case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                    return s3D_Excavator;
                case TorlaLin.Enums.GNSSMode.BackHoe2D:
                    return s2D_Backhoe;
                case TorlaLin.Enums.GNSSMode.Zaltetro:
                    return sZaltetro;
                case TorlaLin.Enums.GNSSMode.Belrobex:
                    return sBelrobex;
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                    return sWheelLoader;
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                    return sWheelLoader;
                case TorlaLin.Enums.GNSSMode.Dredger:
                    return sDredger;
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                    return sDredger;
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                    return sDoser;
                case TorlaLin.Enums.GNSSMode.Doser:
                    return sDoser;
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                    return sDoser;
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                    return sDoser;
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                    return sDrainPlow;
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                    return sDrainPlow;
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    return sDrainPlow;
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    return sDrainPlow;
                case TorlaLin.Enums.GNSSMode.Harvester:
                    return sHarvester;
                case TorlaLin.Enums.GNSSMode.DemoHarvester:
                    return sHarvester;
                default:
                    return s2D_Excavator;

            }
            
        }



        static internal string sReturnNumbersFromCodeCheck(string sStringInput)
        {
            return sPrivateReturnNumbersFromCodeCheck(sStringInput);
        }
        
        
        static private string sPrivateReturnNumbersFromCodeCheck(string sStringInput)
        {
            byte[] MD5encryptionkey = {	0,1,2,3,4,5,6,7,
	                    0,1,2,3,4,5,6,7};
            

            byte[] ArrayOfBytesSerialNumber = Encoding.UTF8.GetBytes(sStringInput);
            

            // Inputs longer than eight bytes are folded: each byte from index 7 onward is added
            // into the byte seven places earlier. With ten bytes, byte 0 gains byte 7, byte 1
            // gains byte 8 and byte 2 gains byte 9. A sum above 255 makes Convert.ToByte throw an
            // OverflowException.
            if (ArrayOfBytesSerialNumber.Length > 8)
            {
                for (int a = 7; a < ArrayOfBytesSerialNumber.Length; a++)
                {
                    ArrayOfBytesSerialNumber[a - 7] = Convert.ToByte(Convert.ToInt32(ArrayOfBytesSerialNumber[a - 7]) + Convert.ToInt32(ArrayOfBytesSerialNumber[a]));
                }
            }


            // Up to 16 bytes of the folded input overwrite the start of the key. With a shorter
            // input the remaining key bytes keep their initial values, and input bytes past index
            // 15 are ignored.
            for (int b = 0; b < ArrayOfBytesSerialNumber.Length && b < MD5encryptionkey.Length; b++)
            {
                MD5encryptionkey[b] = ArrayOfBytesSerialNumber[b];
            }

            // The vector takes part in every code calculation, so altering it would change every
            // generated code, and codes already handed out would stop matching.
            byte[] MD5initializationvector = {	0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08};//NEVER CHANGE THESE!!!!!!!

            // Initialize TripleDESCryptoServiceProvider 
            TripleDES DES = new TripleDESCryptoServiceProvider();


            ICryptoTransform MD5Encryptor = DES.CreateEncryptor(MD5encryptionkey, MD5initializationvector);


            byte[] MD5encryptedArrayOfBytes;
            // The key is encrypted with itself. With the provider's default padding, the 16 key
            // bytes give 24 output bytes.
            MD5encryptedArrayOfBytes = MD5Encryptor.TransformFinalBlock(MD5encryptionkey, 0, MD5encryptionkey.Length);



            string sReturnString = "";
            // Each byte is written in decimal without padding, adding one to three digits. For
            // example, bytes 7, 42 and 200 give "742200". Twenty-four bytes always yield at least
            // eight digits, which the cut below keeps.
            for (int a = 0; a < MD5encryptedArrayOfBytes.Length; a++)
            {
                sReturnString += Convert.ToString(MD5encryptedArrayOfBytes[a]);
            }

            if (sReturnString.Length > 8)
            {
                sReturnString = sReturnString.Substring(0, 8);
            }



            DES.Clear();
            MD5Encryptor.Dispose();

            return sReturnString;
        }



        /// <summary>
        /// Access is granted when GNSS hardware is attached, when the mode is demo or 2D, or when
        /// any stored code equals the code regenerated from this mode and serial. An empty array
        /// gives false. A NullReferenceException from the attachment check is swallowed so the
        /// remaining checks still run.
        /// </summary>
        static internal bool bAccessCodeMatches(string[] sExistingAccessCodes, string sCoordinatorSerial, TorlaLin.Enums.GNSSMode gpsOrRegularMode, MainMenuForm mainMenuForm)
        {
            try
            {
                if (UsefulBoolMethods.IsZalriViaGNSSAttached(mainMenuForm) == true)
                {
                    return true;
                }
            }
            catch (NullReferenceException ex) { ex.ToString(); }

            if (UsefulBoolMethods.IsDemoOr2D(gpsOrRegularMode) == true)
            {
                return true;
            }

            for (int a = 0; a < sExistingAccessCodes.Length; a++)
            {
                // The expected code is recomputed from the same mode and serial on each pass of
                // the loop.
                if (sExistingAccessCodes[a] == sPrivateReturnNumbersFromCodeCheck(sReturnSerialNumberToGiveToDealer(gpsOrRegularMode, sCoordinatorSerial)))
                {
                    return true;
                }
            }

            return false;

        }


    }
}
