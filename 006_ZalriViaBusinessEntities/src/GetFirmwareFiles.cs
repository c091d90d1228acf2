/*
 * Declares two classes with the same three properties in different order;
 * NumberInInstallationSequence is a short, so sequence numbers range from -32768 to 32767.
 */
namespace ZalriVia.Business.Entities
{
    public class GetFirmwareFilesTwo_Result
    {
        public string FileName { get; set; }
        public short NumberInInstallationSequence { get; set; }
        public byte[] PhysicalFile { get; set; }
        public GetFirmwareFilesTwo_Result() { }
    }

    public class GetFirmwareFiles_Result
    {
        public string FileName { get; set; }
        public byte[] PhysicalFile { get; set; }
        public short NumberInInstallationSequence { get; set; }
        public GetFirmwareFiles_Result() { }
    }
}
