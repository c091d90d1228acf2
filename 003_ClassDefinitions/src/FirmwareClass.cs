/*
 * Describes one firmware release: its version string, upload time, the hardware model it targets,
 * and its importance level. Each value is exposed as a plain property.
 */
using RentaDex.TimeDP;

namespace ClassDefinitions
{
    public class FirmwareClass
    {
        ImportanceEnum importance;
        ZalriVia.GnssPositioning.GnssRoverComponentId hardwareModel;

        long iD;
        string versionNumber;
        DateTimeDP timeUpLoaded;

        public ImportanceEnum Importance
        {
            get { return importance; }
            set { importance = value; }
        }

        public ZalriVia.GnssPositioning.GnssRoverComponentId HardwareModel
        {
            get { return hardwareModel; }
            set { hardwareModel = value; }
        }

        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public string VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; }
        }

        public DateTimeDP TimeUpLoaded
        {
            get { return timeUpLoaded; }
            set { timeUpLoaded = value; }
        }

        /// <summary>
        /// Mandatory is the only member, with value 1, so an Importance that was never assigned
        /// stays 0 and names no member.
        /// </summary>
        public enum ImportanceEnum : int
        {
            Mandatory = 1,
        }
    }
}
