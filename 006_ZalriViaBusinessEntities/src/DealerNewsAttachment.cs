/*
 * Stores one named file as raw bytes, attached to a DealerNew through DealerNewsID.
 */
namespace ZalriVia.Business.Entities
{
    public  class DealerNewsAttachment
    {
        public long DealerNewsID { get; set; }
        public string FileName { get; set; }
        public byte[] PhyscialFile { get; set; }
    
        public virtual DealerNew DealerNew { get; set; }
    }
}
