/*
 * Holds the name, IP or web address and port of one NTRIP caster.
 */
namespace ZalriVia
{
    public struct NTRIPCasterStruct
    {
        internal string sName;
        internal string sIpOrWebAddress;
        /// <summary>
        /// Stored as long, so callers must check it fits the 0–65535 TCP port range.
        /// </summary>
        internal long portNumber;
        
        /// <summary>
        /// NTRIP_session struct
        /// </summary>
        internal NTRIPCasterStruct(string sNameIncoming, string sWebOrIpIncoming, long portNumberIncoming)
        {
            sName = sNameIncoming;
            sIpOrWebAddress = sWebOrIpIncoming;
            portNumber = portNumberIncoming;
        }
        
    }
}
