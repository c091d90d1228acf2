namespace ZalriVia.SensorService.Models
{
    /// <summary>
    /// Designated sensor identifiers
    /// </summary>
    public enum SensorIdentificationType : int
    {
        /// <summary>
        /// Initial value.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Values are fixed explicitly, so renumbering or reordering changes which identifier any
        /// stored or converted integer means.
        /// </summary>
        Base = 1,
        Boom = 2,
        ArticulatedBoom = 3,
        Arm = 4,
        MachineTool = 5,
        Tilt = 6,
        Rotator = 7,
        RearBoom = 8,
        RearTool = 9,
    }
}
