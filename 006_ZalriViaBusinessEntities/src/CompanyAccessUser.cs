/*
 * Grants a user access rights from a company. It points to the rights flags through
 * AccessRightsTableID and holds references to the rights, the company and the user.
 */
namespace ZalriVia.Business.Entities
{
    public  class CompanyAccessUser
    {
        public long CompanyIDThatGivesAccessRight { get; set; }
        public long UserIDGettingAccessRight { get; set; }
        public long AccessRightsTableID { get; set; }
    
        public virtual AccessRightsDataBase AccessRightsDataBase { get; set; }
        public virtual Company Company { get; set; }
        public virtual User User { get; set; }
    }
}
