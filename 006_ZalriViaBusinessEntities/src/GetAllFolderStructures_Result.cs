/*
 * One folder structure row with only its ID and name.
 */
namespace ZalriVia.Business.Entities
{
    public partial class GetAllFolderStructures_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
    }
}
