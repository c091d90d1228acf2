/*
 * Pairs a file path string with its raw bytes; PhysicalFile is null until assigned.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetBackUp_Result
    {
        public System.String FilePathWithExtension { get; set; }
        public System.Byte[] PhysicalFile { get; set; }
        public GetBackUp_Result() { }
    }
}
