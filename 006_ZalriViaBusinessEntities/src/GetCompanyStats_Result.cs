/*
 * Seven nullable ints named Column1 to Column7; nothing in this class says what each column holds,
 * and any of them may be null.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetCompanyStats_Result
    {
        public Nullable<int> Column1 { get; set; }
        public Nullable<int> Column2 { get; set; }
        public Nullable<int> Column3 { get; set; }
        public Nullable<int> Column4 { get; set; }
        public Nullable<int> Column5 { get; set; }
        public Nullable<int> Column6 { get; set; }
        public Nullable<int> Column7 { get; set; }
        public GetCompanyStats_Result() { }
    }
}
