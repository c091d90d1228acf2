/*
 * Event arguments carrying the allocated sensor entities once polling completes; the constructor
 * assigns the list once through a private setter and keeps it by reference.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.SensorService.Models {
    public class PollingCompleteEventArgs : EventArgs {
        private List<SensorEntity> allocatedSensorEntities;

        public PollingCompleteEventArgs(List<SensorEntity> allocatedSensorEntities) {
            this.AllocatedSensorEntities = allocatedSensorEntities;
        }

        public List<SensorEntity> AllocatedSensorEntities {
            get { return this.allocatedSensorEntities; }
            private set { this.allocatedSensorEntities = value; }
        }
    }
}
