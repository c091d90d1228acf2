using System;

namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One message to users or machines. The ID is set by the constructor that takes it.
    /// </summary>
    public class MessageClass
    {
        public MessageClass(long messageID)
        {
            ID = messageID;
        }

        /// <summary>
        /// Leaves the ID at 0 for a message not yet stored.
        /// </summary>
        public MessageClass()
        {
        }

        public long ID { get; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool Read { get; set; }
        public TypeOfMessage MessageType { get; set; }
        public DateTime TimeSent { get; set; }

        /// <summary>
        /// The user who stored the message.
        /// </summary>
        public long UserIDUploadeder { get; set; }
        public string NameOfUploader { get; set; }
        public string UserNameOfSender { get; set; }
    }
}
