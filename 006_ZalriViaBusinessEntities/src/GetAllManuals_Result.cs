using System;

namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One row of manual metadata; the file bytes are not in this row and are fetched separately by
    /// ID.
    /// </summary>
    public class GetAllManuals_Result
    {
        public System.Int64 ID { get; set; }
        public System.String FileName { get; set; }
        public System.String FileExtension { get; set; }
        public System.String CultureName { get; set; }
        /// <summary>
        /// ManualType and ZalriViaProductType are 16-bit codes, so values must fit in a short.
        /// </summary>
        public System.Int16 ManualType { get; set; }
        public System.Int16 ZalriViaProductType { get; set; }
        public System.Int64 UserIDOfUploader { get; set; }
        public System.DateTime TimeUpLoaded { get; set; }
        public GetAllManuals_Result() { }
    }
}
