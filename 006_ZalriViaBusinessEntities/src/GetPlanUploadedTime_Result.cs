/*
 * Pairs TimeUploaded with SiteID; both are value types, never null.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetPlanUploadedTime_Result
    {
        public System.DateTime TimeUploaded { get; set; }
        public System.Int64 SiteID { get; set; }
        public GetPlanUploadedTime_Result() { }
    }
}
