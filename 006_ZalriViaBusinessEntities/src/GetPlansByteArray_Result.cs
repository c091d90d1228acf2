/*
 * Carries file bytes with Name and FileExtension kept as separate strings.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetPlansByteArray_Result
    {
        public System.Byte[] PhysicalFile { get; set; }
        public System.String Name { get; set; }
        public System.String FileExtension { get; set; }
        public GetPlansByteArray_Result() { }
    }
}
