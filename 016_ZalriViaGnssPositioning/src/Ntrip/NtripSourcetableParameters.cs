namespace ZalriVia.GnssPositioning.Ntrip
{
    /// <remarks>
    /// An auxiliary data structure used to get the NTRIP Caster's Source Table in another process/thread than the main.
    /// </remarks>
    internal readonly struct NtripSourcetableParameters
    {
        /// <summary>
        /// Carries the arguments for one sourcetable request as a single object that can be handed
        /// to another thread.
        /// </summary>
        public NtripSourcetableParameters(string hostName, int port, string userName, string password)
        {
            this.UserName = userName;
            this.Password = password;
            this.HostName = hostName;
            this.Port = port;
        }

        public string UserName { get; }

        public string Password { get; }

        public string HostName { get; }

        public int Port { get; }
    }
}
