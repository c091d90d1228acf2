namespace ZalriVia.GnssPositioning.Veltebex
{
    using System;

    /// <summary>
    /// Access Point Name parameters for cellular data connection.
    /// </summary>
    public struct ApnParameters : IEquatable<ApnParameters>
    {
        /// <summary>
        /// Equality and the hash include the password, so changing only the password makes the
        /// values unequal.
        /// </summary>
        private string accessPointName;
        private string userName;
        private string password;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApnParameters"/> struct with an Access
        /// Point Name, provided user name and password.
        /// </summary>
        /// <param name="accessPointName">
        /// Access Point Name for the cell data connection.
        /// </param>
        /// <param name="userName">
        /// The user name with which to authenticate access to an APN.
        /// </param>
        /// <param name="password">
        /// The password with which to authenticate a user name supplied by the
        /// <paramref name="userName"/> parameter.
        /// </param>
        public ApnParameters(string accessPointName, string userName, string password)
        {
            this.accessPointName = accessPointName;
            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApnParameters"/> struct with an Access
        /// Point Name, and an empty user name and password.
        /// </summary>
        /// <param name="accessPointName">
        /// Access Point Name for the cell data connection.
        /// </param>
        public ApnParameters(string accessPointName)
        {
            // Empty strings rather than null keep GetHashCode and equality working without null
            // checks.
            this.accessPointName = accessPointName;
            this.userName = string.Empty;
            this.password = string.Empty;
        }

        public string Apn
        {
            get { return this.accessPointName; }
        }

        public string UserName
        {
            get { return this.userName; }
        }

        public string Password
        {
            get { return this.password; }
        }

        public static bool operator ==(ApnParameters left, ApnParameters right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ApnParameters left, ApnParameters right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is ApnParameters ?
                this.Equals((ApnParameters)(obj)) :
                false;
        }

        public bool Equals(ApnParameters other)
        {
            return
                this.accessPointName == other.accessPointName &&
                this.userName == other.userName &&
                this.password == other.password;
        }

        public override int GetHashCode()
        {
            // Hashing calls GetHashCode on each field. A null field contributes zero, so it works
            // for values built with either constructor and for default values.
            return
                (this.accessPointName == null ? 0 : this.accessPointName.GetHashCode()) ^
                (this.userName == null ? 0 : this.userName.GetHashCode()) ^
                (this.password == null ? 0 : this.password.GetHashCode());
        }
    }
}
