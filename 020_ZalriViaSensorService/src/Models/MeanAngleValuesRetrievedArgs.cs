/*
 * Event arguments that pass on the sensor entities whose mean angle values were retrieved; the
 * list is stored by reference and its property has no setter.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.SensorService.Models {

    public class MeanAngleValuesRetrievedArgs : EventArgs {
        private readonly List<SensorEntity> meanAngleValuesSensorEntities;
        public MeanAngleValuesRetrievedArgs(List<SensorEntity> meanAngleValuesSensorEntities) {
            this.meanAngleValuesSensorEntities = meanAngleValuesSensorEntities;
        }

        public List<SensorEntity> MeanAngleValueSensorEntities {
            get { return this.meanAngleValuesSensorEntities; }
        }
    }
}
