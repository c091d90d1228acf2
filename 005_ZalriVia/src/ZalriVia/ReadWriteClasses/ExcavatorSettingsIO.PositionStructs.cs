using TorlaLin.Structs;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        //---------------------------------------------- COORDINATE CHECK: MACHINE POSITIONS -----------------------------
        /// <summary>
        /// The machine positions measured for a coordinate check, stored under the check's name: one row of
        /// numbers per position (the angles, the four headings, then the circle centre, antenna, returned
        /// antenna and bucket positions).
        /// </summary>
        public void WriteExcavatorPositionStruct(ExcavatorPositionStruct[] exIncoming, string sNameToStoreIncoming)
        {
            double[][] rows = new double[exIncoming.Length][];
            for (int i = 0; i < exIncoming.Length; i++)
            {
                ExcavatorPositionStruct ex = exIncoming[i];
                AngleStruct a = ex.angleStruct;
                rows[i] = new double[]
                {
                    a.RollAngleBoomIfRotated, a.fBoomDirectionIfRotated, a.fCompassAngle, a.fPitchAngle, a.fRollAngle,
                    a.fBoomAngle, a.fArticBoomAngle, a.fArmAngle, a.fBucketAngle, a.fBucketTiltAngleFromSensor,
                    a.fBucketTiltAngleComparedToGround, a.fArticArmAngle, a.fPitchToDrawWith, a.fRollToDrawWith,
                    a.fCompassAngleToDrawWith,
                    ex.fHeading_Antenna2, ex.fHeading_Boom, ex.fHeadingOneAntenna, ex.fHeadingOneAntennaWhenKnownRadius,
                    ex.vCircleCentrePos.X, ex.vCircleCentrePos.Y, ex.vCircleCentrePos.Z,
                    ex.vAntennaPos.X, ex.vAntennaPos.Y, ex.vAntennaPos.Z,
                    ex.vAntennaPos_ToReturn.X, ex.vAntennaPos_ToReturn.Y, ex.vAntennaPos_ToReturn.Z,
                    ex.vBucketPos.X, ex.vBucketPos.Y, ex.vBucketPos.Z
                };
            }
            this.StoreSingleSetting(sNameToStoreIncoming + "CoordinateCheck_excavatorPositions", rows, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        /// <summary>
        /// The positions WriteExcavatorPositionStruct stored under the name; none when nothing is stored.
        /// </summary>
        public ExcavatorPositionStruct[] ReadExcavatorPositionStruct(string sNameIncoming)
        {
            object objTemp = new object();
            this.ReadSingleSetting(sNameIncoming + "CoordinateCheck_excavatorPositions", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
            double[][] rows = bOperationSuccessful ? objTemp as double[][] : null;
            if (rows == null)
            {
                return new ExcavatorPositionStruct[0];
            }

            ExcavatorPositionStruct[] positions = new ExcavatorPositionStruct[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                double[] r = rows[i];
                ExcavatorPositionStruct ex = new ExcavatorPositionStruct(false);
                ex.angleStruct = new AngleStruct(false)
                {
                    RollAngleBoomIfRotated = (float)r[0], fBoomDirectionIfRotated = (float)r[1], fCompassAngle = (float)r[2],
                    fPitchAngle = (float)r[3], fRollAngle = (float)r[4], fBoomAngle = (float)r[5], fArticBoomAngle = (float)r[6],
                    fArmAngle = (float)r[7], fBucketAngle = (float)r[8], fBucketTiltAngleFromSensor = (float)r[9],
                    fBucketTiltAngleComparedToGround = (float)r[10], fArticArmAngle = (float)r[11],
                    fPitchToDrawWith = (float)r[12], fRollToDrawWith = (float)r[13], fCompassAngleToDrawWith = (float)r[14]
                };
                ex.fHeading_Antenna2 = (float)r[15];
                ex.fHeading_Boom = (float)r[16];
                ex.fHeadingOneAntenna = (float)r[17];
                ex.fHeadingOneAntennaWhenKnownRadius = (float)r[18];
                ex.vCircleCentrePos = new dVector3(r[19], r[20], r[21]);
                ex.vAntennaPos = new dVector3(r[22], r[23], r[24]);
                ex.vAntennaPos_ToReturn = new dVector3(r[25], r[26], r[27]);
                ex.vBucketPos = new dVector3(r[28], r[29], r[30]);
                positions[i] = ex;
            }
            return positions;
        }
    }
}
