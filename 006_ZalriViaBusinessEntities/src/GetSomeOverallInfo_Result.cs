/*
 * Seven nullable ints named Column1 to Column7, the same shape as GetCompanyStats_Result but a
 * separate type; any value may be null.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetSomeOverallInfo_Result
    {
        public Nullable<int> Column1 { get; set; }
        public Nullable<int> Column2 { get; set; }
        public Nullable<int> Column3 { get; set; }
        public Nullable<int> Column4 { get; set; }
        public Nullable<int> Column5 { get; set; }
        public Nullable<int> Column6 { get; set; }
        public Nullable<int> Column7 { get; set; }
        public GetSomeOverallInfo_Result() { }
    }
}
