/*
 * Holds an uploaded documentation file: its bytes in PhysicalFile, its extension, upload time, and
 * the site and user keys, plus navigation properties to related Site and User objects.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class Documentation
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public System.DateTime TimeUploaded { get; set; }
        public long SiteID { get; set; }
        public long UserID { get; set; }
        public byte[] PhysicalFile { get; set; }
        public string FileExtension { get; set; }
    
        public virtual Site Site { get; set; }
        public virtual Site Site1 { get; set; }
        public virtual Site Site2 { get; set; }
        public virtual User User { get; set; }
        public virtual User User1 { get; set; }
        public virtual User User2 { get; set; }
    }
}
