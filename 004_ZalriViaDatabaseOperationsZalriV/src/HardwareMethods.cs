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

        /// <summary>
        /// The operating system image the computer info screen reports: Unknown when no image
        /// (NK.bin) was found to judge, CurrentImage when the installed image is the one to keep,
        /// as no other image is known for the computer.
        /// </summary>
        public enum RecomendedOs
        {
            Unknown,
            CurrentImage
        }

        public static RecomendedOs GetRecomendedOS(string computerType, string osImageHash)
        {
            return string.IsNullOrEmpty(osImageHash) ? RecomendedOs.Unknown : RecomendedOs.CurrentImage;
        }
    }
}
