/*
 * Records one final control: coordinator, boom, arm, PitchRoll and bucket serials, the computer
 * serial, the time done and an optional case number.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class ZalriViaFinalControl
    {
        public long Id { get; set; }
        public Nullable<long> CaseNumber { get; set; }
        public long CoordinatorSerial { get; set; }
        public long BoomSerial { get; set; }
        public long ArmSerial { get; set; }
        public long PitchRollSerial { get; set; }
        public long BucketSerial { get; set; }
        public System.DateTime TimeDone { get; set; }
        public string ComputerSerial { get; set; }
    }
}
