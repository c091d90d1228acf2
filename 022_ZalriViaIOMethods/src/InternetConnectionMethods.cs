/*
 * Network helpers that look up the local host's IPv4 address and test connectivity.
 * IsInternetConnected tries TCP connections to port 80 on up to four host names from the Language
 * resource class and stops at the first success. TestPingingIsPossible makes the single attempt
 * and turns any exception into false.
 */
using System;
using System.Net.Sockets;
using System.Net;
using ZalriViaLocalisation;

namespace ZalriViaIOMethods
{
    public static class InternetConnectionMethods
    {
        /// <summary>
        /// Returns the last IPv4 address in the host's DNS entry, because the loop keeps
        /// overwriting. With no IPv4 address it returns IPAddress.Any, which is 0.0.0.0.
        /// </summary>
        public static IPAddress GetIPAdressOfLocalComputer()
        {
            IPAddress ipAddress;

            string strHostName = Dns.GetHostName();

            IPHostEntry ipEntry = Dns.GetHostByName(strHostName);

            ipAddress = IPAddress.Any;

            foreach (IPAddress addr in ipEntry.AddressList)
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddress = addr;
                }
            }

            return ipAddress;
        }

        /// <summary>
        /// This def checks if you are connected to Internect by Pinging 4 different sites
        /// </summary>
        /// <returns></returns>
        public static bool IsInternetConnected()
        {
            bool b = false;

            int numberOfTries = 0;
            int randomindex = 0;

            // The four tries use indices 0, 1, 2 and 3 in order. Each host is tried at most once,
            // and the first success ends the loop.
            while (numberOfTries < 4)
            {
                b = TestPingingIsPossible(randomindex);

                if (b) { break; }
                numberOfTries++;
                randomindex++;
                if (randomindex > 3) { randomindex = 0; }
            }

            return b;
        }

        /// <summary>
        /// Different i so the whole world does not ping google.com 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private static bool TestPingingIsPossible(int i)
        {
            bool b;

            // The TcpClient(host, port) constructor resolves the name and connects synchronously.
            // It blocks until it connects or the system's connect timeout passes, and the
            // connection is closed at once. Any exception, such as a failed lookup or a refused
            // connection, gives false.
            try
            {
                switch (i)
                {
                    case 0:

                        TcpClient Client0 = new TcpClient(Language.DPOffice_GoogleState, 80);
                        Client0.Close();

                        b = true;

                        break;

                    case 1:

                        TcpClient Client1 = new TcpClient(Language.DPOffice_BingState, 80);
                        Client1.Close();

                        b = true;

                        break;

                    case 2:

                        TcpClient Client2 = new TcpClient(Language.DPOffice_YahooState, 80);
                        Client2.Close();

                        b = true;

                        break;

                    case 3:

                        TcpClient Client3 = new TcpClient(Language.DPOffice_ZalriViaState, 80);
                        Client3.Close();

                        b = true;

                        break;

                    default:

                        TcpClient Client = new TcpClient(Language.DPOffice_GoogleState, 80);
                        Client.Close();

                        b = true;

                        break;
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
                b = false;
            }

            return b;
        }
    }
}
