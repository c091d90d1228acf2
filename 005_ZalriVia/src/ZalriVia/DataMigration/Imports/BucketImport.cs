using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using ZalriVia.DataMigration.Structures;
using System;

namespace ZalriVia.DataMigration.Imports
{
    /// <summary>
    /// Represents an import of bucket settings.
    /// </summary>
    public class BucketImport
    {
        /// <summary>
        /// Gets the main menu form instance.
        /// </summary>
        private readonly MainMenuForm _mainMenuForm;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BucketImport"/> class with the specified main menu form.
        /// </summary>
        /// <param name="mainMenuForm"></param>
        public BucketImport(MainMenuForm mainMenuForm)
        {
            _mainMenuForm = mainMenuForm;
        }
        
        // -------◢ NOT USED ◣-------
        /// <summary>
        /// Adds a new bucket with the specified measurements.
        /// </summary>
        /// <param name="measurements"></param>
        private void AddBucket(BucketMeasurements measurements)
        {
            // The bucket is created under its name first, because SetBucketType then writes the
            // type against that same name.
            _mainMenuForm.ex.CreateNewBucket(measurements.BucketName, measurements.WebLength,
                measurements.BucketFrontLength, measurements.BucketWidth, measurements.Calibrations.BucketBottomCalibrated, 0.0f, 0.0f);

            SetBucketType(measurements.BucketName);
        }

        /// <summary>
        /// Sets the type of bucket defined by the specified bucket name.
        /// </summary>
        /// <param name="bucketName"></param>
        /// <exception cref="ArgumentException"></exception>
        private void SetBucketType(string bucketName)
        {
            // The bucket name is also the type key. Only the exact, case-sensitive names
            // "Regular", "tilt", "rotortilt" and "drill" are accepted, so "Tilt" or "Drill"
            // throws.
            switch (bucketName)
            {
                case "Regular":
                    _mainMenuForm.ex.WriteTypeOfBucket(bucketName, TypeOfBucketEnum.Regular);
                    break;
                case "tilt":
                    _mainMenuForm.ex.WriteTypeOfBucket(bucketName, TypeOfBucketEnum.tilt);
                    break;
                case "rotortilt":
                    _mainMenuForm.ex.WriteTypeOfBucket(bucketName, TypeOfBucketEnum.rotortilt);
                    break;
                case "drill":
                    _mainMenuForm.ex.WriteTypeOfBucket(bucketName, TypeOfBucketEnum.drill);
                    break;
                // Any other name, including null, throws before anything is written, so no type is
                // stored for it.
                default:
                    throw new ArgumentException("The specified bucket type does not exist.", bucketName);
            }
        }
        
        // -------◢ NOT USED ◣-------
        /// <summary>
        /// Updates the bucket measurements to the specified values.
        /// </summary>
        /// <param name="measurements"></param>
        private void UpdateBucketMeasurements(BucketMeasurements measurements)
        {
            _mainMenuForm.ex.WriteWebLength(measurements.BucketName, measurements.WebLength);
            _mainMenuForm.ex.WriteBuFrontLength(measurements.BucketName, measurements.BucketFrontLength);
            _mainMenuForm.ex.WriteBuWidthLength(measurements.BucketName, measurements.BucketWidth);
            // float.Parse uses the current culture and throws on null or non-numeric text. The
            // three writes above it have already happened by then and are not undone.
            _mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(measurements.BucketName, float.Parse(measurements.BucketTiltToBucketBoltLength));
            _mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(measurements.BucketName, float.Parse(measurements.BucketTiltToBucketTipLength));

        }
        
        // -------◢ NOT USED ◣-------
        /// <summary>
        /// Updates the bucket calibrations to the specified values.
        /// </summary>
        /// <param name="bucketName"></param>
        /// <param name="measurements"></param>
        private void UpdateBucketCalibrations(string bucketName, BucketCalibrations measurements)
        {
            // Each write takes effect on its own. If a later float.Parse throws, the calibrations
            // written before it stay stored.
            _mainMenuForm.ex.WriteBucketCalibration_ArmAngle(bucketName, float.Parse(measurements.ArmSensorAngleBucketCalibration));
            _mainMenuForm.ex.WriteBucketCalibration_BucketAngle(bucketName, float.Parse(measurements.BucketSensorAngleBucketCalibration));
            _mainMenuForm.ex.WriteArmSensorAngleBucketTilt(bucketName, float.Parse(measurements.ArmSensorAngleBucketTiltAxisCalibration));
            _mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(bucketName, float.Parse(measurements.BucketSensorAngleBucketTiltAxisCalibration));

            // The TryParse result is ignored. Unknown or null text leaves placementOfTiltSensor at
            // default(PlacementTiltSensor), the value 0, and that value is written.
            Enum.TryParse<PlacementTiltSensor>(measurements.TiltSensorPlacement, out var placementOfTiltSensor);
            _mainMenuForm.ex.WritePlacementTiltSensor(bucketName, placementOfTiltSensor);
            _mainMenuForm.ex.WriteTiltSensorCalibrated(bucketName, measurements.TiltSensorCalibrated);
            _mainMenuForm.ex.WriteTiltSensorDirection(measurements.TiltSensorDirection);
            _mainMenuForm.ex.WriteBoolBucketBottomCalibrated(bucketName, measurements.BucketBottomCalibrated);
            _mainMenuForm.ex.WriteBucketBottomCalibration_ArmAngle(bucketName, float.Parse(measurements.ArmSensorAngleBucketBottomCalibration));
            _mainMenuForm.ex.WriteBucketBottomCalibration_BucketAngle(bucketName, float.Parse(measurements.BucketSensorAngleBucketBottomCalibration));

        }
    }
}
