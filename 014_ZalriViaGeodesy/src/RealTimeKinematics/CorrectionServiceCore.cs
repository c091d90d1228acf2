namespace ZalriVia.Geodesy.RealTimeKinematics
{
    /// <summary>
    /// Base of the correction services of a differential correction source (NTRIP).
    /// </summary>
    internal abstract class CorrectionServiceCore
    {
    }
}
