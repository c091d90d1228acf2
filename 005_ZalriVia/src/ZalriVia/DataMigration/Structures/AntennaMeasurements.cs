/*
 * Holds main and auxiliary antenna roll length, height and pitch length for data migration, each
 * as an unparsed string.
 */
using System;

namespace ZalriVia.DataMigration.Structures
{
    public struct AntennaMeasurements
    {
        public String MainAntennaRollLength;
        public String MainAntennaHeight;
        public String MainAntennaPitchLength;
        public String AuxAntennaRollLength;
        public String AuxAntennaHeight;
        public String AuxAntennaPitchLength;
    }
}
