/*
 * Pairs a site key with a one-byte documentation format value and that site's navigation property.
 */
namespace ZalriVia.Business.Entities
{
    public partial class DocumentationFormatToSync
    {
        public long SiteID { get; set; }
        public byte DocumentationFormat { get; set; }
    
        public virtual Site Site { get; set; }
    }
}
