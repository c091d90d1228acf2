/*
 * Wraps one file's raw bytes in the Physicalfile property.
 */
namespace ZalriVia.Business.Entities
{
   public class ComputerInfo
    {
        public byte[] Physicalfile { get; set; }
    }
}
