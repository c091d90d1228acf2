namespace TorlaLin.Sensor
{
    /// <summary>
    /// Sensor communication status.
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumSensorCommunicationStatus
    {
        /// <summary>
        /// Init coordinator when calls restore EEPROM true.
        /// </summary>
        InitCoord_calls_RestoreEEPROM_true = 0,
        /// <summary>
        /// Init coordinator when calls restore EEPROM false.
        /// </summary>
        InitCoord_calls_RestoreEEPROM_false = 1,
        /// <summary>
        /// Init coordinator calls start stream.
        /// </summary>
        InitCoord_calls_StartStream = 2,
        /// <summary>
        /// Init coordinator calls change sensor mode.
        /// </summary>
        InitCoord_calls_ChangeSensorMode = 3,
        /// <summary>
        /// Chekif direct_ starts.
        /// </summary>
        ChekIfDirect_Starts = 4,
        /// <summary>
        /// Chekif direct_ result_ ok.
        /// </summary>
        ChekIfDirect_Result_OK = 5,
        /// <summary>
        /// Chekif direct_ result_ not ok.
        /// </summary>
        ChekIfDirect_Result_NotOK = 6,
        /// <summary>
        /// One das d_ make sure sensor chain is running_ direct link_ not ok.
        /// </summary>
        OneDASD_MakeSureSensorChainIsRunning_DirectLink_NotOK = 7,
        /// <summary>
        /// One das d_ single sensor data requested by user_ not in chain_ trying direct link.
        /// </summary>
        OneDASD_SingleSensorDataRequestedByUser_NOTinChain_TryingDirectLink = 8,
        /// <summary>
        /// One das d_ single sensor data requested by user_ not in chain_ direct link_ ok.
        /// </summary>
        OneDASD_SingleSensorDataRequestedByUser_NOTinChain_DirectLink_OK = 9,
        /// <summary>
        /// One das d_ single sensor data requested by user_ not in chain_ direct link_ not ok.
        /// </summary>
        OneDASD_SingleSensorDataRequestedByUser_NOTinChain_DirectLink_NotOK = 10,
        /// <summary>
        /// One das d_ single sensor data requested by user_ direct link_ trying direct link.
        /// </summary>
        OneDASD_SingleSensorDataRequestedByUser_DirectLink_TryingDirectLink = 11,
        /// <summary>
        /// One das d_ single sensor data requested by user_ direct link_ direct link_ ok.
        /// </summary>
        OneDASD_SingleSensorDataRequestedByUser_DirectLink_DirectLink_OK = 12,
        /// <summary>
        /// One das d_ single sensor data requested by user_ direct link_ direct link_ not ok.
        /// </summary>
        OneDASD_SingleSensorDataRequestedByUser_DirectLink_DirectLink_NotOK = 13,
        /// <summary>
        /// Testing4.
        /// </summary>
        Testing4 = 14,
        /// <summary>
        /// Exit_ not set.
        /// </summary>
        EXIT_NOT_SET = 15
    }
}
