/*
 * Eight nullable numeric columns named Column1 to Column8; Column2 alone is a long and the rest
 * are ints, and nothing here says what any column holds.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetSomeOverallInfoEachCountry_Result
    {
        public Nullable<int> Column1 { get; set; }
        public Nullable<long> Column2 { get; set; }
        public Nullable<int> Column3 { get; set; }
        public Nullable<int> Column4 { get; set; }
        public Nullable<int> Column5 { get; set; }
        public Nullable<int> Column6 { get; set; }
        public Nullable<int> Column7 { get; set; }
        public Nullable<int> Column8 { get; set; }
        public GetSomeOverallInfoEachCountry_Result() { }
    }
}
