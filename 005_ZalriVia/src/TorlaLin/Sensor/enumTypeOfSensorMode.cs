namespace TorlaLin.Sensor
{
    /// <summary>
    /// Type of sensor mode.
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumTypeOfSensorMode
    {
        /// <summary>
        /// Command_ turn on laser.
        /// </summary>
        COMMAND_TurnOnLaser = 0,
        /// <summary>
        /// Command_ turn off laser.
        /// </summary>
        COMMAND_TurnOFFLaser,
        /// <summary>
        /// All sensors in_ normal mode.
        /// </summary>
        AllSensorsIn_NormalMode,
        /// <summary>
        /// One sensor _in_ laser mode.
        /// </summary>
        OneSensorIn_LaserMode,
        /// <summary>
        /// One sensor _in_ compass mode.
        /// </summary>
        OneSensorIn_CompassMode,
        /// <summary>
        /// One sensor in_ compass mode_and one sensor in_ laser mode.
        /// </summary>
        OneSensorIn_CompassMode_AndOneSensorIn_LaserMode,
        /// <summary>
        /// Firmware boot mode.
        /// </summary>
        FIRMWARE_BOOT_MODE,
        /// <summary>
        /// Sleep mode.
        /// </summary>
        SleepMode,
        /// <summary>
        /// Identification of non responding sensor on going.
        /// </summary>
        IdentificationOfNonRespondingSensorOnGoing = 0x08,
        /// <summary>
        /// Exit_ loop.
        /// </summary>
        EXIT_LOOP,
        /// <summary>
        /// No mode set yet (the supervisor's start value).
        /// </summary>
        NO_ANSWER
    }
}
