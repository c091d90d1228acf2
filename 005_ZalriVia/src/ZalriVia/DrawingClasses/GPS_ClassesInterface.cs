/*
 * Defines the contract for a drawing layer that places the excavator bucket against a ground
 * surface. Implementations compute the bucket's height against that surface and keep cut-line
 * profiles. They hand those profiles back as pixel point arrays, paint the ground into a cached
 * image, draw the machine and overlays on top, and release their drawing resources.
 */
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Forms;
using ZalriVia.Business.Kinematics;

namespace ZalriVia.DrawingClasses
{
    public abstract class GPS_ClassesInterface
    {
        public abstract void RecalculateColorTriangles();

        public abstract void RedrawPointsStored();

        public abstract Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming);

        /// <summary>
        /// The bool is the method's outcome and the height travels back through the ref argument,
        /// so callers read fResultingHeight together with the returned flag.
        /// </summary>
        public abstract bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight);

        public abstract void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming);

        /// <summary>
        /// Takes the bucket centre, a point along the boom and both bucket tips, together with the
        /// length and side-width values that shape the cut profiles, and returns a height as a
        /// float.
        /// </summary>
        public abstract float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming);

        public abstract void Dispose();

        public abstract void DrawIn3D(Graphics graphicsIncoming, ZalriVia.HeightOfBucket heightOfBucketEnum, dVector3 dBucketCoordinateIncoming, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross);

        public abstract void DrawExcavatorAsCross(ZalriVia.HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming);

        public abstract void ReDrawGround();

        public abstract Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle);

        public abstract Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixelsBucket, float fBucketHeightToDiggingDepth, float fCompassAngle);
    }
}
