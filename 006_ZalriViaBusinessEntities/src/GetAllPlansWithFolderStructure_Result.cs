/*
 * Holds the GetAllPlans_Result fields plus FolderSetupID and FolderID as its own class rather than
 * a subclass; both added values are plain longs that default to 0.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllPlansWithFolderStructure_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public DateTime TimeUploaded { get; set; }
        public long SiteID { get; set; }
        public string FileExtension { get; set; }
        public long ID1 { get; set; }
        public string Username { get; set; }
        public long FolderSetupID { get; set; }
        public long FolderID { get; set; }
        public GetAllPlansWithFolderStructure_Result() { }
    }
}
