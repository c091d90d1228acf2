/*
 * Holds an uploaded plan file for a site, with its name, extension, raw bytes, upload time, and
 * the site and uploading user as IDs, plus three Site and three User references and collections of
 * comments and folders.
 */
using System;
using System.Collections.Generic;
using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
    public class Plan
    {
        /// <summary>
        /// Both collections begin as empty HashSets, so a comment or folder can be added without
        /// allocating the set first.
        /// </summary>
        public Plan()
        {
            PlanComments = new HashSet<PlanComment>();
            Folders = new HashSet<Folder>();
        }

        public long ID { get; set; }

        public string Name { get; set; }

        public DateTime TimeUploaded { get; set; }

        public long SiteID { get; set; }

        public long UserIDUpLoader { get; set; }

        public string FileExtension { get; set; }

        public byte[] PhysicalFile { get; set; }

        public virtual Site Site { get; set; }

        public virtual Site Site1 { get; set; }

        public virtual Site Site2 { get; set; }

        public virtual User User { get; set; }

        public virtual User User1 { get; set; }

        public virtual User User2 { get; set; }

        public virtual ICollection<PlanComment> PlanComments { get; set; }

        public virtual ICollection<Folder> Folders { get; set; }
    }
}
