using System;

namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One user manual stored in the office database; the file itself is read separately.
    /// </summary>
    public class ManualClass
    {
        public enum TypeOfManual : short
        {
            Use = 1,
            Installation = 2
        }

        public enum ProductType
        {
            MachineControl = 1,
            Office = 2
        }

        public long ID { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// The file extension, stored apart from the name.
        /// </summary>
        public string FileType { get; set; }
        public string CultureName { get; set; }
        public TypeOfManual ManualType { get; set; }
        public ProductType ZalriViaProductType { get; set; }
        public long UserIDOfUploader { get; set; }
        public DateTime TimeUpLoaded { get; set; }
    }
}
