/*
 * Holds a SIM card's APN, APN user name and password, and PIN code as plain strings behind
 * pass-through properties.
 */
namespace ZalriVia
{
    struct SIMInfo
    {
        /// <summary>
        /// As a struct, every copy carries its own strings, and all four start as null.
        /// </summary>
        string apn, apnPassword, apnUserName, pinCode;

        internal string Apn
        {
            get { return apn; }
            set { apn = value; }
        }

        internal string ApnPassword
        {
            get { return apnPassword; }
            set { apnPassword = value; }
        }

        internal string ApnUserName
        {
            get { return apnUserName; }
            set { apnUserName = value; }
        }

        internal string PinCode
        {
            get { return pinCode; }
            set { pinCode = value; }
        }
    }
}
