/*
 * Every value-typed property is nullable, including UserType and Deleted, so a missing value stays
 * null rather than 0 or false; the string fields are null until set.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllUsersWhereUserHaveAccessrights2_Result
    {
        public Nullable<long> UserID { get; set; }
        public Nullable<long> CompanyID { get; set; }
        public string Username { get; set; }
        public string FirstName { get; set; }
        public string FamilyName { get; set; }
        public string CompanyName { get; set; }
        public string Country { get; set; }
        public Nullable<long> CreatedByCompanyID { get; set; }
        public Nullable<short> UserType { get; set; }
        public Nullable<bool> Deleted { get; set; }
        public Nullable<System.DateTime> LastLoggedIn { get; set; }
        public GetAllUsersWhereUserHaveAccessrights2_Result() { }
    }
}
