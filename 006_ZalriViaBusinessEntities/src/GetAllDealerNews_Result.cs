/*
 * One news entry with ID, subject, maker's user ID and username, time made, and two nullable
 * columns, Column1 and Column2.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllDealerNews_Result
    {
        public long Id { get; set; }
        public string Subject { get; set; }
        public long UserIdNewsMaker { get; set; }
        public System.DateTime TimeMade { get; set; }
        public string Username { get; set; }
        public Nullable<int> Column1 { get; set; }
        public Nullable<int> Column2 { get; set; }
    }
}
