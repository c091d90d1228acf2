/*
 * Pairs a caster name with its host text and a port stored as a long; the constructor copies all
 * three unchecked.
 */
namespace TorlaLin.Structs
{
    public struct NTRIPCasterStruct
    {
        public string sName;
        public string sIpOrWebAddress;
        public long portNumber;

        public NTRIPCasterStruct(string sNameIncoming, string sWebOrIpIncoming, long portNumberIncoming)
        {
            sName = sNameIncoming;
            sIpOrWebAddress = sWebOrIpIncoming;
            portNumber = portNumberIncoming;
        }
    }
}
