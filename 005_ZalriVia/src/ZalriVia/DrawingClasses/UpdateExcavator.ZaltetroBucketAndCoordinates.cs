/*
 * Holds the Zaltetro-specific parts of UpdateExcavator. These are the laser start point, the
 * top-view bucket, belt and slew-wheel outlines, and bucket coordinates in real-world axes. The
 * top-view methods turn stored polar angles and distances into screen points through
 * UpdateExcavatorArrays.UpdateAngles and then UpdateFigures, which writes into the arrays it is
 * given. Each call rebuilds those arrays in place and returns them, so callers get the same array
 * object every time. The coordinate getters read bucketPositionGPS after calling
 * Set_dBucketPosition, so that call has to come first.
 */
using System;
using System.Drawing;
using ZalriVia.Business.Kinematics;
using ZalriVia.SensorModule;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using Microsoft.DirectX;

namespace ZalriVia.DrawingClasses
{
    public partial class UpdateExcavator
    {
        /// <summary>
        /// Builds the laser start point as a right triangle. The first reading is the hypotenuse
        /// and the second is the side across from the angle. For example, readings of 5 and 3 give
        /// asin(0.6), a Y offset of 3 and a Z offset of arm length minus 4. The result is stored as
        /// (0, -Z, Y).
        /// </summary>
        private void CalculateLaserOriginalStartpoint()
        {
            float fLaserToIntersectionPointOnBoom = mainMenuForm.ex.ReadLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName);
            float fIntersectionPointOnBoom = mainMenuForm.ex.ReadLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName);
            float fBoomOffDistance = mainMenuForm.ex.ReadArmLength(mainMenuForm.ex.GetCurrentExcavatorName, true);
            float fAngleBetweenBoomAndLaserLine = (float)Math.Asin(fIntersectionPointOnBoom / fLaserToIntersectionPointOnBoom);
            //Y offset of boom off sensor 
            float fYOffsetLaser= fLaserToIntersectionPointOnBoom * (float)Math.Sin(fAngleBetweenBoomAndLaserLine);
            //Z offset of boom off
            float fZOffsetLaser = fBoomOffDistance - fLaserToIntersectionPointOnBoom * (float)Math.Cos(fAngleBetweenBoomAndLaserLine); 

            // NaN is caught with float.IsNaN; NaN never equals itself, so a plain == check
            // against float.NaN would never be true.
            if (float.IsNaN(fYOffsetLaser) || float.IsNaN(fZOffsetLaser))
            {
                // Asin gives NaN when the second distance is larger than the first, and the
                // offsets then become NaN. The vector below is still assigned, so this flag is how
                // that case gets reported.
                bIllegalLaserPosCalculation = true;
            }
            vPosLaser_ConstantStartPoint = new Vector3(0, -fZOffsetLaser, fYOffsetLaser);
        }

        #region Top Views

        #region Bucket

        #region Methods

        /// <summary>
        /// Rebuilds the top-view bucket outline for the current bucket tilt and turn. It first
        /// shrinks each point's X by cos(bucket angle − 90°), then turns every point into a length
        /// and an angle, then rotates and places the points around pTopViewBucketRotationPoint.
        /// </summary>
        public Point[] ReturnTopViewBucketArraysZaltetro()
        {
            // The ?. makes the bound null when there are no original points, and then the
            // comparison is false. In that case this loop is skipped and the rotated array keeps
            // its previous contents.
            for (int i = 0; i < pTopViewOriginalBucketDrawingPoints?.Length; i++)
            {
                pRotatedTopViewBucketPoints[i].X = (int)Math.Round(pTopViewOriginalBucketDrawingPoints[i].X * Math.Cos(AS.fBucketAngle - fNintyDegreesRadians));
                pRotatedTopViewBucketPoints[i].Y = pTopViewOriginalBucketDrawingPoints[i].Y;
            }

            for (int i = 0; i < pRotatedTopViewBucketPoints.Length; i++)
            {
                fLengthTopViewBucketPointsToStartPoint[i] =
                    (float)Math.Sqrt(pRotatedTopViewBucketPoints[i].X * pRotatedTopViewBucketPoints[i].X +
                    pRotatedTopViewBucketPoints[i].Y * pRotatedTopViewBucketPoints[i].Y);

                // A point sitting on the start point has no direction, and dividing by a zero
                // length would break the acos. Its angle is set to 0 instead.
                if (fLengthTopViewBucketPointsToStartPoint[i] == 0)
                {
                    fTopViewBucketCurrentAngles[i] = 0;
                }
                else if (pRotatedTopViewBucketPoints[i].X < 0)
                {
                    // Acos only returns 0 to π. Points with negative X are mirrored to 2π − acos,
                    // so angles cover the full circle. An acos of 1.0 becomes about 5.28 rad.
                    // Rounding the cosine to five decimals keeps float error from pushing it past
                    // ±1, where Acos returns NaN.
                    fTopViewBucketCurrentAngles[i] = (6.2831855f - (float)Math.Acos(Math.Round((pRotatedTopViewBucketPoints[i].X * pPosY.X +
                        pRotatedTopViewBucketPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewBucketPointsToStartPoint[i]), 5)));
                }
                else if (pRotatedTopViewBucketPoints[i].X >= 0)
                {
                    fTopViewBucketCurrentAngles[i] =
                        (float)Math.Acos(Math.Round((pRotatedTopViewBucketPoints[i].X * pPosY.X +
                        pRotatedTopViewBucketPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewBucketPointsToStartPoint[i]), 5));
                }
            }
            // Passes the same array as both source and target, which works because each element is
            // read before it is written. The result adds 90° plus the compass turn to every angle.
            UpdateExcavatorArrays.UpdateAngles(fTopViewBucketCurrentAngles, fNintyDegreesRadians + fZaltetroTurnCompassAngle, ref fTopViewBucketCurrentAngles);

            UpdateExcavatorArrays.UpdateFigures(fTopViewBucketCurrentAngles, fLengthTopViewBucketPointsToStartPoint, pTopViewBucketRotationPoint, ref pRotatedTopViewBucketPoints);

            return pRotatedTopViewBucketPoints;
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// The belts and slew wheel do not follow the turn. Each call starts again from the stored
        /// original angles plus 90°, so repeated calls give the same result and never add up.
        /// </summary>
        public Point[] ReturnFirstTopViewBeltArraysZaltetro()
        {
            UpdateExcavatorArrays.UpdateAngles(fFirstTopViewBeltOriginalAngles, fNintyDegreesRadians, ref fFirstTopViewBeltCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(fFirstTopViewBeltCurrentAngles, fLengthOriginalFirstTopViewBeltPointsToStartPoint, pZaltetroTopViewBeltRotationPoint, ref pRotatedFirstTopViewBeltPoints);

            return pRotatedFirstTopViewBeltPoints;
        }

        public Point[] ReturnSecondTopViewBeltArraysZaltetro()
        {
            UpdateExcavatorArrays.UpdateAngles(fSecondTopViewBeltOriginalAngles, fNintyDegreesRadians, ref fSecondTopViewBeltCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(fSecondTopViewBeltCurrentAngles, fLengthOriginalSecondTopViewBeltPointsToStartPoint, pZaltetroTopViewBeltRotationPoint, ref pRotatedSecondTopViewBeltPoints);

            return pRotatedSecondTopViewBeltPoints;
        }

        public Point[] ReturnTopViewSlewWheelArraysZaltetro()
        {
            UpdateExcavatorArrays.UpdateAngles(fTopViewSlewWheelOriginalAngles, fNintyDegreesRadians, ref fTopViewSlewWheelCurrentAngles);
            // Uses the belt rotation point as well, so the slew wheel is placed around the same
            // centre as the belts.
            UpdateExcavatorArrays.UpdateFigures(fTopViewSlewWheelCurrentAngles, fLengthOriginalTopViewSlewWheelPointsToStartPoint, pZaltetroTopViewBeltRotationPoint, ref pRotatedTopViewSlewWheelPoints);

            return pRotatedTopViewSlewWheelPoints;
        }
        #endregion
        #endregion



        public float GetMeterEqualsPixelsTopView
        {
            get => fMeterEqualsPixelsTopView;
        }

        public float BoomOff_XInPixelsTopView
        {
            // Converts the boom bolt's X offset from metres to pixels. For example, 0.5 m at 100
            // px per metre gives 50 px.
            get { return vPosBoomBolt_ConstantStartPoint.X * fMeterEqualsPixelsTopView; }
        }

        public void SetLengthReferencePoint()
        {
            // Stores the bucket tip part that is currently in use as the reference, and saves it
            // for the current excavator so it can be read back later.
            vLengthReferencePoint = vPartOfBucketTipInUse;
            mainMenuForm.ex.WriteLengthReferencePoint(this.sCurrentExcavator, vLengthReferencePoint);
        }

        public dVector3 GetRealBucketCoordinate(dVector3 vAntennaPosition, int iNumberOfDesimalsAfterComma)
        {
            dVector3 vRealBucketCoordinate = new dVector3();
            // Its return value is not used here. The coordinate is read from bucketPositionGPS,
            // which is read after this call.
            Set_dBucketPosition(vAntennaPosition);
            // Maps the internal axes to output axes: output X comes from internal Z, Y from X, and
            // Z from Y. Each gets the matching ValueToSubtractFromEverything component added, then
            // is rounded to the requested number of decimals.
            vRealBucketCoordinate.X = Math.Round(bucketPositionGPS.Z + mainMenuForm.ValueToSubtractFromEverything.X, iNumberOfDesimalsAfterComma);
            vRealBucketCoordinate.Y = Math.Round(bucketPositionGPS.X + mainMenuForm.ValueToSubtractFromEverything.Y, iNumberOfDesimalsAfterComma);
            vRealBucketCoordinate.Z = Math.Round(bucketPositionGPS.Y + mainMenuForm.ValueToSubtractFromEverything.Z, iNumberOfDesimalsAfterComma);
            return vRealBucketCoordinate;
        }
        public dVector3 GetRealBucketCoordinate()
        {
            // Uses the latest GPS antenna position and does no rounding. X, Y and Z of the
            // returned vector are all overwritten below with the same axis mapping as the other
            // overload.
            dVector3 vRealBucketCoordinate = Set_dBucketPosition(mainMenuForm.gpsInformation.GPS_Position_Vector3);
            vRealBucketCoordinate.X = bucketPositionGPS.Z + mainMenuForm.ValueToSubtractFromEverything.X;
            vRealBucketCoordinate.Y = bucketPositionGPS.X + mainMenuForm.ValueToSubtractFromEverything.Y;
            vRealBucketCoordinate.Z = bucketPositionGPS.Y + mainMenuForm.ValueToSubtractFromEverything.Z;
            return vRealBucketCoordinate;
        }

        public float GetAngleDiffBucketAndToolInDegree()
        {
            // 57.29578 is 180/π, so the radian difference becomes degrees. A difference of 0.1 rad
            // gives about 5.73°.
            return (57.29578f * (fBucketOffsetDrainPlowBottom - AS.fBucketAngle));
        }
        #region Colors
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum LastLaserHit { OnTarget, BelowTarget, OverTarget };
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TiltAngleComparedToSurfaceAngleEnum { Bigger, Smaller, InMiddle }


        /// <summary>
        /// OnTarget maps to white and BelowTarget to the below-ground colour. Every other result of
        /// setHeightOfBucket uses the excavator colour.
        /// </summary>
        public Color GetColorFromHeightOfBucket(float height)
        {

            switch (setHeightOfBucket(height))
            {
                case HeightOfBucket.OnTarget:
                    return ColorDP.ZalriViaWhite;
                case HeightOfBucket.BelowTarget:
                    return ColorDP.BelowGroundColor;
                default:
                    return ColorDP.ExcavatorColor;
            }
        }
        #endregion
    }
}
