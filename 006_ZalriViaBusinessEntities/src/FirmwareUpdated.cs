/*
 * Records an update for a rover serial number at a given time, with two collections of component
 * versions after the update.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.Business.Entities
{
    public partial class FirmwareUpdated
    {
        /// <summary>
        /// Both collections start empty so entries can be added without a null check.
        /// </summary>
        public FirmwareUpdated()
        {
            this.ComponentVersionAfterUpdates = new HashSet<ComponentVersionAfterUpdate>();
            this.ComponentVersionAfterUpdates1 = new HashSet<ComponentVersionAfterUpdate>();
        }
    
        public long ID { get; set; }
        public string RoverSerialNumber { get; set; }
        public System.DateTime TimeUpdated { get; set; }
    
        public virtual ICollection<ComponentVersionAfterUpdate> ComponentVersionAfterUpdates { get; set; }
        public virtual ICollection<ComponentVersionAfterUpdate> ComponentVersionAfterUpdates1 { get; set; }
    }
}
