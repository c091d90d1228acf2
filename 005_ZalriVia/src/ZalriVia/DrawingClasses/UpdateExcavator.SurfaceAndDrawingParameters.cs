/*
 * Computes the signed vertical gap between the bucket tip in use and the target digging surface,
 * and rates it against fDiggingTolerance as on, below or over target. CheckBucketComparedToSurface
 * branches on the selected GNSS mode. The 2D excavator and backhoe modes evaluate a local surface
 * picked by topLevelDigginModeEnum. Belrobex mode takes a ready-made delta. The 3D machine modes
 * shift the bucket into GPS coordinates and ask gpsGetInfo for the height. The gap goes both into
 * the shared field fBucketTipComparedToDiggingDepth and into the ref parameter, and the right
 * tip's gap goes into heightFromRightBuTipBoth when both tips are tracked. The other methods
 * project grades and distances through the compass and bucket-angle sines and cosines to feed the
 * top and bucket views, and convert profile and canal start distances into pixels;
 * GetTrenchDrawingParametersBucketView reads the gap from the last CheckBucketComparedToSurface
 * call.
 */
using Microsoft.DirectX;
using System;
using System.Windows.Forms;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Common.Utilities;
using ZalriVia.Geodesy;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Business.Kinematics;
using TorlaLin;

namespace ZalriVia.DrawingClasses
{
    public partial class UpdateExcavator
    {
        // Method for getting the height of bucket tip to diggingDepth
        public void CheckBucketComparedToSurface(ref float fBucketHeightComparedToDiggingDepthOutGoing, ref ZalriVia.HeightOfBucket heightOfBucketEnum)
        {
            // Modes not listed here fall to default, which leaves both ref parameters and the
            // shared height fields exactly as they were before the call.
            switch(mainMenuForm.SelectedMode)
            {
                case TorlaLin.Enums.GNSSMode.Excavator2D:
                case TorlaLin.Enums.GNSSMode.BackHoe2D:

                    // The local surface model is chosen here; an unlisted digging mode falls to
                    // default and changes nothing.
                    switch (topLevelDigginModeEnum)
                    {

                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            // The plane is horizontal at height fDiggingDepth, and a positive
                            // result means the tip is above it. Example: tip Y = -1.2 and
                            // fDiggingDepth = -1.5 give 0.3, which with a tolerance of 0.05 rates
                            // as OverTarget.
                            fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - fDiggingDepth;
                            fBucketHeightComparedToDiggingDepthOutGoing = fBucketTipComparedToDiggingDepth;
                            heightOfBucketEnum = setHeightOfBucket(fBucketTipComparedToDiggingDepth);

                            // The right tip's gap is computed only when both tips are tracked;
                            // otherwise heightFromRightBuTipBoth keeps its earlier value.
                            if (partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse.LeftAndRight)
                                heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - fDiggingDepth;
                            break;

                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            // The target is the sloped plane Y = fGradeX*X + fGradeZ*Z +
                            // fGradeConstantD - fDiggingDepthToReferenceHeight at the tip's own X
                            // and Z. Example: fGradeZ 0.02, fGradeX 0, constant 0, reference
                            // height 1.0, tip at Z = 5 and Y = -0.8 give a surface of 0.1 - 1.0 =
                            // -0.9, so the gap is 0.1.
                            fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - (fGradeX * vPartOfBucketTipInUse.X + fGradeZ * vPartOfBucketTipInUse.Z + fGradeConstantD - fDiggingDepthToReferenceHeight);
                            fBucketHeightComparedToDiggingDepthOutGoing = fBucketTipComparedToDiggingDepth;
                            heightOfBucketEnum = setHeightOfBucket(fBucketTipComparedToDiggingDepth);
                            if (partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse.LeftAndRight)
                            {
                                heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (fGradeX * vRightBucketWhenBoth.X + fGradeZ * vRightBucketWhenBoth.Z + fGradeConstantD - fDiggingDepthToReferenceHeight);

                                fBucketHeightComparedToDiggingDepthOutGoing = fBucketTipComparedToDiggingDepth;
                            }
                            break;

                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            // The trench floor uses the same graded plane; the walls are handled
                            // by the lateral test below.
                            fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - (fGradeX * vPartOfBucketTipInUse.X + fGradeZ * vPartOfBucketTipInUse.Z + fGradeConstantD - fDiggingDepthToReferenceHeight);
                            fBucketHeightComparedToDiggingDepthOutGoing = fBucketTipComparedToDiggingDepth;

                            // Compass angles are in radians. Magnitudes under π/2 or over 3π/2
                            // take the first branch. Every other angle, including exactly π/2,
                            // takes the mirrored branch where left and right tips swap roles.
                            if (System.Math.Abs(AS.fCompassAngle) < (System.Math.PI / 2) || System.Math.Abs(AS.fCompassAngle) > (3 * System.Math.PI / 2))
                            {
                                // The trench half-width at the tip's height is fTrenchWidth/2 +
                                // gap/fTrenchWallSteepConstant, measured in X from the boom bolt.
                                // A tip outside it on either side is inside a wall and is rated
                                // BelowTarget whatever its vertical gap. Example: width 1.0, gap
                                // 0.4 and constant 2 give 0.7, so a left tip at offset -0.8 is
                                // BelowTarget.
                                if (vPosLeftBucketTip.X - vPosBoomBolt_ConstantStartPoint.X < -fTrenchWidth / 2f - fBucketTipComparedToDiggingDepth / fTrenchWallSteepConstant || vPosRightBucketTip.X - vPosBoomBolt_ConstantStartPoint.X > fTrenchWidth / 2f + fBucketTipComparedToDiggingDepth / fTrenchWallSteepConstant)
                                    heightOfBucketEnum = ZalriVia.HeightOfBucket.BelowTarget;
                                else
                                    heightOfBucketEnum = setHeightOfBucket(fBucketTipComparedToDiggingDepth);
                            }
                            else
                            {
                                // This is the same wall test with the left and right tips
                                // exchanged for the opposite heading.
                                if (vPosRightBucketTip.X - vPosBoomBolt_ConstantStartPoint.X < -fTrenchWidth / 2f - fBucketTipComparedToDiggingDepth / fTrenchWallSteepConstant || vPosLeftBucketTip.X - vPosBoomBolt_ConstantStartPoint.X > fTrenchWidth / 2f + fBucketTipComparedToDiggingDepth / fTrenchWallSteepConstant)
                                    heightOfBucketEnum = ZalriVia.HeightOfBucket.BelowTarget;
                                else
                                    heightOfBucketEnum = setHeightOfBucket(fBucketTipComparedToDiggingDepth);
                            }
                            if (partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse.LeftAndRight)
                                heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (fGradeX * vRightBucketWhenBoth.X + fGradeZ * vRightBucketWhenBoth.Z + fGradeConstantD - fDiggingDepthToReferenceHeight);
                            break;

                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            // The profile has three zones along Z. At or behind the start point
                            // the target is the start height. Between the start and start +
                            // fZDistanceToProfileFloorFromProfileStart the target slopes. Beyond
                            // that it is the flat floor.
                            if (vPartOfBucketTipInUse.Z >= fZDistanceToProfileFloorFromProfileStart + vProfileStartDiggingPoint.Z)
                            {
                                // On the floor, the sign of fGradeZ decides whether
                                // fHeightFromProfileStartToProfileFloor is added to the start
                                // height (rising grade) or subtracted from it (falling grade).
                                if (fGradeZ >= 0)
                                    fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - (vProfileStartDiggingPoint.Y + fHeightFromProfileStartToProfileFloor);
                                else
                                    fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - (vProfileStartDiggingPoint.Y - fHeightFromProfileStartToProfileFloor);
                            }
                            else if (vPartOfBucketTipInUse.Z > vProfileStartDiggingPoint.Z)
                            {
                                // On the slope the target changes by fGradeZ per metre of Z past
                                // the start. Example: start Y 0 at Z 2 with grade -0.5 and tip Z 3
                                // give a target of -0.5.
                                fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - (vProfileStartDiggingPoint.Y + fGradeZ * (vPartOfBucketTipInUse.Z - vProfileStartDiggingPoint.Z));
                            }
                            else if (vPartOfBucketTipInUse.Z <= vProfileStartDiggingPoint.Z)
                            {
                                fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - vProfileStartDiggingPoint.Y;
                            }

                            fBucketHeightComparedToDiggingDepthOutGoing = fBucketTipComparedToDiggingDepth;
                            heightOfBucketEnum = setHeightOfBucket(fBucketTipComparedToDiggingDepth);

                            if (partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse.LeftAndRight)
                            {
                                // The right tip goes through the same three zones as the tip in
                                // use, tested on its own Z.
                                if (vRightBucketWhenBoth.Z >= fZDistanceToProfileFloorFromProfileStart + vProfileStartDiggingPoint.Z)
                                {
                                    if (fGradeZ >= 0)
                                        heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (vProfileStartDiggingPoint.Y + fHeightFromProfileStartToProfileFloor);
                                    else
                                        heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (vProfileStartDiggingPoint.Y - fHeightFromProfileStartToProfileFloor);
                                }
                                else if (vRightBucketWhenBoth.Z > vProfileStartDiggingPoint.Z)
                                {
                                    heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (vProfileStartDiggingPoint.Y + fGradeZ * (vRightBucketWhenBoth.Z - vProfileStartDiggingPoint.Z));
                                }
                                else if (vRightBucketWhenBoth.Z <= vProfileStartDiggingPoint.Z)
                                {
                                    heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - vProfileStartDiggingPoint.Y;
                                }
                            }
                            break;

                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            // Canal and wall share a five-zone section along Z: first flat, first
                            // slope, a bottom of length fCanalFloorDistance, a mirrored second
                            // slope, and a second flat back at start height. The tests run from
                            // the farthest zone inward, so the first match decides.
                            if (vPartOfBucketTipInUse.Z >= 2 * fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance + vCanalStartDiggingPoint.Z)
                            {
                                fBucketTipComparedToDiggingDepth = (vPartOfBucketTipInUse.Y - (vCanalStartDiggingPoint.Y));
                            }
                            else if (vPartOfBucketTipInUse.Z >= fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance + vCanalStartDiggingPoint.Z)
                            {
                                // The second slope is measured back from its far end at start +
                                // 2*slope length + floor length. Example: start Z 0 and Y 0, slope
                                // length 2, floor 3 and grade -0.5 put the far end at Z 7. A tip
                                // at Z 6 then has a target of -0.5, and one at Z 5 has -1.0, which
                                // matches the floor height.
                                fBucketTipComparedToDiggingDepth = (vPartOfBucketTipInUse.Y - (vCanalStartDiggingPoint.Y + fGradeZ * (-vPartOfBucketTipInUse.Z + (2 * fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance + vCanalStartDiggingPoint.Z))));
                            }
                            else if (vPartOfBucketTipInUse.Z >= fZDistanceToCanalFloorFromCanalStart + vCanalStartDiggingPoint.Z)
                            {
                                if (fGradeZ >= 0)
                                    fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - (vCanalStartDiggingPoint.Y + fHeightFromCanalStartToCanalFloor);
                                else
                                    fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - (vCanalStartDiggingPoint.Y - fHeightFromCanalStartToCanalFloor);
                            }
                            else if (vPartOfBucketTipInUse.Z > vCanalStartDiggingPoint.Z)
                            {
                                fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - (vCanalStartDiggingPoint.Y + fGradeZ * (vPartOfBucketTipInUse.Z - vCanalStartDiggingPoint.Z));
                            }
                            else if (vPartOfBucketTipInUse.Z <= vCanalStartDiggingPoint.Z)
                            {
                                fBucketTipComparedToDiggingDepth = vPartOfBucketTipInUse.Y - vCanalStartDiggingPoint.Y;
                            }
                            fBucketHeightComparedToDiggingDepthOutGoing = fBucketTipComparedToDiggingDepth;
                            heightOfBucketEnum = setHeightOfBucket(fBucketTipComparedToDiggingDepth);

                            // Here the right tip's gap is computed through the same five zones
                            // without checking partOfBucketTipToUse, unlike the other surfaces.
                            if (vRightBucketWhenBoth.Z >= 2 * fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance + vCanalStartDiggingPoint.Z)
                            {
                                heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (vCanalStartDiggingPoint.Y);
                            }
                            else if (vRightBucketWhenBoth.Z >= fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance + vCanalStartDiggingPoint.Z)
                            {
                                heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (vCanalStartDiggingPoint.Y + fGradeZ * (-vRightBucketWhenBoth.Z + (2 * fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance + vCanalStartDiggingPoint.Z)));
                            }
                            else if (vRightBucketWhenBoth.Z >= fZDistanceToCanalFloorFromCanalStart + vCanalStartDiggingPoint.Z)
                            {
                                if (fGradeZ >= 0)
                                    heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (vCanalStartDiggingPoint.Y + fHeightFromCanalStartToCanalFloor);
                                else
                                    heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (vCanalStartDiggingPoint.Y - fHeightFromCanalStartToCanalFloor);
                            }
                            else if (vRightBucketWhenBoth.Z > vCanalStartDiggingPoint.Z)
                            {
                                heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - (vCanalStartDiggingPoint.Y + fGradeZ * (vRightBucketWhenBoth.Z - vCanalStartDiggingPoint.Z));
                            }
                            else if (vRightBucketWhenBoth.Z <= vCanalStartDiggingPoint.Z)
                            {
                                heightFromRightBuTipBoth = vRightBucketWhenBoth.Y - vCanalStartDiggingPoint.Y;
                            }
                            break;

                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // Transform bucketCoordinate to fit GPS distance measurements

                            fExtraLengthZalriViaGPS = (pBucketTipPoint.X) / fMeterEqualsPixels;
                            // Screen pixels on each side of the bucket tip are turned into metres.
                            // Example: screen width 1920, tip at pixel 600 and 50 pixels per metre
                            // give 12 m on one side and 26.4 m on the other.
                            fBackWardsLengthZalriViaGPS = (mainMenuForm.ComputerScreenResolution.Width - pBucketTipPoint.X) / fMeterEqualsPixels;
                            Vector3 v3CloseToBoomPinVector = new Vector3(0, 0, 0);    // Add imagined vector between boom and buckettip. We will set it in a lateral position to the bucket tip
                            // The helper point sits at the tip's height, offset from the tip along
                            // the compass heading by the tip vector's full length. Together with
                            // the tip it gives the line along which trenchWithOffsetInfo evaluates
                            // the surface.
                            fLengthBucketTipBoomBolt = vPartOfBucketTipInUse.Length();
                            v3CloseToBoomPinVector.X = vPartOfBucketTipInUse.X - fLengthBucketTipBoomBolt * (float)Math.Sin(AS.fCompassAngle);
                            v3CloseToBoomPinVector.Z = vPartOfBucketTipInUse.Z - fLengthBucketTipBoomBolt * (float)Math.Cos(AS.fCompassAngle);
                            v3CloseToBoomPinVector.Y = vPartOfBucketTipInUse.Y;    // Startpoint of bucketTip is equal in height/Y-coordinate as the bucketTip

                            iTemp = GetBucketTipPointBucketView().X;                           // Temporary variable for simplifying the following calculations
                            // The bucket view extents use their own pixel scale; the left extent
                            // is negative because it lies before the tip pixel.
                            fBucketLeftSide = -iTemp / fMeterEqualsPixelsBucketView;          // = 0 - X pixel
                            fBucketRightSide = (mainMenuForm.ComputerScreenResolution.Width - iTemp) / fMeterEqualsPixelsBucketView;  //  = Windows screen width - X pixel
                            
                            // The offset-trench height comes whole from trenchWithOffsetInfo, and
                            // no right-tip value is computed in this case.
                            fBucketTipComparedToDiggingDepth = trenchWithOffsetInfo.GetHeightFromBucketCoordinate(vPartOfBucketTipInUse, v3CloseToBoomPinVector, fExtraLengthZalriViaGPS, fBackWardsLengthZalriViaGPS, fBucketLeftSide, fBucketRightSide, vPosLeftBucketTip, vPosRightBucketTip);
                            fBucketHeightComparedToDiggingDepthOutGoing = fBucketTipComparedToDiggingDepth;
                            heightOfBucketEnum = setHeightOfBucket(fBucketTipComparedToDiggingDepth);
                            break;

                        default:
                            break;
                    }

                    break;

                case TorlaLin.Enums.GNSSMode.Belrobex:
                    // In this mode the height difference comes ready from belrobexClass. No local
                    // surface is computed here.
                    fBucketTipComparedToDiggingDepth = belrobexClass.fDeltaZ;
                    fBucketHeightComparedToDiggingDepthOutGoing = fBucketTipComparedToDiggingDepth;
                    heightOfBucketEnum = setHeightOfBucket(fBucketTipComparedToDiggingDepth);

                    // The right tip's gap adds three parts to the Belrobex delta: the right tip's
                    // height above the tip in use, and the sideways grade times the right tip's
                    // lateral distance from its start point. Example: delta 0.1, right tip 0.05
                    // higher, grade 0.02 and X 0.6 give 0.162.
                    if (partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse.LeftAndRight)
                        heightFromRightBuTipBoth = belrobexClass.fDeltaZ + (vRightBucketWhenBoth.Y - vPartOfBucketTipInUse.Y) + belrobexClass.fGradeSideWays * Math.Abs(vPosRightBucketTip_ConstantStartPoint.X);
                    break;

                case TorlaLin.Enums.GNSSMode.Excavator3D:
                case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    // This is the same pixel-to-metre conversion of the visible lengths as in the
                    // offset-trench case.
                    fExtraLengthZalriViaGPS = (pBucketTipPoint.X) / fMeterEqualsPixels;
                    fBackWardsLengthZalriViaGPS = (mainMenuForm.ComputerScreenResolution.Width - pBucketTipPoint.X) / fMeterEqualsPixels;
                    // The call must come first because it fills bucketPositionGPS, which every
                    // following step in this case reads.
                    Set_dBucketPosition(mainMenuForm.gpsInformation.GPS_Position_Vector3);

                    closeToBoomPinVectorGPS = new dVector3();                                 // Add imagined vector between boom and buckettip, so in the GPS coordinate system. We will set it in a lateral position to the GPS_Position vector
                    // The helper point's offset is the tip vector length minus the Z offset
                    // between antenna and swing centre. It follows fBoomDirectionIfRotated rather
                    // than the compass angle.
                    fLengthBucketTipBoomBolt = vPartOfBucketTipInUse.Length() - vAnt1SwingCenter_ConstantStartPoint_GPS.Z;
                    closeToBoomPinVectorGPS.X = bucketPositionGPS.X - fLengthBucketTipBoomBolt * Math.Sin(AS.fBoomDirectionIfRotated);
                    closeToBoomPinVectorGPS.Z = bucketPositionGPS.Z - fLengthBucketTipBoomBolt * Math.Cos(AS.fBoomDirectionIfRotated);
                    closeToBoomPinVectorGPS.Y = bucketPositionGPS.Y;    // Startpoint of bucketTip is equal in height/Y-coordinate as the bucketTip

                    // Find value of which our buckettip is comparable to our closeToBoomPinVector point
                    differenceBucketBoomBolt.X = -(fLengthBucketTipBoomBolt) * Math.Sin(AS.fBoomDirectionIfRotated);    //Start point is same height and in same lateral direction
                    // differenceBucketBoomBolt holds the same horizontal offset as
                    // closeToBoomPinVectorGPS, but without the bucket position added.
                    differenceBucketBoomBolt.Z = -(fLengthBucketTipBoomBolt) * Math.Cos(AS.fBoomDirectionIfRotated);    //Start point is same height and in same longitudal direction
                    differenceBucketBoomBolt.Y = 0;    // Start point is same height and in same longitudal direction

                    iTemp = GetBucketTipPointBucketView().X;                           // Temporary variable for simplifying the following calculations
                    fBucketLeftSide = -iTemp / fMeterEqualsPixelsBucketView;          // = 0 - X pixel
                    fBucketRightSide = (mainMenuForm.ComputerScreenResolution.Width - iTemp) / fMeterEqualsPixelsBucketView;  //  = Windows screen width - X pixel

                    // The left and right tips are moved into GPS coordinates by adding the antenna
                    // position to their local vectors.
                    leftBucketCoordinateGPS = Get_dBucketPosition(mainMenuForm.gpsInformation.GPS_Position_Vector3, vPosLeftBucketTip);
                    rightBucketCoordinateGPS = Get_dBucketPosition(mainMenuForm.gpsInformation.GPS_Position_Vector3, vPosRightBucketTip);

                    // For calibration parameters
                    vBucketPositionGPSForSettingCamera.X = Convert.ToSingle(bucketPositionGPS.X);
                    // The camera vector is single precision, and only its Y gets the project
                    // height adjustment added.
                    vBucketPositionGPSForSettingCamera.Y = Convert.ToSingle(bucketPositionGPS.Y) + (float)gpsGetInfo.dProjectHeightAdjustment;
                    vBucketPositionGPSForSettingCamera.Z = Convert.ToSingle(bucketPositionGPS.Z); ;

                    fBucketTipComparedToDiggingDepth = gpsGetInfo.GetHeightFromBucketCoordinate(bucketPositionGPS, closeToBoomPinVectorGPS, fExtraLengthZalriViaGPS, fBackWardsLengthZalriViaGPS, fBucketLeftSide, fBucketRightSide, leftBucketCoordinateGPS, rightBucketCoordinateGPS);

                    // The reference project height is refreshed only when that project is enabled;
                    // otherwise fHeightReferenceProject keeps its previous value.
                    if (gpsGetInfo.useReferenceProject)
                    {
                        fHeightReferenceProject = gpsGetInfo.GetHeightFromBucketCoordinateReferenceProject(bucketPositionGPS, closeToBoomPinVectorGPS, fExtraLengthZalriViaGPS, fBackWardsLengthZalriViaGPS, fBucketLeftSide, fBucketRightSide, leftBucketCoordinateGPS, rightBucketCoordinateGPS);
                    }
                    
                    fBucketHeightComparedToDiggingDepthOutGoing = fBucketTipComparedToDiggingDepth;
                    heightOfBucketEnum = setHeightOfBucket(fBucketTipComparedToDiggingDepth);
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// The tolerance bound is inclusive. Example: with tolerance 0.03, a gap of 0.03 is
        /// OnTarget, -0.031 is BelowTarget and 0.04 is OverTarget. A NaN gap fails both comparisons
        /// and is rated OverTarget.
        /// </summary>
        private ZalriVia.HeightOfBucket setHeightOfBucket(float fBucketHeightToGround)
        {
            if (System.Math.Abs(fBucketHeightToGround) <= fDiggingTolerance)
            {
                return ZalriVia.HeightOfBucket.OnTarget;
            }
            else if (fBucketHeightToGround < 0)
            {
                return ZalriVia.HeightOfBucket.BelowTarget;
            }
            else
                return ZalriVia.HeightOfBucket.OverTarget;
        }

        // requires correct bucket settings
        public void GetInfoBothBuTips()
        {
            // Only with both tips tracked does this call the height source for the right tip. It
            // passes the horizontal distance between the tips and the right tip's height above the
            // left tip. heightFromRightBuTipBoth is updated through ref, and the returned flag is
            // kept in bRightBuInside.
            if (partOfBucketTipToUse == ZalriVia.PartOfBucketTipToUse.LeftAndRight)
            {
                // The 2D modes hand the local right-tip vector to trenchWithOffsetInfo. All other
                // modes hand gpsGetInfo the right tip shifted into GPS coordinates.
                if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Excavator2D || mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.BackHoe2D)
                {
                    bRightBuInside = trenchWithOffsetInfo.GetHeightOtherBuTip(dVector3.DistanceFromXZ(vPosLeftBucketTip, vPosRightBucketTip), vPosRightBucketTip.Y - vPosLeftBucketTip.Y, ref heightFromRightBuTipBoth, vPosRightBucketTip);
                }
                else
                {
                    bRightBuInside = gpsGetInfo.GetHeightOtherBuTip(dVector3.DistanceFromXZ(vPosLeftBucketTip, vPosRightBucketTip), vPosRightBucketTip.Y - vPosLeftBucketTip.Y, ref heightFromRightBuTipBoth, Get_dBucketPosition(mainMenuForm.gpsInformation.GPS_Position_Vector3, vPosRightBucketTip));
                }
            }
        }
        /// <summary>
        /// Adds the local tip offset to the antenna position, stores the sum in the shared
        /// bucketPositionGPS and returns it; later GPS-based steps read that field.
        /// </summary>
        public dVector3 Set_dBucketPosition(dVector3 vAntennaPosition)
        {
            bucketPositionGPS.X = vPartOfBucketTipInUse.X + vAntennaPosition.X;
            bucketPositionGPS.Y = vPartOfBucketTipInUse.Y + vAntennaPosition.Y;
            bucketPositionGPS.Z = vPartOfBucketTipInUse.Z + vAntennaPosition.Z;
            return bucketPositionGPS;
        }
        /// <summary>
        /// Performs the same antenna-plus-local-offset sum for any local vector, but builds a new
        /// dVector3 and leaves bucketPositionGPS untouched.
        /// </summary>
        public dVector3 Get_dBucketPosition(dVector3 vAntennaPosition, Vector3 vBuPos)
        {
            dVector3 resultZ = new dVector3()
            {
                X = vBuPos.X + vAntennaPosition.X,
                Y = vBuPos.Y + vAntennaPosition.Y,
                Z = vBuPos.Z + vAntennaPosition.Z
            };

            return resultZ;
        }

        public void GetGradeDrawingParameters(ref float fGradeTotalGain)
        {
            // Projects the X and Z grades onto the compass heading. At heading 0 the gain equals
            // fGradeZ, and at π/2 it equals fGradeX.
            fGradeTotalGain = fCosCompassAngle * fGradeZ + fSinCompassAngle * fGradeX;
        }

        public float GetGradeDrawingParametersBucketView()
        {
            // Projects the grades onto the bucket's left-to-right line and also stores the result
            // in fGradeTotalGainBucketView.
            fGradeTotalGainBucketView = fSinLeftToRightBucketAngle * fGradeZ - fCosLeftToRightBucketAngle * fGradeX;
            return fGradeTotalGainBucketView;
        }
        public void GetTrenchDrawingParameters(ref float fGradeTotalGain)
        {
            // Uses the same heading projection as the grade view, since the trench floor shares
            // the graded plane.
            fGradeTotalGain = fCosCompassAngle * fGradeZ + fSinCompassAngle * fGradeX;
        }

        public void GetTrenchDrawingParametersBucketView(ref float fXDistanceToLeftWallBucketTip, ref float fXDistanceToRightWallBucketTip, ref float fWallSteepnes, ref float fGradeTotalGainBuViewInc)
        {
            fGradeTotalGainBucketView = fSinLeftToRightBucketAngle * fGradeZ - fCosLeftToRightBucketAngle * fGradeX;
            fGradeTotalGainBuViewInc = fGradeTotalGainBucketView;

            // These are the distances from the tip to each trench wall at the tip's height,
            // stretched by 1/|cos| along the bucket's line. Example: width 1, gap 0.2 and wall
            // constant 2 give 0.6. A lateral offset of 0.1 then gives 0.5 to the right wall and
            // 0.7 to the left when the cosine is 1. A zero cosine gives infinite float results
            // rather than an exception.
            fXDistanceToRightWallBucketTip = (fTrenchWidth / 2 + fBucketTipComparedToDiggingDepth / fTrenchWallSteepConstant - (vPartOfBucketTipInUse.X - vPosBoomBolt_ConstantStartPoint.X)) / (float)(System.Math.Abs(fCosLeftToRightBucketAngle));
            fXDistanceToLeftWallBucketTip = (fTrenchWidth / 2 + fBucketTipComparedToDiggingDepth / fTrenchWallSteepConstant + (vPartOfBucketTipInUse.X - vPosBoomBolt_ConstantStartPoint.X)) / (float)(System.Math.Abs(fCosLeftToRightBucketAngle));
            // The wall steepness seen in the bucket view shrinks by the same |cos| factor that
            // stretches the distances.
            fWallSteepnes = fTrenchWallSteepConstant * (float)(System.Math.Abs(fCosLeftToRightBucketAngle));

            // For the opposite heading the two wall distances are swapped. The strict bounds here
            // leave exactly π/2 unswapped, while the wall test in CheckBucketComparedToSurface
            // mirrors at that angle.
            if (Math.Abs(AS.fCompassAngle) > (System.Math.PI / 2) && Math.Abs(AS.fCompassAngle) < (3 * System.Math.PI / 2))
            {
                fTemp1 = fXDistanceToRightWallBucketTip;
                fTemp2 = fXDistanceToLeftWallBucketTip;
                fXDistanceToLeftWallBucketTip = fTemp1;
                fXDistanceToRightWallBucketTip = fTemp2;
            }
        }

        public void GetProfileDrawingParameters(ref float fDistToProfileStartPoint, ref float fProfileHeightDifference, ref float fZDistanceToProfileEnd, ref float fProfileSteepnes, ref float fDistanceFromBucketTipProfileEnd)
        {
            // Z distances are divided by the heading cosine to become lengths along the view
            // direction, and the grade is multiplied by it. Example: cosine 0.5 and a Z gap of 2
            // give 4 m.
            fDistToProfileStartPoint = (vPartOfBucketTipInUse.Z - vProfileStartDiggingPoint.Z) / (fCosCompassAngle);
            fDistanceFromBucketTipProfileEnd = (vPartOfBucketTipInUse.Z - vProfileStartDiggingPoint.Z - fZDistanceToProfileFloorFromProfileStart) / (fCosCompassAngle);
            fZDistanceToProfileEnd = fZDistanceToProfileFloorFromProfileStart / (fCosCompassAngle);
            fProfileSteepnes = fGradeZ * (fCosCompassAngle);
            fProfileHeightDifference = fHeightFromProfileStartToProfileFloor;

            // The profile zone is classified with the same thresholds that
            // CheckBucketComparedToSurface uses for the profile.
            if (vPartOfBucketTipInUse.Z >= fZDistanceToProfileFloorFromProfileStart + vProfileStartDiggingPoint.Z)
                partOfProfileEnum = PartOfProfile.FlatEndsurface;
            else if (vPartOfBucketTipInUse.Z <= vProfileStartDiggingPoint.Z)
                partOfProfileEnum = PartOfProfile.FlatStartSurface;
            else
                partOfProfileEnum = PartOfProfile.SteepSurface;
        }

        public void GetCanalDrawingParameters(ref float fDistToCanalStartPoint, ref float fCanalHeightDifference, ref float fZDistanceToCanalEnd, ref float fCanalSteepnes, ref float fCanalBottomLength, ref float fDistanceFromBucketTipCanalEnd)
        {
            // This is the canal version of the heading projection; the floor length is stretched
            // by the same cosine.
            fDistToCanalStartPoint = (vPartOfBucketTipInUse.Z - vCanalStartDiggingPoint.Z) / (fCosCompassAngle);
            fDistanceFromBucketTipCanalEnd = (vPartOfBucketTipInUse.Z - vCanalStartDiggingPoint.Z - fZDistanceToCanalFloorFromCanalStart) / (fCosCompassAngle);
            fZDistanceToCanalEnd = fZDistanceToCanalFloorFromCanalStart / (fCosCompassAngle);
            fCanalSteepnes = fGradeZ * (fCosCompassAngle);
            fCanalBottomLength = fCanalFloorDistance / (fCosCompassAngle);
            fCanalHeightDifference = fHeightFromCanalStartToCanalFloor;

            // The canal zone is classified with the same thresholds, in the same far-to-near
            // order, as the canal height calculation.
            if (vPartOfBucketTipInUse.Z >= 2 * fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance + vCanalStartDiggingPoint.Z)
                partOfCanalEnum = PartOfCanal.SecondFlatSurface;
            else if (vPartOfBucketTipInUse.Z >= fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance + vCanalStartDiggingPoint.Z)
                partOfCanalEnum = PartOfCanal.SecondSteepSurface;
            else if (vPartOfBucketTipInUse.Z >= fZDistanceToCanalFloorFromCanalStart + vCanalStartDiggingPoint.Z)
                partOfCanalEnum = PartOfCanal.BottomSurface;
            else if (vPartOfBucketTipInUse.Z > vCanalStartDiggingPoint.Z)
                partOfCanalEnum = PartOfCanal.FirstSteepSurface;
            else if (vPartOfBucketTipInUse.Z <= vCanalStartDiggingPoint.Z)
                partOfCanalEnum = PartOfCanal.FirstFlatSurface;
        }

        public void GetProfileDrawingParametersBucketView(ref float fDistToProfileStartPoint, ref float fProfileHeightDifference, ref float fZDistanceToProfileEnd, ref float fProfileSteepnes, ref float fDistanceFromBucketTipProfileEnd)
        {
            // The bucket view divides by the sine of the bucket angle instead of the heading
            // cosine. A zero sine yields infinite float lengths.
            fDistToProfileStartPoint = (vPartOfBucketTipInUse.Z - vProfileStartDiggingPoint.Z) / fSinLeftToRightBucketAngle;
            fDistanceFromBucketTipProfileEnd = (vPartOfBucketTipInUse.Z - vProfileStartDiggingPoint.Z - fZDistanceToProfileFloorFromProfileStart) / (fSinLeftToRightBucketAngle);
            fZDistanceToProfileEnd = fZDistanceToProfileFloorFromProfileStart / (fSinLeftToRightBucketAngle);
            fProfileSteepnes = fGradeZ * fSinLeftToRightBucketAngle;
            // The projected steepness is also kept in fProfileSteepnesBucketView for other drawing
            // code.
            fProfileSteepnesBucketView = fProfileSteepnes;
            fProfileHeightDifference = fHeightFromProfileStartToProfileFloor;
        }

        public void GetCanalDrawingParametersBucketView(ref float fDistToCanalStartPoint, ref float fCanalHeightDifference, ref float fZDistanceToCanalEnd, ref float fCanalSteepnes, ref float fCanalBottomLength, ref float fDistanceFromBucketTipCanalEnd)
        {
            // This is the canal counterpart of the bucket-view projection, also dividing by the
            // sine of the bucket angle.
            fDistToCanalStartPoint = (vPartOfBucketTipInUse.Z - vCanalStartDiggingPoint.Z) / (fSinLeftToRightBucketAngle);
            fDistanceFromBucketTipCanalEnd = (vPartOfBucketTipInUse.Z - vCanalStartDiggingPoint.Z - fZDistanceToCanalFloorFromCanalStart) / (fSinLeftToRightBucketAngle);
            fZDistanceToCanalEnd = fZDistanceToCanalFloorFromCanalStart / (fSinLeftToRightBucketAngle);
            fCanalSteepnes = fGradeZ * fSinLeftToRightBucketAngle;
            // The projected canal steepness is also kept in fCanalSteepnesBucketView.
            fCanalSteepnesBucketView = fCanalSteepnes;
            fCanalBottomLength = fCanalFloorDistance / (fSinLeftToRightBucketAngle);
            fCanalHeightDifference = fHeightFromCanalStartToCanalFloor;
        }

        public void GetProfileStartParameters(out int iZDistToProfileStartPoint, out int iZDistanceToProfileFloor)
        {
            // Converts to top-view pixels with Math.Round, which rounds midpoints to even by
            // default. The floor position here is absolute (start Z plus slope length). Example:
            // start Z 2.5, slope 4 and 20 pixels per metre give 130 for the floor and 50 for the
            // start.
            iZDistanceToProfileFloor = (int)(Math.Round((vProfileStartDiggingPoint.Z + fZDistanceToProfileFloorFromProfileStart) * fMeterEqualsPixelsTopView));
            iZDistToProfileStartPoint = (int)(Math.Round((vProfileStartDiggingPoint.Z) * fMeterEqualsPixelsTopView));
        }

        public void GetCanalStartParameters(out int iZDistToCanalStartPoint, out int iZDistanceToCanalFloorFromCanalStart, out int iLengthCanalFloor)
        {
            // Unlike the profile version, the canal slope length and floor length are returned as
            // lengths relative to the start, not as absolute Z positions.
            iZDistanceToCanalFloorFromCanalStart = (int)(Math.Round((fZDistanceToCanalFloorFromCanalStart) * fMeterEqualsPixelsTopView));
            iZDistToCanalStartPoint = (int)(Math.Round((vCanalStartDiggingPoint.Z) * fMeterEqualsPixelsTopView));
            iLengthCanalFloor = (int)(Math.Round((fCanalFloorDistance) * fMeterEqualsPixelsTopView));
        }
    }
}
