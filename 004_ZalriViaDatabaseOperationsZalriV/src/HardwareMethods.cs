namespace HardwareMethods
{
    /// <summary>
    /// The hardware the program runs on, as the office registers it.
    /// </summary>
    public static class HardwareMethods
    {
        /// <summary>
        /// The field computers; each is registered under its own hardware setup in the office
        /// database.
        /// </summary>
        public enum ComputerType
        {
            TDSAllegroCE = 1,
            TDSYellowCE = 2,
            TDSNomad = 3,
            TrimbleP = 4
        }
    }
}
