namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    /// <summary>
    /// Names of the digging settings the set-digging-parameters wizard exchanges with the stored
    /// settings. Each value is the setting number the matching ExcavatorSettingsIO.ReturnPath_...
    /// method takes (profile, canal, wall and shared digging settings).
    /// </summary>
    public static class ZalriViaExchangeClass_NoEvents
    {
        public enum ListOfExchangeEnumSharedDiggingSettings
        {
            DiggingMode = 0,
            DontUseApproveDigging = 13
        }

        public enum ListOfExchangeEnumProfileDigging
        {
            Dig_to_height = 0,
            ReferenceMode = 2,
            LaserSensorActivated = 5,
            CompassSensorActivated = 6,
            TwoDSystemGradeZ = 7,
            CutLeftOfExcavatorRightOfExcavator = 8,
            JointorTargetText = 10,
            MachineConfig_heightDiggingIsActivated = 11,
            Dig_to_height_when_heigts_true_reference = 12,
            Dig_to_height_when_heigts_true = 13,
            TwoDSystemReferenceOnExcavatorSide = 14
        }

        public enum ListOfExchangeEnumCanalDigging
        {
            Dig_to_height = 0,
            ReferenceMode = 2,
            LaserSensorActivated = 5,
            CompassSensorActivated = 6,
            TwoDSystemGradeZ = 7,
            CutLeftOfExcavatorRightOfExcavator = 8,
            JointorTargetText = 10,
            WidthCanalFloor = 11,
            MachineConfig_heightDiggingIsActivated = 12,
            Dig_to_height_when_heigts_true_reference = 13,
            Dig_to_height_when_heigts_true = 14,
            TwoDSystemReferenceOnExcavatorSide = 15
        }

        public enum ListOfExchangeEnumWallDigging
        {
            Dig_to_height = 0,
            ReferenceMode = 2,
            LaserSensorActivated = 5,
            CompassSensorActivated = 6,
            TwoDSystemGradeZ = 7,
            CutLeftOfExcavatorRightOfExcavator = 8,
            JointorTargetText = 10,
            WidthCanalFloor = 11,
            MachineConfig_heightDiggingIsActivated = 12,
            Dig_to_height_when_heigts_true_reference = 13,
            Dig_to_height_when_heigts_true = 14
        }
    }
}
