/*
 * A plain value type that groups the machine's orientation and link angles, covering compass,
 * pitch, roll, boom, arm, bucket, articulation and their draw-time copies. Its only constructor
 * takes a bool and sets every field to zero.
 */
using Microsoft.DirectX;
using ZalriVia.Business.Kinematics;
namespace ZalriVia.DrawingClasses {
    public struct AngleStruct {
        public float RollAngleBoomIfRotated;
        public float fBoomDirectionIfRotated;
        public float fCompassAngle;
        public float fPitchAngle;
        public float fRollAngle;
        public float fBoomAngle;
        public float fArticBoomAngle;
        public float fArmAngle;
        public float fBucketAngle;
        public float fBucketTiltAngleFromSensor;
        public float fBucketTiltAngleComparedToGround;
        public float fArticArmAngle;

        public float fPitchToDrawWith;
        public float fRollToDrawWith;
        public float fCompassAngleToDrawWith;

        /// <summary>
        /// Whatever bool is passed, all fifteen fields become 0. A struct constructor must assign
        /// every field before returning, so a new field needs a line here too.
        /// </summary>
        public AngleStruct(bool bDummy) {
            this.fCompassAngle = 0;
            this.fPitchAngle = 0;
            this.fRollAngle = 0;
            this.fBoomAngle = 0;
            this.fArticBoomAngle = 0;
            this.fArmAngle = 0;
            this.fBucketAngle = 0;
            this.fBucketTiltAngleComparedToGround = 0;
            this.fBucketTiltAngleFromSensor = 0;
            this.fArticArmAngle = 0;

            this.fPitchToDrawWith = 0;
            this.fRollToDrawWith = 0;
            this.fCompassAngleToDrawWith = 0;

            this.fBoomDirectionIfRotated = 0;
            this.RollAngleBoomIfRotated = 0;

        }

    }
}
