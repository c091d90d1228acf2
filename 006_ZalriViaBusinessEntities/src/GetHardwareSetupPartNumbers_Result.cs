/*
 * Pairs a long CompanyID, 0 by default, with a PartNumber string.
 */
namespace ZalriVia.Business.Entities
{
    public class GetHardwareSetupPartNumbers_Result
    {
        public long CompanyID { get; set; }
        public string PartNumber { get; set; }
        public GetHardwareSetupPartNumbers_Result() { }
    }
}
