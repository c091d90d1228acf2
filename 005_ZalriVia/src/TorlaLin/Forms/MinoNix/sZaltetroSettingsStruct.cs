/*
 * Address and port held as text; both are null in a default instance.
 */
namespace TorlaLin.Forms.MinoNix
{
    public struct sZaltetroSettingsStruct
    {
        public string sIpAdress;
        public string sPort;
    }
}
