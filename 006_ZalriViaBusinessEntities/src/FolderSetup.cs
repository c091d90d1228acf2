/*
 * A named folder setup owned by a company, recording who changed it and when, with its folders and
 * the sites linked to it.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.Business.Entities
{
    public partial class FolderSetup
    {
        /// <summary>
        /// All three collections start empty so they can be filled without a null check.
        /// </summary>
        public FolderSetup()
        {
            this.Folders = new HashSet<Folder>();
            this.Folders1 = new HashSet<Folder>();
            this.Sites = new HashSet<Site>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        public long CompanyID { get; set; }
        public long UserIdChanged { get; set; }
        public System.DateTime LastChanged { get; set; }
    
        public virtual Company Company { get; set; }
        public virtual ICollection<Folder> Folders { get; set; }
        public virtual ICollection<Folder> Folders1 { get; set; }
        public virtual User User { get; set; }
        public virtual ICollection<Site> Sites { get; set; }
    }
}
