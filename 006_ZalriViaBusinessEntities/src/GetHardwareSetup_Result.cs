/*
 * Type is an Int16, and CreatedByCompany and CreatedByUser are Int64 values defaulting to 0,
 * beside TimeCreated and Name.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetHardwareSetup_Result
    {
        public Int16 Type { get; set; }
        public Int64 CreatedByCompany { get; set; }
        public Int64 CreatedByUser { get; set; }
        public DateTime TimeCreated { get; set; }
        public String Name { get; set; }
        public GetHardwareSetup_Result() { }
    }
}
