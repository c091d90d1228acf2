/*
 * Holds a Subject and Body pair, both strings that are null until set.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetCommentsToPlanFile_Result
    {
        public System.String Subject { get; set; }
        public System.String Body { get; set; }
        public GetCommentsToPlanFile_Result() { }
    }
}
