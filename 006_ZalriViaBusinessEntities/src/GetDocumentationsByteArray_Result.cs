/*
 * Pairs raw file bytes with a Name; both are reference types, null until set.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetDocumentationsByteArray_Result
    {
        public System.Byte[] PhysicalFile { get; set; }
        public System.String Name { get; set; }
        public GetDocumentationsByteArray_Result() { }
    }
}
