/*
 * Carries the outcome of a calibration table validation: a success flag, the flagged calibration
 * points, a message and a status code. Callers see only getters, while the internal setters let
 * code in the same assembly fill the result. Until these are set, Success is false, the flagged
 * list is empty, the message is null and the status code is
 * InvalidCalibrationTableArgumentReceived.
 */
using System;
using System.Collections.Generic;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.SensorService.Models {
    public class CalibrationTableValidationResult {
        private Nullable<bool> success = false;
        
        public Nullable<bool> Success { 
            get{ return this.success;}
        }

        internal void SetSuccess(Nullable<bool> value) {
            this.success = value;
        }

        private IList<CalibrationPoint> flaggedCalibrationPointsContainer = new List<CalibrationPoint>();

        public IList<CalibrationPoint> FlaggedCalibrationPoints
        {
            get { return this.flaggedCalibrationPointsContainer; }
        }

        /// <summary>
        /// Replaces the list reference instead of copying items, so a null argument makes
        /// FlaggedCalibrationPoints return null.
        /// </summary>
        internal void SetFlaggedCalibrationPoints(IList<CalibrationPoint> value) {
            this.flaggedCalibrationPointsContainer = value;
        }

        private string validationResult;
        public string CalibrationTableValidationMessage
        {
            get { return this.validationResult; }
        }

        internal void SetValidationMessage(string value) {
            this.validationResult = value;
        }

        private CalibrationTableStatusValidationCode statusCode = CalibrationTableStatusValidationCode.InvalidCalibrationTableArgumentReceived;
        public CalibrationTableStatusValidationCode StatusCode
        {
            get { return this.statusCode; }
        }

        internal void SetStatusCode(CalibrationTableStatusValidationCode value) {
            this.statusCode = value;
        }
    }
}
