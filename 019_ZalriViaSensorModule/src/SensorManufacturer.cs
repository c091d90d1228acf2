namespace ZalriVia.SensorModule
{
    /// <summary>
    /// ZalriVia is first, so it is the zero and default value.
    /// </summary>
    public enum SensorManufacturer
    {
        ZalriVia,
        Jalredor
    }
}
