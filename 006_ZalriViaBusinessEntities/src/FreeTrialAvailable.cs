/*
 * Flags, per hardware item, whether a free trial is available.
 */
namespace ZalriVia.Business.Entities
{
    public partial class FreeTrialAvailable
    {
        public long HardwareID { get; set; }
        public bool Available { get; set; }
    
        public virtual Hardware Hardware { get; set; }
    }
}
