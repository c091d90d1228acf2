namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One plan file on a site; FolderID is the folder of the site's folder structure that holds it.
    /// </summary>
    public class PlanClass
    {
        public long FolderID { get; set; }
    }
}
