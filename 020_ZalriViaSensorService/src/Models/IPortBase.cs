/*
 * Port contract: type and name are read-only; number is settable.
 */
namespace ZalriVia.SensorService.Models
{
    public interface IPortBase
    {
        string PortType { get; }
        int PortNumber { get; set; }
        string PortName { get; }
    }
}
