/*
 * Names three manufacturer codes, each with an explicit integer value.
 */
namespace ZalriVia.MachineSensors.AngleSensors
{
    public enum ManufacturerCode
    {
        ZalriVia = 805,
        WronglyDefinedZalriVia = 31525,
        Jalredor = 2047
    }
}
