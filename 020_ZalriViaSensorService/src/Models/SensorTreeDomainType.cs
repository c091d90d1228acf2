namespace ZalriVia.SensorService.Models
{
    /// <summary>
    /// Used define which core hierarchy of sensors to detect sensors within.
    /// </summary>
    public enum SensorTreeDomainType : int
    {
        /// <summary>
        /// Used for "typical" ZalriVia hierarchy, including Boom, est.
        /// </summary>
        Common = 0,

        /// <summary>
        /// Used for DP Diagnostics mode.
        /// </summary>
        DpDiagnostics = 1,
    }
}
