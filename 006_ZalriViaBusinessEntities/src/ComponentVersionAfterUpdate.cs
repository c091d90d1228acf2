/*
 * Records the version string a component reached after a firmware update, with the component
 * stored as a short and two FirmwareUpdated references.
 */
namespace ZalriVia.Business.Entities
{
    public  class ComponentVersionAfterUpdate
    {
        public long FirmwareUpdatedID { get; set; }
        public short Component { get; set; }
        public string VersionNumber { get; set; }
    
        public virtual FirmwareUpdated FirmwareUpdated { get; set; }
        public virtual FirmwareUpdated FirmwareUpdated1 { get; set; }
    }
}
