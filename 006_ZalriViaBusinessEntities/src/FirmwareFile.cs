/*
 * One file of a firmware, with its content bytes and its position in the installation sequence,
 * linked to the firmware by FirmwareID.
 */
namespace ZalriVia.Business.Entities
{
    public partial class FirmwareFile
    {
        public long FirmwareID { get; set; }
        public string FileName { get; set; }
        public byte[] PhysicalFile { get; set; }
        public short NumberInInstallationSequence { get; set; }
    
        public virtual Firmware Firmware { get; set; }
        public virtual Firmware Firmware1 { get; set; }
    }
}
