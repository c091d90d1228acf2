/*
 * One result row carrying a local path with file name and the main file's version number as text.
 */
namespace ZalriVia.Data.RemoteStorage
{
    public class SelectLocalPathWithFileNameZalriViaOffice_Result
    {
        public string LocalPathWithFileName { get; set; }
        public string VersionNumberMainFile { get; set; }
    }
}
