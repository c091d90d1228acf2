using System;

namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One dealer news item; the body is read separately when the item is opened.
    /// </summary>
    public class NewsClass
    {
        public NewsClass(long newsID)
        {
            ID = newsID;
        }

        public NewsClass()
        {
        }

        public long ID { get; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public TypeOfNews NewsType { get; set; }
        public long UserIDUploadeder { get; set; }
        public string UsernameOfUploader { get; set; }
        public DateTime TimeMade { get; set; }

        /// <summary>
        /// Number of attached files.
        /// </summary>
        public int Attachments { get; set; }
        public bool Read { get; set; }
    }
}
