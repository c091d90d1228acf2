/*
 * Describes an uploaded firmware version for a hardware model, with its importance and two
 * collections of firmware files.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.Business.Entities
{
    public partial class Firmware
    {
        /// <summary>
        /// Both file collections start empty so they can be filled without a null check.
        /// </summary>
        public Firmware()
        {
            this.FirmwareFiles = new HashSet<FirmwareFile>();
            this.FirmwareFiles1 = new HashSet<FirmwareFile>();
        }
    
        public long ID { get; set; }
        public short HardwareModel { get; set; }
        public string VersionNumber { get; set; }
        public System.DateTime TimeUploaded { get; set; }
        public short Importance { get; set; }
    
        public virtual ICollection<FirmwareFile> FirmwareFiles { get; set; }
        public virtual ICollection<FirmwareFile> FirmwareFiles1 { get; set; }
        public DateTime TimeUpLoaded { get; set; }

        /// <summary>
        /// Defines only Mandatory = 1; Importance is a short, so comparing it with this enum needs
        /// a cast.
        /// </summary>
        public enum ImportanceEnum
        {
            Mandatory=1
        }
    }
}
