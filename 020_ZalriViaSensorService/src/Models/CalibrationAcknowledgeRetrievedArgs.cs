/*
 * Event arguments carrying the sensor entities for which a calibration acknowledgement was
 * retrieved.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.SensorService.Models {

    public class CalibrationAcknowledgeRetrievedArgs : EventArgs {
        private readonly List<SensorEntity> calibrationAcknowledgeSensorEntities;
        public CalibrationAcknowledgeRetrievedArgs(List<SensorEntity> calibrationAckSensorEntities) {
            // Keeps the caller's list reference, so later changes to that list show through
            // CalibrationAckSensorEntities.
            this.calibrationAcknowledgeSensorEntities = calibrationAckSensorEntities;
        }

        public List<SensorEntity> CalibrationAckSensorEntities {
            get { return this.calibrationAcknowledgeSensorEntities; }
        }
    }
}
