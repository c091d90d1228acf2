/*
 * FileName and FileExtension are separate strings, and the bytes in PhyscialFile are null until
 * set.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetManualFileFromID_Result
    {
        public System.String FileName { get; set; }
        public System.String FileExtension { get; set; }
        public System.Byte[] PhyscialFile { get; set; }
        public GetManualFileFromID_Result() { }
    }
}
