/*
 * Holds one file attached to an OwnerChange: its name with extension, its raw bytes, the
 * OwnerChangeHardwareID key and a reference back to the change.
 */
namespace ZalriVia.Data.RemoteStorage
{
    public class OwnerChangeSupportingDocument
    {
        public long OwnerChangeHardwareID { get; set; }
        public string FileNameWithExtension { get; set; }

        public byte[] PhysicalFile { get; set; }

        public virtual OwnerChange OwnerChange { get; set; }
    }
}
