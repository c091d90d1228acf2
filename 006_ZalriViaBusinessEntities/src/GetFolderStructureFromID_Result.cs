/*
 * Holds Name, CompanyID, UserIdChanged, LastChanged and Username; numeric and time fields read 0
 * and DateTime.MinValue until set.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetFolderStructureFromID_Result
    {
        public System.String Name { get; set; }
        public System.Int64 CompanyID { get; set; }
        public System.Int64 UserIdChanged { get; set; }
        public System.DateTime LastChanged { get; set; }
        public System.String Username { get; set; }
        public GetFolderStructureFromID_Result() { }
    }
}
