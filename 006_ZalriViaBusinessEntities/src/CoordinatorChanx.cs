/*
 * Records a change from an old to a new coordinator serial number and the time it was uploaded.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class CoordinatorChanx
    {
        public int OldCoordinatorSerial { get; set; }
        public int NewCoordinatorSerial { get; set; }
        public DateTime TimeUploaded { get; set; }
    }
}
