namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// Licence of one field computer as the office database returns it.
    /// </summary>
    public class PositionSystemComputerLicenseClass
    {
        /// <summary>
        /// Read from the office database as a byte.
        /// </summary>
        public enum LicenseTypes : byte
        {
            WithoutLicense = 1,
            BasicAccess = 2,
            FulfullAccess = 3,
            FieldComputerOn = 4,
            ComputerOfficeFree = 5,
            ComputerOfficeLicensed = 6
        }

        /// <summary>
        /// State of a computer in the office database, sent as a small int.
        /// </summary>
        public enum ComputerStatus : short
        {
            Active = 1
        }
    }
}
