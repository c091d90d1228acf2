/*
 * One named folder in a folder setup, linked to a parent folder by ParentID, with the plans stored
 * in it.
 */
using System.Collections.Generic;
using ZalriVia.Data.RemoteStorage;

namespace ZalriVia.Business.Entities
{
    public partial class Folder
    {
        /// <summary>
        /// Plans starts empty so plans can be added without a null check.
        /// </summary>
        public Folder()
        {
            this.Plans = new HashSet<Plan>();
        }
    
        public long ID { get; set; }
        public long FolderSetupID { get; set; }
        public string Name { get; set; }
        public long ParentID { get; set; }
    
        public virtual FolderSetup FolderSetup { get; set; }
        public virtual FolderSetup FolderSetup1 { get; set; }
        public virtual ICollection<Plan> Plans { get; set; }
    }
}
