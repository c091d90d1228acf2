/*
 * Works out the bucket's tilt geometry from stored lengths and sensor readings, and lets the
 * operator fix reference heights and grade planes from the current bucket tip position.
 * InitializeTiltBucketValues solves a triangle of three bucket lengths and combines it with a
 * sensor-derived bucket angle. From these it derives how much of the bucket front lies above and
 * below the tilt axis, then sets constant start vectors and zeroes the working tip vectors.
 * SetFirstChangePoint, SetSecondChangePoint and setReferencePointBucket each call EquateExcavator
 * first and then read vPartOfBucketTipInUse. SetSecondChangePoint moves the reference height or
 * plane constant by the offset between the two change points, so SetFirstChangePoint must run
 * before it. setReferencePointBucket sets these values from scratch for the active digging mode,
 * and every result is written back through mainMenuForm.ex as strings.
 */
using ZalriVia.Business.Kinematics;
using ZalriVia.MachineSensors;
using ZalriVia.ReadWriteClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using Microsoft.DirectX;
using System;
using System.Windows.Forms;

namespace ZalriVia.DrawingClasses
{
    public partial class UpdateExcavator 
    {
        /// <summary>
        /// Get new changed excavator values when excavator is in use.
        /// </summary>
        private void InitializeTiltBucketValues()
        {
            // The arm sensor name chosen here serves two purposes: its stored mounting direction
            // is read further down, and in the arm-mounted branch its standard offset is
            // subtracted. The wired arm sensor is used when wired sensors are connected, otherwise
            // the laser arm sensor.
            string sLengthDirection;
            if (mainMenuForm.WiredSensorsConnected)
                sLengthDirection = mainMenuForm.ex.ArmSensorString;
            else
                sLengthDirection = mainMenuForm.ex.ArmLaserSensorString;

            // The three stored lengths are treated as sides of one triangle: the angle computed
            // below lies between f_t_ST and fLastBucketPart, opposite f_T_ST.
            float f_t_ST = mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sCurrentBucket); //sideroadlength

            
                //LB1
                float f_T_ST = mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sCurrentBucket);

            // Buckets last component
                //LS
                float fLastBucketPart = mainMenuForm.ex.ReadBuFrontLength(sCurrentBucket);
            
                #region

                // Law of cosines gives the triangle angle, e.g. f_t_ST = 3, fLastBucketPart = 4,
                // f_T_ST = 5 gives (9 + 16 − 25) / 24 = 0 and Acos(0) = π/2. If the lengths cannot
                // form a triangle, the argument leaves [−1, 1], Math.Acos returns NaN, and every
                // value derived from it below is NaN as well.
                float fAInGradeRadians = 0;

                // A negative f_T_ST carries the sign of the angle: its magnitude goes into the
                // formula and the result is negated, so −5 with the sides above gives −π/2.
                if (f_T_ST < 0)
                {
                    f_T_ST = -f_T_ST;
                    fAInGradeRadians = -(float)System.Math.Acos(Convert.ToDouble((f_t_ST * f_t_ST + fLastBucketPart * fLastBucketPart - f_T_ST * f_T_ST) / (2 * f_t_ST * fLastBucketPart)));
                }
                else
                {
                    fAInGradeRadians = (float)System.Math.Acos(Convert.ToDouble((f_t_ST * f_t_ST + fLastBucketPart * fLastBucketPart - f_T_ST * f_T_ST) / (2 * f_t_ST * fLastBucketPart)));
                }

                #endregion

                //Calculate angle between bucket and bucket tilt angle

                ///Change calculation of the bucket angle depending on where the bucket-sensor is placed
                //On the bucket
                float fBucketAngleRad = 0.0f;
                // Both factors stay 1 unless the stored direction of that sensor equals
                // SensorDirectionReverse, in which case they become −1 and the offset-corrected
                // reading is mirrored.
                float fBucketSensorDirection = 1;
                float fArmSensorDirection = 1;
                if (mainMenuForm.ex.SensorDirectionReverse == mainMenuForm.ex.ReadSensorDirection(sCurrentExcavator, mainMenuForm.ex.BucketSensorString))
                    fBucketSensorDirection = -1;
                if (mainMenuForm.ex.SensorDirectionReverse == mainMenuForm.ex.ReadSensorDirection(sCurrentExcavator, sLengthDirection))
                    fArmSensorDirection = -1;

                // bBucketSensorDirectlyOnBucket decides whether the bucket sensor alone gives the
                // bucket angle or whether it has to be combined with the arm sensor.
                if (bBucketSensorDirectlyOnBucket)
                {
                    // With the sensor on the bucket, the angle is the tilt reading minus the
                    // bucket's calibration angle, then multiplied by the direction factor.
                    fBucketAngleRad =
                        (mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(sCurrentBucket) -
                        mainMenuForm.ex.ReadBucketCalibration_BucketAngle(sCurrentBucket)) * fBucketSensorDirection;
                }
                else //On arm
                {
                    // With the sensor on the arm, each reading first has its sensor's standard
                    // offset removed and its direction factor applied. Only then are the bucket
                    // and arm values passed to fCalculateBucketAngle, which turns them into the
                    // bucket angle.
                    fBucketAngleRad =
                        fCalculateBucketAngle(((mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(sCurrentBucket)/*Bucket-Calibration*/ - mainMenuForm.ex.ReadStandardAngleSensorOffset(sCurrentExcavator, mainMenuForm.ex.BucketSensorString)/*radians*/)* fBucketSensorDirection),
                        ((mainMenuForm.ex.ReadArmSensorAngleBucketTilt(sCurrentBucket) - mainMenuForm.ex.ReadStandardAngleSensorOffset(sCurrentExcavator, sLengthDirection))* fArmSensorDirection));
                }
                // The triangle angle and the bucket angle add up to the angle used for projecting
                // f_t_ST.
                float l_T_Ed = fAInGradeRadians + fBucketAngleRad;
                // Projects f_t_ST through the summed angle, e.g. f_t_ST = 3 at π/3 gives 3 × 0.5 =
                // 1.5.
                float fLEWPaInGradeLength = f_t_ST * (float)System.Math.Cos(l_T_Ed);
                // Cosine is even, so dividing by Cos(−fBucketAngleRad) is the same as dividing by
                // Cos(fBucketAngleRad). With a bucket angle of 0 the projected 1.5 is taken as is.
                // As the bucket angle nears ±π/2 the divisor nears zero and the result grows
                // without bound.
                fPartOfBucketFrontOverTiltAxis = (fLEWPaInGradeLength / (float)System.Math.Cos(-fBucketAngleRad));
                // The two parts always add up to fLastBucketPart: with 4 and 1.5 above the axis,
                // 2.5 lies below.
                fPartOfBucketFrontBelowTiltAxis = fLastBucketPart- fPartOfBucketFrontOverTiltAxis;

                // The value is stored as text through float.ToString(), so it is formatted with
                // the current culture's decimal separator.
                mainMenuForm.ex.WritefPartOfBucketFrontBelowTiltAxis(sCurrentBucket, fPartOfBucketFrontBelowTiltAxis.ToString());

                // The offset between bucket front and tilt axis is the bucket angle itself, in
                // radians.
                fOffsetBetweenBucketFrontAndTiltAxis = fBucketAngleRad;

                // The tilt rotation start point sits straight down the Y axis by the part above
                // the tilt axis, e.g. (0, −1.5, 0).
                vPosTiltRotationPoint_ConstantStartPoint.X = 0;
                vPosTiltRotationPoint_ConstantStartPoint.Y = -fPartOfBucketFrontOverTiltAxis;
                vPosTiltRotationPoint_ConstantStartPoint.Z = 0;

                // The tip start point is the part below the axis rotated by the bucket angle in
                // the Y–Z plane. At angle 0 and 2.5 below, it is (0, −2.5, 0); at π/2 it is (0, 0,
                // 2.5) up to rounding.
                vPosBucketTipInTiltCoordinateSystem_ConstantStartPoint.X = 0;
                vPosBucketTipInTiltCoordinateSystem_ConstantStartPoint.Y = -fPartOfBucketFrontBelowTiltAxis * (float)System.Math.Cos(fBucketAngleRad);
                vPosBucketTipInTiltCoordinateSystem_ConstantStartPoint.Z = fPartOfBucketFrontBelowTiltAxis * (float)System.Math.Sin(fBucketAngleRad);

                // The working rotation point and the three tip vectors are zeroed here, while the
                // _ConstantStartPoint vectors keep the geometry just derived.
                vPosTiltRotationPoint.X = 0;
                vPosTiltRotationPoint.Y = 0;
                vPosTiltRotationPoint.Z = 0;

                vPosBucketTipInTiltCoordinateSystem.X = 0;
                vPosBucketTipInTiltCoordinateSystem.Y = 0;
                vPosBucketTipInTiltCoordinateSystem.Z = 0;

                vPosLeftBucketTipInTiltCoordinateSystem.X = 0;
                vPosLeftBucketTipInTiltCoordinateSystem.Y = 0;
                vPosLeftBucketTipInTiltCoordinateSystem.Z = 0;

                vPosRightBucketTipInTiltCoordinateSystem.X = 0;
                vPosRightBucketTipInTiltCoordinateSystem.Y = 0;
                vPosRightBucketTipInTiltCoordinateSystem.Z = 0;
        }



        #region Other methods



        /// <summary>
        /// Read-only view of the reference height that SetSecondChangePoint and
        /// setReferencePointBucket recompute and store.
        /// </summary>
        public float ReferenceHeightFromBeltRotPoint
        {
            get { return fReferenceHeightOverBeltRotPoint; }
        }

        /// <summary>
        /// Records where the bucket tip is now, as the first of two change points;
        /// SetSecondChangePoint measures its offset against this.
        /// </summary>
        public void SetFirstChangePoint()
        {
            float fDir = 0;
            HeightOfBucket ebSurfBuWindow = HeightOfBucket.OverTarget;

            // fDir and ebSurfBuWindow only satisfy EquateExcavator's ref parameters; their values
            // are not read after the call.
            EquateExcavator(ref fDir, ref ebSurfBuWindow, true); 
            
            // Vector3 is a value type, so this keeps a snapshot that later updates of
            // vPartOfBucketTipInUse do not alter.
            vFirstChangePoint = vPartOfBucketTipInUse;
        }

        /// <summary>
        /// Shifts the reference by the difference between the stored first change point and the tip
        /// position after EquateExcavator. It therefore reads vFirstChangePoint as set by
        /// SetFirstChangePoint.
        /// </summary>
        public void SetSecondChangePoint()
        {
            float fDir = 0;
            HeightOfBucket ebSurfBuWindow = HeightOfBucket.OverTarget;

            EquateExcavator(ref fDir, ref ebSurfBuWindow, true);

            // Only the four modes listed here are handled; in any other mode EquateExcavator runs
            // but no stored value changes.
            switch (topLevelDigginModeEnum)
            {
                // The reference height moves by the change in tip height: first Y = 2.0 and
                // current Y = 1.5 turn a height of 10 into 9.5. The digging depth keeps its fixed
                // distance below the new height.
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    fReferenceHeightOverBeltRotPoint = fReferenceHeightOverBeltRotPoint - (vFirstChangePoint.Y - vPartOfBucketTipInUse.Y);
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;
                    // C# evaluates arguments left to right, so ReturnPath_LevelDigging has already
                    // set bLengthMeasurement through its out parameter when that field is read as
                    // the second argument.
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    // The adjustment factor moves by the same amount in the opposite sign to the
                    // reference height, so in the example above it grows by 0.5.
                    fRefHeightWhenHeightsAdjustmentFactor = fRefHeightWhenHeightsAdjustmentFactor + (vFirstChangePoint.Y - vPartOfBucketTipInUse.Y);
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fRefHeightWhenHeightsAdjustmentFactor.ToString());
                    break;
                // With the plane constant defined as Y − X·fGradeX − Z·fGradeZ, the increment
                // equals the constant of the current point minus that of the first point. The
                // grade plane thus shifts by the offset between the two points measured on the
                // plane. For example, the first point at (0, 2, 0), the current point at (1, 1.5,
                // 0) and fGradeX = 0.1 give −0.1 + 0 − 0.5 = −0.6.
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    fGradeConstantD = fGradeConstantD + (vFirstChangePoint.X - vPartOfBucketTipInUse.X) * fGradeX + (vFirstChangePoint.Z - vPartOfBucketTipInUse.Z) * fGradeZ + (-vFirstChangePoint.Y + vPartOfBucketTipInUse.Y);
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    // The index passed with each value differs by mode: here the plane constant
                    // goes to 9, the reference height to 3 and the depth to 4.
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    // In the grade modes the adjustment factor still uses only the Y difference,
                    // not the full plane offset used for fGradeConstantD.
                    fRefHeightWhenHeightsAdjustmentFactor = fRefHeightWhenHeightsAdjustmentFactor + (vFirstChangePoint.Y - vPartOfBucketTipInUse.Y);
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fRefHeightWhenHeightsAdjustmentFactor.ToString());
                    break;
                // Same plane shift as the single-grade case, written to the bucket-defined
                // settings; the adjustment factor uses index 10 here.
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    fGradeConstantD = fGradeConstantD + (vFirstChangePoint.X - vPartOfBucketTipInUse.X) * fGradeX + (vFirstChangePoint.Z - vPartOfBucketTipInUse.Z) * fGradeZ + (-vFirstChangePoint.Y + vPartOfBucketTipInUse.Y);
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    fRefHeightWhenHeightsAdjustmentFactor = fRefHeightWhenHeightsAdjustmentFactor + (vFirstChangePoint.Y - vPartOfBucketTipInUse.Y);
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fRefHeightWhenHeightsAdjustmentFactor.ToString());
                    break;
                // Same plane shift again for dual grade, with the adjustment factor at index 14.
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    fGradeConstantD = fGradeConstantD + (vFirstChangePoint.X - vPartOfBucketTipInUse.X) * fGradeX + (vFirstChangePoint.Z - vPartOfBucketTipInUse.Z) * fGradeZ + (-vFirstChangePoint.Y + vPartOfBucketTipInUse.Y);
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    fRefHeightWhenHeightsAdjustmentFactor = fRefHeightWhenHeightsAdjustmentFactor + (vFirstChangePoint.Y - vPartOfBucketTipInUse.Y);
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fRefHeightWhenHeightsAdjustmentFactor.ToString());
                    break;
            }
        }

        /// <summary>
        /// Takes the current bucket tip as the new reference point. It stores the tip coordinates
        /// and a set flag, then derives the reference height or start point for the active mode
        /// from scratch.
        /// </summary>
        public void setReferencePointBucket()
        {
            float fDir = 0;
            HeightOfBucket ebSurfBuWindow = HeightOfBucket.OverTarget;

            EquateExcavator(ref fDir, ref ebSurfBuWindow, true);
            
              // Stores the tip's X, Y and Z at shared indices 1, 2 and 3, each set up by the
              // ReturnPath call evaluated before the flag is read.
              mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, vPartOfBucketTipInUse.X.ToString());
              mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, vPartOfBucketTipInUse.Y.ToString());
              mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, vPartOfBucketTipInUse.Z.ToString()); 
              vReferencePoint = vPartOfBucketTipInUse;
              // Index 13 of the shared settings is stored as true every time a reference point is
              // taken.
              mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

              switch (topLevelDigginModeEnum)
              {
                  // For plane digging the reference height is simply the tip's Y, and the depth is
                  // that height minus the fixed depth-to-reference distance.
                  case Possible_Projects_OneDTwoD.PlaneDigging:
                      fReferenceHeightOverBeltRotPoint = vPartOfBucketTipInUse.Y;
                      fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                      // A fresh reference clears any adjustment built up by change points, both in
                      // memory and in storage, as "0".
                      fRefHeightWhenHeightsAdjustmentFactor = 0;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                      break;
                  // The plane constant is chosen so the grade plane passes through the tip. A tip
                  // at (2, 1, 3) with fGradeX = 0.1 and fGradeZ = 0.02 gives 1 − 0.2 − 0.06 =
                  // 0.74, which also becomes the reference height.
                  case Possible_Projects_OneDTwoD.SingleGradeDigging:
                      fGradeConstantD = vPartOfBucketTipInUse.Y - vPartOfBucketTipInUse.X * fGradeX - vPartOfBucketTipInUse.Z * fGradeZ;
                      fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                      fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                      fRefHeightWhenHeightsAdjustmentFactor = 0;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                      break;
                  case Possible_Projects_OneDTwoD.Bucketdefined:
                      fGradeConstantD = vPartOfBucketTipInUse.Y - vPartOfBucketTipInUse.X * fGradeX - vPartOfBucketTipInUse.Z * fGradeZ;
                      fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                      fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                      fRefHeightWhenHeightsAdjustmentFactor = 0;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                      break;
                  case Possible_Projects_OneDTwoD.DualGradeDigging:
                      fGradeConstantD = vPartOfBucketTipInUse.Y - vPartOfBucketTipInUse.X * fGradeX - vPartOfBucketTipInUse.Z * fGradeZ;
                      fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                      fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                      fRefHeightWhenHeightsAdjustmentFactor = 0;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                      break;
                  // Trench digging computes the plane constant the same way but stores it at index
                  // 8 and does not reset the adjustment factor.
                  case Possible_Projects_OneDTwoD.TrenchDigging:
                      fGradeConstantD = vPartOfBucketTipInUse.Y - vPartOfBucketTipInUse.X * fGradeX - vPartOfBucketTipInUse.Z * fGradeZ;
                      fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                      fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                      break;
                  // The profile start point is the tip lowered by the depth-to-reference distance.
                  case Possible_Projects_OneDTwoD.ProfileDigging:
                      vProfileStartDiggingPoint = new Vector3(
                          vPartOfBucketTipInUse.X,
                         vPartOfBucketTipInUse.Y - fDiggingDepthToReferenceHeight,
                        vPartOfBucketTipInUse.Z);

                      // When the reference is taken on the far side, the start point moves back
                      // along Z by the distance to the profile floor.
                      if (!bReferenceOnThisSide)
                      {
                          vProfileStartDiggingPoint.Z = vProfileStartDiggingPoint.Z - (float)fZDistanceToProfileFloorFromProfileStart;
                          // Whether the start is raised or lowered by the floor height follows the
                          // sign of fGradeZ: a negative grade raises it, and zero or positive
                          // lowers it.
                          if (fGradeZ < 0)
                              vProfileStartDiggingPoint.Y = vProfileStartDiggingPoint.Y + fHeightFromProfileStartToProfileFloor;
                          else
                              vProfileStartDiggingPoint.Y = vProfileStartDiggingPoint.Y - fHeightFromProfileStartToProfileFloor;
                      }

                      // Profile, canal, wall and offset-trench branches take the reference height
                      // from the existing fGradeConstantD, which this method does not recompute in
                      // those modes.
                      fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                      fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                      break;
                  // Canal and wall digging share one start point, built from the tip lowered by
                  // the depth-to-reference distance.
                  case Possible_Projects_OneDTwoD.CanalDigging:
                  case Possible_Projects_OneDTwoD.WallDigging:
                      vCanalStartDiggingPoint = new Vector3(
                          vPartOfBucketTipInUse.X ,
                         vPartOfBucketTipInUse.Y - fDiggingDepthToReferenceHeight,
                          vPartOfBucketTipInUse.Z );
                      
                      // From the far side the start moves across two floor-start distances plus
                      // the floor width, e.g. 2 × 1.5 + 2 = 5 units in −Z.
                      if (!bReferenceOnThisSide)
                          vCanalStartDiggingPoint.Z = vCanalStartDiggingPoint.Z - (float) (2 * fZDistanceToCanalFloorFromCanalStart) - fCanalFloorDistance;
                     

                      fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                      fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                      break;
                  // Builds the same start point as the canal case, with a sideways offset added to
                  // Z before the far-side correction.
                  case Possible_Projects_OneDTwoD.TrenchWithOffset:
                      //This case includes trenchOffset and wallElements
                      vCanalStartDiggingPoint = new Vector3(
                           vPartOfBucketTipInUse.X,
                          vPartOfBucketTipInUse.Y - fDiggingDepthToReferenceHeight,
                          vPartOfBucketTipInUse.Z);

                      // The trench sideways offset is added whichever side the reference is on.
                      vCanalStartDiggingPoint.Z = vCanalStartDiggingPoint.Z + fTrenchSidewaysOffset;
                      if (!bReferenceOnThisSide)
                          vCanalStartDiggingPoint.Z = vCanalStartDiggingPoint.Z - (float)(2 * fZDistanceToCanalFloorFromCanalStart) - fCanalFloorDistance;

                      fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                      fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                      mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                      // trenchWithOffsetInfo receives the raw tip position, not the lowered and
                      // shifted start point.
                      trenchWithOffsetInfo.SetValues(vPartOfBucketTipInUse);

                      break;
              }
        }
        #endregion
    }
}
