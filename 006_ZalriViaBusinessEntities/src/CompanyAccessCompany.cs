/*
 * Grants one company access rights from another. It holds the giving and receiving company IDs,
 * the ID of the AccessRightsDataBase row with the rights flags, three access-rights references and
 * six company references.
 */
namespace ZalriVia.Business.Entities
{
    public class CompanyAccessCompany
    {
        public long CompanyIDThatGivesAccessRight { get; set; }
        public long CompanyIDGettingAccessRight { get; set; }
        public long AccessRightsTableID { get; set; }
    
        public virtual AccessRightsDataBase AccessRightsDataBase { get; set; }
        public virtual AccessRightsDataBase AccessRightsDataBase1 { get; set; }
        public virtual AccessRightsDataBase AccessRightsDataBase2 { get; set; }
        public virtual Company Company { get; set; }
        public virtual Company Company1 { get; set; }
        public virtual Company Company2 { get; set; }
        public virtual Company Company3 { get; set; }
        public virtual Company Company4 { get; set; }
        public virtual Company Company5 { get; set; }
    }
}
