/*
 * One backup row for a company: ID, coordinator serial, owner company, ID1, UTC backup time,
 * nullable Column1, name, an optional official flag, and user ID and name.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllBackupsForCompany_Result
    {
        public long ID { get; set; }
        public long CoordinatorSerialNumber { get; set; }
        public long CompanyIDOwner { get; set; }
        public long ID1 { get; set; }
        public System.DateTime UTCTimeBackUpTaken { get; set; }
        public Nullable<int> Column1 { get; set; }
        public string Name { get; set; }
        public Nullable<bool> OfficialBackup { get; set; }
        public long UserID { get; set; }
        public string Username { get; set; }
    }
}
