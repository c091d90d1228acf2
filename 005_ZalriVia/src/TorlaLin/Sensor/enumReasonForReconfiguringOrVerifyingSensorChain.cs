namespace TorlaLin.Sensor
{
    /// <summary>
    /// Reason to reconfigure the sensor chain.
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumReasonForReconfiguringOrVerifyingSensorChain
    {
        /// <summary>
        /// Deleting sensor.
        /// </summary>
        DeletingSensor = 0,
        /// <summary>
        /// Adding sensor.
        /// </summary>
        AddingSensor = 1,
        /// <summary>
        /// Sensor successfully added.
        /// </summary>
        SensorSuccessfullyAdded = 2,
        /// <summary>
        /// Startup verification.
        /// </summary>
        StartupVerification = 3,
        /// <summary>
        /// Failed to add_ sensor is dead.
        /// </summary>
        FailedToAdd_SensorIsDead = 4,
        /// <summary>
        /// Failed to add_ no coordinator.
        /// </summary>
        FailedToAdd_NoCoordinator = 5,
        /// <summary>
        /// Restoring_ chain.
        /// </summary>
        Restoring_Chain = 6,
        /// <summary>
        /// Make sure_ verifying radio form_ is closed.
        /// </summary>
        MakeSure_VerifyingRadioForm_IsClosed = 7,
        /// <summary>
        /// Disabling sensor3.
        /// </summary>
        DisablingSensor3 = 8,
        /// <summary>
        /// Disabling sensor3and sensor6.
        /// </summary>
        DisablingSensor3andSensor6 = 9,
        /// <summary>
        /// Disabling sensor3and enabling sensor6.
        /// </summary>
        DisablingSensor3andEnablingSensor6 = 10,
        /// <summary>
        /// Enabling sensor3.
        /// </summary>
        EnablingSensor3 = 11,
        /// <summary>
        /// Enabling sensor3and sensor6.
        /// </summary>
        EnablingSensor3andSensor6 = 12,
        /// <summary>
        /// Enabling sensor3and disabling sensor6.
        /// </summary>
        EnablingSensor3andDisablingSensor6 = 13,
        /// <summary>
        /// Enabling sensor6.
        /// </summary>
        EnablingSensor6 = 14
    }
}
