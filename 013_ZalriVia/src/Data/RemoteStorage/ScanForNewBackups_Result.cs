/*
 * One result row pairing a MachineBackUpID with a file path that includes the extension.
 */
namespace ZalriVia.Data.RemoteStorage
{
    public class ScanForNewBackups_Result
    {
        public long MachineBackUpID { get; set; }
        public string FilePathWithExtension { get; set; }
    }
}
