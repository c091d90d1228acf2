namespace TorlaLin.GPS_Classes
{
    /// <summary>
    /// Container class for initialization parameters such as which Gnss messages to send
    /// </summary>
    public partial class GNSSInitializationParameters
    {

    }
}
