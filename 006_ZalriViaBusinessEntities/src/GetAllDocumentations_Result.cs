/*
 * One documentation listing row carrying the Documentation fields except the file bytes, plus a
 * Username.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllDocumentations_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public System.DateTime TimeUploaded { get; set; }
        public long SiteID { get; set; }
        public long UserID { get; set; }
        public string FileExtension { get; set; }
        public string Username { get; set; }
    }
}
