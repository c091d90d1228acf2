/*
 * One folder of a setup: its ID, name and parent folder ID.
 */
namespace ZalriVia.Business.Entities
{
    public partial class GetAllFoldersInFolderSetup_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public long ParentID { get; set; }
    }
}
