/*
 * Records a version string and description for one hardware item, keyed by HardwareID, with the
 * time it was registered.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class FirmwareVersion
    {
        public long HardwareID { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public System.DateTime TimeRegistered { get; set; }
    
        public virtual Hardware Hardware { get; set; }
        public virtual Hardware Hardware1 { get; set; }
    }
}
