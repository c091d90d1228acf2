/*
 * Repeats the fields of GetAllPlansWithFolderStructure_Result and adds a nullable int Column1,
 * without inheriting from it; FolderSetupID and FolderID are non-nullable longs, so unset values
 * read 0, not null.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllPlansWithFolderStructure2_Result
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
        public Nullable<int> Column1 { get; set; }
        public GetAllPlansWithFolderStructure2_Result() { }
    }
}
