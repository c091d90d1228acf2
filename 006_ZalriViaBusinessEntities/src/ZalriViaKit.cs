/*
 * A kit owned by a company, identified by coordinator serial number and a unique computer ID, with
 * comments and its machine backups.
 */
using System.Collections.Generic;

namespace ZalriVia.Business.Entities
{
    public partial class ZalriViaKit
    {
        /// <summary>
        /// MachineBackups starts empty so backups can be added without a null check.
        /// </summary>
        public ZalriViaKit()
        {
            this.MachineBackups = new HashSet<MachineBackup>();
        }
    
        public long ID { get; set; }
        public long CoordinatorSerialNumber { get; set; }
        public long CompanyIDOwner { get; set; }
        public string Comments { get; set; }
        public string UniqueComputerID { get; set; }
    
        public virtual Company Company { get; set; }
        public virtual ICollection<MachineBackup> MachineBackups { get; set; }
    }
}
