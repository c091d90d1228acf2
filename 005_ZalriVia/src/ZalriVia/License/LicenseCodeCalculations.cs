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



        static internal string sReturnSerialNumberToGiveToDealer(GPS_Or_RegularMode gpsOrRegModeIncoming,
            string sCoordinatorSerial)
        {
            return sReturnRightTextFromMode(gpsOrRegModeIncoming) + sLicenseSplit + sCoordinatorSerial;
        }

        static internal string sReturnRightTextFromMode(GPS_Or_RegularMode gpsOrRegModeIncoming)
        {
            switch (gpsOrRegModeIncoming)
            {
                case GPS_Or_RegularMode.OneDTwo_Excavator:
                    return s2D_Excavator;
                case GPS_Or_RegularMode.ZalriVia_GPS_Excavator: 
                    return s3D_Excavator;
                case GPS_Or_RegularMode.Demo_GPS_Excavator:
                    return s3D_Excavator;
                case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                    return s2D_Backhoe;
                case GPS_Or_RegularMode.Zaltetro_GPS_Excavator:
                    return sZaltetro;
                case GPS_Or_RegularMode.Belrobex_Excavator:
                    return sBelrobex;
                case GPS_Or_RegularMode.Wheelloader_GPS:
                    return sWheelLoader;
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    return sWheelLoader;
                case GPS_Or_RegularMode.Dredger_GPS:
                    return sDredger;
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                    return sDredger;
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                    return sDoser;
                case GPS_Or_RegularMode.Doser_GPS:
                    return sDoser;
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                    return sDoser;
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                    return sDoser;
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                    return sDrainPlow;
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                    return sDrainPlow;
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                    return sDrainPlow;
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    return sDrainPlow;
                case GPS_Or_RegularMode.HarvesterGPS:
                    return sHarvester;
                case GPS_Or_RegularMode.HarvesterGPSDemo:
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
            

            if (ArrayOfBytesSerialNumber.Length > 8)
            {
                for (int a = 7; a < ArrayOfBytesSerialNumber.Length; a++)
                {
                    ArrayOfBytesSerialNumber[a - 7] = Convert.ToByte(Convert.ToInt32(ArrayOfBytesSerialNumber[a - 7]) + Convert.ToInt32(ArrayOfBytesSerialNumber[a]));
                }
            }


            for (int b = 0; b < ArrayOfBytesSerialNumber.Length && b < MD5encryptionkey.Length; b++)
            {
                MD5encryptionkey[b] = ArrayOfBytesSerialNumber[b];
            }

            byte[] MD5initializationvector = {	0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08};//NEVER CHANGE THESE!!!!!!!

            // Initialize TripleDESCryptoServiceProvider 
            TripleDES DES = new TripleDESCryptoServiceProvider();


            ICryptoTransform MD5Encryptor = DES.CreateEncryptor(MD5encryptionkey, MD5initializationvector);


            byte[] MD5encryptedArrayOfBytes;
            MD5encryptedArrayOfBytes = MD5Encryptor.TransformFinalBlock(MD5encryptionkey, 0, MD5encryptionkey.Length);



            string sReturnString = "";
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



        static internal bool bAccessCodeMatches(string[] sExistingAccessCodes, string sCoordinatorSerial, GPS_Or_RegularMode gpsOrRegularMode, MainMenuForm mainMenuForm)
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
                if (sExistingAccessCodes[a] == sPrivateReturnNumbersFromCodeCheck(sReturnSerialNumberToGiveToDealer(gpsOrRegularMode, sCoordinatorSerial)))
                {
                    return true;
                }
            }

            return false;

        }


    }
}
