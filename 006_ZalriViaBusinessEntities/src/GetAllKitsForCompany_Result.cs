/*
 * One kit row of a company: ID, coordinator serial, owner company, comments and name.
 */
namespace ZalriVia.Business.Entities
{
    public partial class GetAllKitsForCompany_Result
    {
        public long ID { get; set; }
        public long CoordinatorSerialNumber { get; set; }
        public long CompanyIDOwner { get; set; }
        public string Comments { get; set; }
        public string Name { get; set; }
    }
}
