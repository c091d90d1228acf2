/*
 * Works out the bucket linkage angle and, in DredgerCalculations, the positions of the machine's
 * joints and bucket tips. fCalculateBucketAngle and fReturnDistanceFromWebBoltToControlBolt solve
 * the same two-triangle linkage with the law of cosines, sharing the vCtrlBoltPosWebCalc,
 * vLinkBoltPosWebCalc, fLengthLinkBtoBB and fWebAngle fields. DredgerCalculations rotates constant
 * start points by the current angles in AS, chains them into absolute positions, then runs the
 * bucket, surface, alarm and length steps in that order. Dispose stops the rotation sensor and
 * waits for Belrobex to go idle.
 */
using netDxf.Entities;
using System;
using System.Threading;
using Microsoft.DirectX;
using TorlaLin;
using ZalriVia.Common.Utilities;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Belrobex;
using TorlaLin.Forms;

namespace ZalriVia.DrawingClasses
{
    public partial class UpdateExcavator
    {
        /// <summary>
        /// Returns the web angle less both calibration offsets, built from the two incoming angles.
        /// When the sensor is not directly on the bucket, it records in errorCalculationPosition
        /// which stage produced NaN.
        /// </summary>
        float fCalculateBucketAngle(float fControlArmAngleIncmoming, float fArmAngleIncoming)
        {
            // Example: an original angle of 1.2 rad and an arm angle of 0.3 rad give 0.9 rad.
            fAngleBetweenContXContY = fOriginalAngleBetweenContXContY - fArmAngleIncoming;
            if (!bBucketSensorDirectlyOnBucket)
            {
                // A NaN is replaced with 0 so the rest of the chain still yields numbers, and the
                // failing stage is recorded.
                if (fAngleBetweenContXContY.ToString() == "NaN")
                {
                    fAngleBetweenContXContY = 0;
                    errorCalculationPosition = ErrorCalculationPositon.ContXContYCalculation;
                }
                else
                {
                    errorCalculationPosition = ErrorCalculationPositon.None;
                }
            }

            // Places the control bolt fLengthCtrlToBucket from the bucket bolt in the Y/Z plane,
            // with Z taken from the sine and Y from the cosine.
            vCtrlBoltPosWebCalc.Z = vBucketBoltPosWebCalc.Z + fLengthCtrlToBucket * (float)Math.Sin(fAngleBetweenContXContY);
            vCtrlBoltPosWebCalc.Y = vBucketBoltPosWebCalc.Y + fLengthCtrlToBucket * (float)Math.Cos(fAngleBetweenContXContY);

            // The link bolt lies fLengthCtrl from the control bolt along the control arm angle.
            // Its length from the frame origin becomes a side in both triangles below.
            vLinkBoltPosWebCalc.Z = vCtrlBoltPosWebCalc.Z + fLengthCtrl * (float)Math.Cos(fControlArmAngleIncmoming);
            vLinkBoltPosWebCalc.Y = vCtrlBoltPosWebCalc.Y + fLengthCtrl * (float)Math.Sin(fControlArmAngleIncmoming);
            fLengthLinkBtoBB = vLinkBoltPosWebCalc.Length();


            // Law of cosines for the angle at the link bolt. Rounding to 5 decimals turns float
            // noise such as 1.0000001 into 1, so Acos gives 0 instead of NaN. Example: sides 3 and
            // 4 with opposite side 5 give (9+16-25)/24 = 0, which is π/2.
            fAngleNextToLinkBolt = (float)Math.Acos(Math.Round((fLengthCtrl * fLengthCtrl + fLengthLinkBtoBB * fLengthLinkBtoBB - fLengthCtrlToBucket * fLengthCtrlToBucket) / (2 * fLengthLinkBtoBB * fLengthCtrl), 5));


            // Second triangle, made of the link-bolt distance, the web and the link, gives the
            // angle at the bucket bolt.
            fAngleNextToBucketBolt = (float)Math.Acos(Math.Round((fLengthLinkBtoBB * fLengthLinkBtoBB + fLengthWeb * fLengthWeb - fLengthLink * fLengthLink) / (2 * fLengthLinkBtoBB * fLengthWeb), 5));
            fWebAngle = fAngleNextToLinkBolt + fControlArmAngleIncmoming - fAngleNextToBucketBolt;

            // Skipped after a ContX/ContY error, so that first error stays recorded. Otherwise a
            // valid web angle clears any earlier error.
            if (!bBucketSensorDirectlyOnBucket && errorCalculationPosition != ErrorCalculationPositon.ContXContYCalculation)
            {
                if (fWebAngle.ToString() == "NaN")
                {
                    errorCalculationPosition = ErrorCalculationPositon.BucketCalculation;
                    fWebAngle = 0;
                }
                else
                {
                    errorCalculationPosition = ErrorCalculationPositon.None;
                }
            }

            return fWebAngle - fCalibratedBucketOffsetFromWebAngle - fBucketCalibrationOffsetAdjustment;
        }

        /// <summary>
        /// Repeats the linkage solution using the live AS.fArmAngle and the bucket angle from
        /// serialPortSupervisor, not parameters. It leaves errorCalculationPosition untouched.
        /// </summary>
        public float fReturnDistanceFromWebBoltToControlBolt()
        {
            GetNewAngles();

            fAngleBetweenContXContY = fOriginalAngleBetweenContXContY - AS.fArmAngle;

            vCtrlBoltPosWebCalc.Z = vBucketBoltPosWebCalc.Z + fLengthCtrlToBucket * (float)Math.Sin(fAngleBetweenContXContY);
            vCtrlBoltPosWebCalc.Y = vBucketBoltPosWebCalc.Y + fLengthCtrlToBucket * (float)Math.Cos(fAngleBetweenContXContY);

            vLinkBoltPosWebCalc.Z = vCtrlBoltPosWebCalc.Z + fLengthCtrl * (float)Math.Cos(mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle);
            vLinkBoltPosWebCalc.Y = vCtrlBoltPosWebCalc.Y + fLengthCtrl * (float)Math.Sin(mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle);
            fLengthLinkBtoBB = vLinkBoltPosWebCalc.Length();


            fAngleNextToLinkBolt = (float)Math.Acos(Math.Round((fLengthCtrl * fLengthCtrl + fLengthLinkBtoBB * fLengthLinkBtoBB - fLengthCtrlToBucket * fLengthCtrlToBucket) / (2 * fLengthLinkBtoBB * fLengthCtrl), 5));
            fAngleNextToBucketBolt = (float)Math.Acos(Math.Round((fLengthLinkBtoBB * fLengthLinkBtoBB + fLengthWeb * fLengthWeb - fLengthLink * fLengthLink) / (2 * fLengthLinkBtoBB * fLengthWeb), 5));

            fWebAngle = fAngleNextToLinkBolt + mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle - fAngleNextToBucketBolt;
            // The web bolt sits fLengthWeb from the origin at fWebAngle, with Y from the sine and
            // Z from the cosine.
            vPosWebBoltWebCalc = new Vector3(0, (float)Math.Sin(fWebAngle) * fLengthWeb, (float)Math.Cos(fWebAngle) * fLengthWeb);


            return (vCtrlBoltPosWebCalc - vPosWebBoltWebCalc).Length();
        }

        /// <summary>
        /// Rotates the bucket tip only by the bucket angle, with no boom direction or roll. The
        /// control bolt uses whatever fAngleBetweenContXContY the last method that set it left
        /// behind.
        /// </summary>
        public float fReturnDistanceFromBucketTipToControlBolt()
        {
            GetNewAngles();

            BucketRotationMatrix = Matrix.RotationX(-AS.fBucketAngle);
            Vector3 vPosBucketTip = vPosBucketTip_ConstantStartPoint;
            vPosBucketTip.TransformCoordinate(BucketRotationMatrix);
            vCtrlBoltPosWebCalc.Z = vBucketBoltPosWebCalc.Z + fLengthCtrlToBucket * (float)Math.Sin(fAngleBetweenContXContY);
            vCtrlBoltPosWebCalc.Y = vBucketBoltPosWebCalc.Y + fLengthCtrlToBucket * (float)Math.Cos(fAngleBetweenContXContY);
            return (vCtrlBoltPosWebCalc - vPosBucketTip).Length();
        }

        /// <summary>
        /// The rotation sensor is stopped before it is disposed. After the serial ports are
        /// released, the method blocks until Belrobex reports that it is no longer busy.
        /// </summary>
        public void Dispose()
        {
            if (rotationSensor != null)
            {
                // Reading is stopped before Dispose so no read runs against a disposed sensor.
                rotationSensor.StopReadingAngles();
                rotationSensor.Dispose();
            }
            if (belrobexClass != null)
            {
                belrobexClass.ReleaseSerialPorts();
                // Polls every 20 ms with no timeout.
                while (belrobexClass.bStartedDoing)
                {
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// The ref outputs are written only when the surface check runs. Passing false for
        /// bGetNewAngles reuses the angles already in AS.
        /// </summary>
        private void DredgerCalculations(ref float fBucketHeightComparedToDiggingDepthOutGoing, ref ZalriVia.HeightOfBucket heightOfBucketEnum, bool bGetNewAngles)
        {
            if (bGetNewAngles)
            {
                GetNewAngles();
            }


            // The 2D modes use the fixed boom bolt. The GNSS modes derive it from the antenna
            // swing center. A mode not listed keeps the previous vPosBoomBolt.
            switch (mainMenuForm.SelectedMode)
            {
                case TorlaLin.Enums.GNSSMode.Excavator2D:
                case TorlaLin.Enums.GNSSMode.BackHoe2D:
                    vPosBoomBolt = vPosBoomBolt_ConstantStartPoint; //THIS IS CONSTANT		
                    break;
                case TorlaLin.Enums.GNSSMode.Excavator3D:
                case TorlaLin.Enums.GNSSMode.Belrobex:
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
                    vPosBoomBolt = vAnt1SwingCenter_ConstantStartPoint_GPS; //THIS IS CONSTANT		
                    // Pitch is applied first and heading/roll second. Rotations do not commute, so
                    // swapping them moves the point.
                    vPosBoomBolt.TransformCoordinate(Matrix.RotationX(-AS.fPitchAngle)); //PITCH FIRST
                    vPosBoomBolt.TransformCoordinate(Matrix.RotationYawPitchRoll(AS.fCompassAngle, 0, -AS.fRollAngle)); //THEN TO DIRECTION				
                    // The drawing start point gets pitch only, without heading or roll.
                    vPosBoomBolt_ToDrawFrom = vPosBoomBolt_ConstantStartPoint;
                    vPosBoomBolt_ToDrawFrom.TransformCoordinate(Matrix.RotationX(-AS.fPitchAngle)); //PITCH FIRST, THEN ADD IT TO THE point AND DIRECTION TO THAT AS WELL		
                    Vector3 vPosBoomBoltOffset = vPosBoomBolt_ConstantStartPoint;
                    vPosBoomBoltOffset.TransformCoordinate(Matrix.RotationX(-AS.fPitchAngle)); //PITCH FIRST, THEN ADD IT TO THE POINT AND DIRECTION TO THAT AS WELL
                    // The offset turns with the boom direction, not the compass angle, before it
                    // is added to the rotated antenna point.
                    vPosBoomBoltOffset.TransformCoordinate(Matrix.RotationYawPitchRoll(AS.fBoomDirectionIfRotated, 0, -AS.fRollAngle));
                    vPosBoomBolt = Vector3.Add(vPosBoomBolt, vPosBoomBoltOffset);
                    break;
            }

            // Each point is first rotated about X by its own joint angle, then by boom direction
            // and roll. It stays relative to its parent joint until the chaining below.
            vPosArmBolt = vPosArmBolt_ConstantStartPoint;
            vPosArmBolt.TransformCoordinate(Matrix.RotationX(-AS.fBoomAngle));
            vPosArmBolt.TransformCoordinate(Matrix.RotationYawPitchRoll(AS.fBoomDirectionIfRotated, 0, -AS.RollAngleBoomIfRotated));

            vPosBucketBolt = vPosBucketBolt_ConstantStartPoint;
            vPosBucketBolt.TransformCoordinate(Matrix.RotationX(-AS.fArmAngle));
            vPosBucketBolt.TransformCoordinate(Matrix.RotationYawPitchRoll(AS.fBoomDirectionIfRotated, 0, -AS.RollAngleBoomIfRotated));

            vPosLaser = vPosLaser_ConstantStartPoint;
            vPosLaser.TransformCoordinate(Matrix.RotationX(-AS.fArmAngle));
            vPosLaser.TransformCoordinate(Matrix.RotationYawPitchRoll(AS.fBoomDirectionIfRotated, 0, -AS.RollAngleBoomIfRotated));

            // The bucket angle and direction matrices are built once and shared by all three tip
            // points.
            BucketRotationMatrix = Matrix.RotationX(-AS.fBucketAngle);
            Matrix BucketRotationMatrix_Helper = Matrix.RotationYawPitchRoll(AS.fBoomDirectionIfRotated, 0, -AS.RollAngleBoomIfRotated);

            vPosBucketTip = vPosBucketTip_ConstantStartPoint;
            vPosBucketTip.TransformCoordinate(BucketRotationMatrix);
            vPosBucketTip.TransformCoordinate(BucketRotationMatrix_Helper);

            // The side tips stay relative to the bucket bolt. Unlike vPosBucketTip, they are not
            // offset by the bolt position here.
            vPosRightBucketTip = vPosRightBucketTip_ConstantStartPoint;
            vPosRightBucketTip.TransformCoordinate(BucketRotationMatrix);
            vPosRightBucketTip.TransformCoordinate(BucketRotationMatrix_Helper);

            vPosLeftBucketTip = vPosLeftBucketTip_ConstantStartPoint;
            vPosLeftBucketTip.TransformCoordinate(BucketRotationMatrix);
            vPosLeftBucketTip.TransformCoordinate(BucketRotationMatrix_Helper);

            // The arm bolt must become absolute first, because the laser and bucket bolt are added
            // to it. The bucket tip follows the bucket bolt.
            vPosArmBolt = vPosBoomBolt + vPosArmBolt;
            vPosLaser = vPosLaser + vPosArmBolt;
            vPosBucketBolt = vPosBucketBolt + vPosArmBolt;
            vPosBucketTip = vPosBucketTip + vPosBucketBolt;

            // Runs after the positions are absolute, because these steps read them.
            EquateFinalBucketCalculationsDredger();
            SetVectorForThePartOfBucketTipInUse();

            // ROTATE THE DIRECTION OF THE LASER ACCORDING TO THE HEADING ANGLE		
            vPosLaser.TransformCoordinate(Matrix.RotationYawPitchRoll(AS.fCompassAngle, 0, -AS.RollAngleBoomIfRotated));

            // Belrobex mode never runs the surface comparison, so the ref outputs keep the values
            // the caller passed in.
            if (mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.Belrobex && bSkipSurfaceCheck == false)
            {
                CheckBucketComparedToSurface(ref fBucketHeightComparedToDiggingDepthOutGoing, ref heightOfBucketEnum);
            }
            // With the alarm off, bSoundHeightAlarm keeps its previous value.
            if (bHeightAlarmOn)
            {
                bSoundHeightAlarm = CalculateHeightAlarmON(); 
            }
            SetLength();
        }
    }
}
