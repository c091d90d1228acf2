/*
 * Describes a features entry with subject, body, type, attachment count and uploader, identified
 * by an ID fixed at construction.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class FeaturesClass
    {
        public FeaturesClass(long FeaturesID)
        {
            ID = FeaturesID;
        }
        public FeaturesClass()
        {
            
        }
        public int Attachments { get; set; }
        public string Subject { get; set; }
        public DateTime TimeMade { get; set; }
        public string Body { get; set; }
        public TypeOfFeatures FeaturesType { get; set; }
        public long UserIDUploadeder { get; set; }
        public string UsernameOfUploader { get; set; }
        /// <summary>
        /// Get-only, so only a constructor can set it; the parameterless constructor leaves it at
        /// 0.
        /// </summary>
        public long ID { get; }

    }
}
