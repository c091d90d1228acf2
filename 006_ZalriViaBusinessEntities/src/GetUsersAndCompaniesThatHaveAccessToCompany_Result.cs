/*
 * Holds seven bool fields beside ID, FirstName and CompanyID; each bool is non-nullable, so an
 * unset one reads false rather than unknown.
 */
namespace ZalriVia.Business.Entities
{
    public class GetUsersAndCompaniesThatHaveAccessToCompany_Result
    {
        public long ID { get; set; }
        public string FirstName { get; set; }
        public long CompanyID { get; set; }
        public bool SitesAdministration { get; set; }
        public bool UploadPlanFiles { get; set; }
        public bool UserAdministration { get; set; }
        public bool CompanyAdministration { get; set; }
        public bool UpdatesAdministration { get; set; }
        public bool UploadDocumentation { get; set; }
        public bool ReadFiles { get; set; }
        public GetUsersAndCompaniesThatHaveAccessToCompany_Result() { }
    }
}
