/*
 * Two port connection choices: COM and Auto.
 */
namespace ZalriVia.SensorService.Models
{
    public enum ConnectionPortType
    {
        COM,
        Auto
    }
}
