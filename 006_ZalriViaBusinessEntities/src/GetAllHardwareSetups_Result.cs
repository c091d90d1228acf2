/*
 * One hardware setup row with a short type, creating company and user, creation time and name.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllHardwareSetups_Result
    {
        public long Id { get; set; }
        public short Type { get; set; }
        public long CreatedByCompany { get; set; }
        public long CreatedByUser { get; set; }
        public System.DateTime TimeCreated { get; set; }
        public string Name { get; set; }
    }
}
