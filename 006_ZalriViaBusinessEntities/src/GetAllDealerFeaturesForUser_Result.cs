/*
 * One features entry listed for a user: ID, subject, maker's user ID and username, time made and a
 * nullable Column1.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllDealerFeaturesForUser_Result
    {
        public long Id { get; set; }
        public string Subject { get; set; }
        public long UserIdFeaturesMaker { get; set; }
        public System.DateTime TimeMade { get; set; }
        public string Username { get; set; }
        public Nullable<int> Column1 { get; set; }
    }
}
