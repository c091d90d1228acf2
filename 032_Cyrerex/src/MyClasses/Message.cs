/*
 * Groups a message body, a timestamp and an account name into one value.
 */
namespace Cyrerex.MyClasses
{
    /// <summary>
    /// As a struct, each assignment copies all three properties.
    /// </summary>
    public struct Message
    {
        public string body { get; set; }
        public System.DateTime timeSent { get; set; }
        public string accountName { get; set; }
    }
}
