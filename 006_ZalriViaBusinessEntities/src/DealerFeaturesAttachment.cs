/*
 * Stores one named file as raw bytes, attached to a DealerFeature through DealerFeaturesID.
 */
namespace ZalriVia.Business.Entities
{
    public  class DealerFeaturesAttachment
    {
        public long DealerFeaturesID { get; set; }
        public string FileName { get; set; }
        public byte[] PhyscialFile { get; set; }
    
        public virtual DealerFeature DealerFeature { get; set; }
    }
}
