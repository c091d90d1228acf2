using System;
using System.Collections.Generic;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.MainMenu
{
    /// <summary>
    /// The sensor members of the main window: the names a sensor type is stored and shown under,
    /// the chain the user has installed, and the serial numbers as typed and as the radio sends them.
    /// </summary>
    public partial class MainMenuForm
    {
        /// <summary>
        /// The name a sensor type is stored under in the machine's settings (ex.BoomSensorString, ...);
        /// a type that is not a sensor of the chain gives an empty name.
        /// </summary>
        public void Convert_enumTypeOfSensor_to_SensorCheckString(enumTypeOfSensor typeOfSensor, ref string sSensorName)
        {
            switch (typeOfSensor)
            {
                case enumTypeOfSensor.PitchRollCompassSensor: sSensorName = ex.PitchRollCompassSensorString; break;
                case enumTypeOfSensor.PitchRollSensor: sSensorName = ex.PitchRollSensorString; break;
                case enumTypeOfSensor.BoomSensor: sSensorName = ex.BoomSensorString; break;
                case enumTypeOfSensor.ArmSensor: sSensorName = ex.ArmSensorString; break;
                case enumTypeOfSensor.ArmLaserSensor: sSensorName = ex.ArmLaserSensorString; break;
                case enumTypeOfSensor.BucketSensor:
                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket: sSensorName = ex.BucketSensorString; break;
                case enumTypeOfSensor.ArticBoomSensor: sSensorName = ex.ArticBoomSensorString; break;
                case enumTypeOfSensor.ArticArmSensor: sSensorName = ex.ArticArmSensorString; break;
                case enumTypeOfSensor.TiltBucketSensor:
                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection: sSensorName = ex.TiltBucketSensorString; break;
                default: sSensorName = string.Empty; break;
            }
        }

        /// <summary>
        /// The name of a sensor type in the language now shown (the reverse of
        /// UsefulEnumConverter.GetTypeOfSensor). The info screens pass true, the settings screens
        /// false; both get the same name.
        /// </summary>
        public void GetAllTextStringsSensorName(enumTypeOfSensor typeOfSensor, bool bForSensorInfo, ref string sSensorName)
        {
            switch (typeOfSensor)
            {
                case enumTypeOfSensor.PitchRollCompassSensor: sSensorName = allTextStrings.Sensor_PitchRollCompass; break;
                case enumTypeOfSensor.PitchRollSensor:
                case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY: sSensorName = allTextStrings.Sensor_PitchRoll; break;
                case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
                case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY: sSensorName = allTextStrings.Sensor_Compass; break;
                case enumTypeOfSensor.BoomSensor: sSensorName = allTextStrings.Sensor_Boom; break;
                case enumTypeOfSensor.ArmSensor: sSensorName = allTextStrings.Sensor_Arm; break;
                case enumTypeOfSensor.ArmLaserSensor: sSensorName = allTextStrings.Sensor_ArmLaser; break;
                case enumTypeOfSensor.BucketSensor:
                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket: sSensorName = allTextStrings.Sensor_Bucket; break;
                case enumTypeOfSensor.ArticBoomSensor: sSensorName = allTextStrings.Sensor_ArticBoom; break;
                case enumTypeOfSensor.ArticArmSensor: sSensorName = allTextStrings.Sensor_ArticArm; break;
                case enumTypeOfSensor.TiltBucketSensor:
                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection: sSensorName = allTextStrings.Sensor_TiltBucket; break;
                default: sSensorName = string.Empty; break;
            }
        }

        /// <summary>
        /// The stored names of the chain's sensors that no machine of this computer has yet, in the
        /// order of the chain; the new-sensor wizard lists them.
        /// </summary>
        public string[] GetSensorsNotAlreadyInstalled(string[] sSensorNamesNotInSystem)
        {
            var notInstalled = new List<string>();
            foreach (string sSensorName in new[] { ex.BoomSensorString, ex.PitchRollCompassSensorString, ex.PitchRollSensorString,
                ex.ArticBoomSensorString, ex.ArmSensorString, ex.ArmLaserSensorString, ex.BucketSensorString, ex.TiltBucketSensorString })
            {
                if (!ex.DoesSensorAlreadyExistInSystem(sSensorName))
                {
                    notInstalled.Add(sSensorName);
                }
            }
            return notInstalled.ToArray();
        }

        /// <summary>
        /// The sensor at each of the six places of the chain on the current machine: 1 boom, 2 pitch-roll
        /// (with or without compass), 3 articulated boom, 4 arm (with or without laser), 5 bucket,
        /// 6 tilt bucket (the places the chain gives a sensor that is added). A place without an
        /// installed sensor, or a place 3 or 6 the user has disabled, is NOT_INSTALLED_SO_EXIT.
        /// </summary>
        public void CheckWhichSensorsTheUserHasInstalledAndEnabled(ref enumTypeOfSensor sensorOneIs, ref enumTypeOfSensor sensorTwoIs,
            ref enumTypeOfSensor sensorThreeIs, ref enumTypeOfSensor sensorFourIs, ref enumTypeOfSensor sensorFiveIs, ref enumTypeOfSensor sensorSixIs)
        {
            bool bSensor3Disabled = false;
            bool bSensor6Disabled = false;
            ex.ReadSensorDisabledOrEnabled(3, ref bSensor3Disabled);
            ex.ReadSensorDisabledOrEnabled(6, ref bSensor6Disabled);

            sensorOneIs = Installed(ex.BoomSensorString, enumTypeOfSensor.BoomSensor);
            // a pitch-roll sensor is stored as PitchRollCompassSensor; with its compass off it is a PitchRollSensor
            bool bCompassEnabled = false, bRead = false;
            ex.ReadCompassEnabeled(ex.GetCurrentExcavatorName, ref bCompassEnabled, ref bRead);
            sensorTwoIs = Installed(ex.PitchRollCompassSensorString, bCompassEnabled ? enumTypeOfSensor.PitchRollCompassSensor : enumTypeOfSensor.PitchRollSensor);
            if (sensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                sensorTwoIs = Installed(ex.PitchRollSensorString, enumTypeOfSensor.PitchRollSensor);
            }
            sensorThreeIs = bSensor3Disabled ? enumTypeOfSensor.NOT_INSTALLED_SO_EXIT : Installed(ex.ArticBoomSensorString, enumTypeOfSensor.ArticBoomSensor);
            sensorFourIs = Installed(ex.ArmLaserSensorString, enumTypeOfSensor.ArmLaserSensor);
            if (sensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                sensorFourIs = Installed(ex.ArmSensorString, enumTypeOfSensor.ArmSensor);
            }
            sensorFiveIs = Installed(ex.BucketSensorString, enumTypeOfSensor.BucketSensor);
            sensorSixIs = bSensor6Disabled ? enumTypeOfSensor.NOT_INSTALLED_SO_EXIT : Installed(ex.TiltBucketSensorString, enumTypeOfSensor.TiltBucketSensor);
        }

        private enumTypeOfSensor Installed(string sSensorName, enumTypeOfSensor typeOfSensor) =>
            ex.DoesSensorAlreadyExistInExcavator(sSensorName) ? typeOfSensor : enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

        /// <summary>
        /// Writes a sensor into the current machine as installed; one the machine does not hold yet
        /// as not calibrated, so that its calibration is asked for before digging.
        /// </summary>
        public void StoreUncalibratedSensorToHardDisk(enumTypeOfSensor typeOfSensor)
        {
            string sSensorName = string.Empty;
            Convert_enumTypeOfSensor_to_SensorCheckString(typeOfSensor, ref sSensorName);
            string sExcavatorName = ex.GetCurrentExcavatorName;
            bool bPitchRoll = typeOfSensor == enumTypeOfSensor.PitchRollCompassSensor || typeOfSensor == enumTypeOfSensor.PitchRollSensor;
            // the wired chain is registered again on every start: a sensor the machine already holds keeps its calibration
            bool bOnMachine = ex.DoesSensorAlreadyExistInExcavator(bPitchRoll ? ex.PitchRollCompassSensorString : sSensorName);
            if (bPitchRoll)
            {
                ex.StorePitchRollCompassSensorValues(sExcavatorName, false, 0f, 0f, false, 0f, 0f, 1f, 1f, false, string.Empty,
                    typeOfSensor == enumTypeOfSensor.PitchRollCompassSensor);
                if (!bOnMachine)
                {
                    ex.WriteBoolPitchRollCalibrated(sExcavatorName, false);
                    ex.WriteCompassCalibratedNewMethod(sExcavatorName, false);
                }
            }
            else if (sSensorName.Length != 0)
            {
                ex.StoreStandardAngleSensorValues(sExcavatorName, sSensorName, false, 0f, false, string.Empty);
                if (!bOnMachine)
                {
                    ex.WriteStandardAngleSensorCalibrated(sExcavatorName, sSensorName, false);
                }
            }
        }

        /// <summary>
        /// Checks a machine just copied or imported (and made current): its control-arm calibration
        /// stands only while the lower arm length is not shorter than the upper one (the case the
        /// digging window reports as not valid), its laser distances only while it has an arm laser
        /// sensor.
        /// </summary>
        public void ControlAndChangeValuesIfNecesaryContXAndLaser(string sExcavatorName)
        {
            if (ex.ReadContXContYCalibratedBool(sExcavatorName)
                && ex.ReadLowerArmBoltToCtrlArm_Length(sExcavatorName) < ex.ReadUpperArmBoltToCtrlArm_Length_NotToBeUsedOtherThanReCalc(sExcavatorName))
            {
                ex.WriteContXContYCalibratedBool(sExcavatorName, false);
            }
            if (!ex.DoesSensorAlreadyExistInExcavator(ex.ArmLaserSensorString))
            {
                ex.WriteLaserSensor_FirstDistanceValuesStored(false);
                ex.WriteLaserSensor_SecondDistanceValuesStored(sExcavatorName, false);
            }
        }

        /// <summary>
        /// A serial number as the user types it (decimal digits) to the 8 bytes the radio sends,
        /// least significant byte first; text that is no number gives 8 zero bytes.
        /// </summary>
        public byte[] ConvertDecimalSerialNumberToHex(string sSerialNumber)
        {
            ulong.TryParse(sSerialNumber, out ulong serialNumber);
            return BitConverter.GetBytes(serialNumber);
        }

        /// <summary>
        /// The 8 bytes of a serial number the radio sends (least significant first) to the decimal
        /// text the user sees and types.
        /// </summary>
        public void ConvertHexSerialNumberToDecimal(byte[] serialNumber, out string sSerialNumber)
        {
            var bytes = new byte[8];
            Array.Copy(serialNumber, bytes, Math.Min(serialNumber.Length, 8));
            sSerialNumber = BitConverter.ToUInt64(bytes, 0).ToString();
        }
    }
}
