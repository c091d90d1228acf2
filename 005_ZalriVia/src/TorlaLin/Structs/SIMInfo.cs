/*
 * Holds the APN, APN user name, APN password and PIN code as four private strings behind plain
 * get/set properties; nothing is validated, and a default instance has all four null.
 */
namespace TorlaLin.Structs
{
    public struct SIMInfo
    {
        private string apn;
        private string apnPassword;
        private string apnUserName;
        private string pinCode;

        public string Apn
        {
            get { return apn; }
            set { apn = value; }
        }

        public string ApnPassword
        {
            get { return apnPassword; }
            set { apnPassword = value; }
        }

        public string ApnUserName
        {
            get { return apnUserName; }
            set { apnUserName = value; }
        }

        public string PinCode
        {
            get { return pinCode; }
            set { pinCode = value; }
        }
    }
}
