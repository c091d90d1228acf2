/*
 * LicenseType is a non-nullable byte in the range 0 to 255, beside a nullable long Column1.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetComputerLicense5_Result
    {
        public Byte LicenseType { get; set; }
        public Nullable<long> Column1 { get; set; }
        public GetComputerLicense5_Result() { }
    }
}
