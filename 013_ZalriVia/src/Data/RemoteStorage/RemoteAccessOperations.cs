namespace ZalriVia.Data.RemoteStorage
{
    #region Using

    using System.Net;
    
    #endregion

    /// <summary>
    /// Class for remote access.
    /// </summary>
    public class RemoteAccessOperations
    {
        #region Basic E-Mail Settings

        /// <summary>
        /// Determines the local IPv4 address in preparation for remote access of the machine with the supplied coordinator serial.
        /// </summary>
        /// <param name="coordinatorSerial">The coordinator serial of the machine to send remote access for.</param>
        /// <param name="userID">The user ID requesting the remote access.</param>
        public static void SendRemoteAccessInfo(long coordinatorSerial, long userID)
        {
            // Get the host entry of the local machine.
            var data = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress ip = IPAddress.Any;
            // Take the last IPv4 address in the list of IP addresses.
            foreach (IPAddress address in data.AddressList)
            {
                // IPv6 entries are skipped, and each IPv4 match overwrites the last, so the final
                // IPv4 address in the list is the one kept.
                if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ip = address;
                }
            }


        }

        #endregion

    }
}
