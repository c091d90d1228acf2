/*
 * Size figures are nullable decimals whose names state megabytes, with a nullable short File_ID
 * and two strings; any of them may be null.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetDatabaseSize_Result
    {
        public Nullable<short> File_ID { get; set; }
        public Nullable<decimal> File_Size_in_MB { get; set; }
        public Nullable<decimal> Max_Size_in_MB { get; set; }
        public Nullable<decimal> Space_Used_in_MB { get; set; }
        public string File_Name { get; set; }
        public string File_Location { get; set; }
        public GetDatabaseSize_Result() { }
    }
}
