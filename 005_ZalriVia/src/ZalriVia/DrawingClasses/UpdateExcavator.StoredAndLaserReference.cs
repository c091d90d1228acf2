/*
 * Sets the excavator's digging reference point, either from a vector supplied by the caller
 * together with values read back from the digging settings, or from a laser hit whose compensated
 * position is written into those settings. Both paths switch on topLevelDigginModeEnum, and each
 * mode uses its own ReturnPath_* family with numeric indices, so a read index in the stored path
 * matches a write index in the laser path (for example 3 for reference height and 4 for digging
 * depth). They share the fields vReferencePoint, fGradeConstantD,
 * fReferenceHeightOverBeltRotPoint, fDiggingDepth and the profile and canal start points. The
 * laser path first calls EquateExcavator, then shifts vPosLaser with AdjustLaserPos, and only then
 * stores and uses that position.
 */
using System.Windows.Forms;

using Microsoft.DirectX.Direct3D;

using ZalriVia;
using TorlaLin.Enums;

namespace ZalriVia.DrawingClasses
{
    public partial class UpdateExcavator
    {
        #region Reference point

        #region setReferencePoint_PreviouslyStored
        /// <summary>
        /// Takes a reference point that was stored earlier and restores the mode-dependent heights
        /// from settings instead of computing them. For profile, canal, wall and offset-trench
        /// modes it also rebuilds the start digging point from the new reference point, using
        /// geometry fields that must already hold their current values.
        /// </summary>
        public void setReferencePoint_PreviouslyStored(Microsoft.DirectX.Vector3 vReferencePointIncoming)
        {
            // Assigned before the switch because the profile, canal, wall and offset-trench cases
            // build their start points from vReferencePoint. A mode with no matching case changes
            // only this field.
            vReferencePoint = vReferencePointIncoming;
            switch (topLevelDigginModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    {
                        // Each read works in two steps: ReturnPath_LevelDigging fills the out
                        // fields sStringThatHasNoUse and bLengthMeasurement, and
                        // DigSet_ReturnFloatValue then receives that same bLengthMeasurement. C#
                        // evaluates arguments left to right, so the second argument always sees
                        // the flag just written by the path call for this index.
                        fReferenceHeightOverBeltRotPoint = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        // Index 11 is the level-digging slot that setReferencePointLaser resets to
                        // "0". Reading it here restores whatever value was stored there last.
                        fRefHeightWhenHeightsAdjustmentFactor = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                    }
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    {
                        // In the grade-based modes the reference height is the grade constant
                        // itself, so the two fields hold the same number once the case ends.
                        fGradeConstantD = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;

                        fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        // Index 13 is the single-grade slot that the laser path resets to "0". The
                        // matching slots are 10 for bucket-defined and 14 for dual grade.
                        fRefHeightWhenHeightsAdjustmentFactor = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                    }
                    break;
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    {
                        fGradeConstantD = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;

                        fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fRefHeightWhenHeightsAdjustmentFactor = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                    }
                    break;
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    {
                        fGradeConstantD = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;

                        fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fRefHeightWhenHeightsAdjustmentFactor = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    {
                        // Trench digging keeps its grade constant at index 8 rather than 9. It
                        // reads no adjustment factor, so fRefHeightWhenHeightsAdjustmentFactor
                        // keeps its previous value in this mode.
                        fGradeConstantD = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;

                        fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                    }
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    {
                        // The start point is the reference point lowered by
                        // fDiggingDepthToReferenceHeight, a field this method does not set.
                        // Example: reference (10, 5, 3) with a depth-to-reference of 2 gives (10,
                        // 3, 3).
                        vProfileStartDiggingPoint = new Microsoft.DirectX.Vector3(vReferencePoint.X, vReferencePoint.Y - fDiggingDepthToReferenceHeight, vReferencePoint.Z);
                        // When the reference is on the far side, the start point moves back in Z
                        // by the profile's horizontal run. Its height then moves by the profile's
                        // rise, upward when fGradeZ is negative and downward otherwise. Example: Z
                        // 3 and a distance of 1.5 give Z 1.5; with fGradeZ -0.02 and a rise of
                        // 0.4, Y goes from 3 to 3.4.
                        if (bReferenceOnThisSide == false)
                        {
                            vProfileStartDiggingPoint.Z -= fZDistanceToProfileFloorFromProfileStart;

                            if (fGradeZ < 0) vProfileStartDiggingPoint.Y += fHeightFromProfileStartToProfileFloor;
                            else vProfileStartDiggingPoint.Y -= fHeightFromProfileStartToProfileFloor;
                        }

                        // These reads come after the start point is built, but the start point
                        // does not use the values read here. Reordering the two steps would not
                        // change it.
                        fGradeConstantD = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                        fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                    }
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                    {
                        // Canal and wall digging share this geometry and both read from the canal
                        // settings paths below.
                        vCanalStartDiggingPoint = new Microsoft.DirectX.Vector3(vReferencePoint.X, vReferencePoint.Y - fDiggingDepthToReferenceHeight, vReferencePoint.Z);
                        
                        if (bReferenceOnThisSide == false)
                        {
                            // The far-side shift crosses both sloped sides plus the floor.
                            // Example: 1 from start to floor and a floor width of 3 move Z by 2 *
                            // 1 + 3 = 5.
                            vCanalStartDiggingPoint.Z -= (2 * fZDistanceToCanalFloorFromCanalStart) + fCanalFloorDistance;
                        }

                        fGradeConstantD = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                        fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    {
                        // Offset trenches are shifted sideways by fTrenchSidewaysOffset. The
                        // far-side shift is then added on top of it, as in the laser path.
                        vCanalStartDiggingPoint = new Microsoft.DirectX.Vector3(vReferencePoint.X, vReferencePoint.Y - fDiggingDepthToReferenceHeight, vReferencePoint.Z);
                        vCanalStartDiggingPoint.Z += fTrenchSidewaysOffset;
                        if (bReferenceOnThisSide == false)
                        {
                            vCanalStartDiggingPoint.Z -= (2 * fZDistanceToCanalFloorFromCanalStart) + fCanalFloorDistance;
                        }

                        // The offset trench uses its own settings path with the same indices, 9
                        // and 4, as the canal path.
                        fGradeConstantD = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                        fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        // SetValues receives the unshifted reference point, not the offset start
                        // point computed above.
                        trenchWithOffsetInfo.SetValues(vReferencePoint);
                    }
                    break;
            }
        }
        #endregion

        #region setReferencePointLaser
        /// <summary>
        /// Takes the reference point from the current laser position. It derives the reference
        /// height and digging depth for the active mode from that position and persists them, along
        /// with the laser coordinates, in the digging settings.
        /// </summary>
        public void setReferencePointLaser(LastLaserHit lastLaserHitIncoming)
        {
            // These locals only serve as ref arguments for EquateExcavator. The final argument
            // true is passed as given.
            float fTrueSlope = 0;
            HeightOfBucket hE = HeightOfBucket.OverTarget;
            EquateExcavator(ref fTrueSlope, ref hE, true);

            // Must run before the stores below, because AdjustLaserPos changes vPosLaser in place.
            // The saved coordinates and every derived height then include the compensation.
            AdjustLaserPos(lastLaserHitIncoming);

            // The X, Y and Z coordinates go to shared slots 1, 2 and 3 as text from
            // float.ToString, which formats with the current culture.
            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, vPosLaser.X.ToString());
            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, vPosLaser.Y.ToString());
            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, vPosLaser.Z.ToString());

            // Shared boolean slot 13 is set to true each time a laser reference is taken.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

            // Set only after compensation, so vReferencePoint and vPosLaser hold the same value
            // for the rest of this method.
            vReferencePoint = vPosLaser;

            switch (topLevelDigginModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    // Level digging uses the laser height directly as the reference. Example: Y
                    // 4.2 and a depth-to-reference of 1.5 store a depth of 2.7. Slot 11 is reset
                    // to "0".
                    fReferenceHeightOverBeltRotPoint = vPosLaser.Y;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    // Solves the plane y = D + fGradeX*x + fGradeZ*z for D at the laser position.
                    // Example: laser (10, 5, 2), fGradeX 0.02, fGradeZ -0.01 gives D = 5 - 0.2 +
                    // 0.02 = 4.82.
                    fGradeConstantD = vPosLaser.Y - vPosLaser.X * fGradeX - vPosLaser.Z * fGradeZ;
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    // The grade constant is written to slot 9, which
                    // setReferencePoint_PreviouslyStored reads back for this mode. The reference
                    // height goes to slot 3.
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    // The adjustment-factor slot is cleared to "0", so a later stored-point
                    // restore for this mode reads 0.
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                    break;
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    // Same plane solve as single grade, but written under the bucket-defined
                    // paths. The reset slot here is 10.
                    fGradeConstantD = vPosLaser.Y - vPosLaser.X * fGradeX - vPosLaser.Z * fGradeZ;
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                    break;
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    // Same plane solve, written under the dual-grade paths. The reset slot here is
                    // 14.
                    fGradeConstantD = vPosLaser.Y - vPosLaser.X * fGradeX - vPosLaser.Z * fGradeZ;
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    // Same plane solve, but the trench grade constant goes to slot 8 and no
                    // adjustment slot is reset.
                    fGradeConstantD = vPosLaser.Y - vPosLaser.X * fGradeX - vPosLaser.Z * fGradeZ;
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    {
                        // Profile start point built from the compensated laser position, with the
                        // same far-side shifts as the stored path.
                        vProfileStartDiggingPoint = new Microsoft.DirectX.Vector3(vPosLaser.X, vPosLaser.Y - fDiggingDepthToReferenceHeight, vPosLaser.Z);
                        if (bReferenceOnThisSide == false)
                        {
                            vProfileStartDiggingPoint.Z -= fZDistanceToProfileFloorFromProfileStart;

                            if (fGradeZ < 0) vProfileStartDiggingPoint.Y += fHeightFromProfileStartToProfileFloor;
                            else vProfileStartDiggingPoint.Y -= fHeightFromProfileStartToProfileFloor;
                        }

                        // fGradeConstantD is not recomputed from the laser in this case. The
                        // reference height therefore takes whatever value the field already holds,
                        // and the depth follows from it.
                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                        fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                        // Only slots 3 and 4 are written for profile digging. Slot 9, which the
                        // stored path reads as the grade constant, is left as it was.
                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    }
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                    {
                        // Same canal and wall start-point geometry as the stored path, based on
                        // vPosLaser.
                        vCanalStartDiggingPoint = new Microsoft.DirectX.Vector3(vPosLaser.X, vPosLaser.Y - fDiggingDepthToReferenceHeight, vPosLaser.Z);
                        if (bReferenceOnThisSide == false)
                        {
                            vCanalStartDiggingPoint.Z -= (2 * fZDistanceToCanalFloorFromCanalStart) + fCanalFloorDistance;
                        }

                        // As in the profile case, the existing fGradeConstantD becomes the
                        // reference height, and only slots 3 and 4 are stored.
                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                        fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    {
                        // The start point is offset sideways by fTrenchSidewaysOffset before any
                        // far-side shift, matching the stored path.
                        vCanalStartDiggingPoint = new Microsoft.DirectX.Vector3(vPosLaser.X, vPosLaser.Y - fDiggingDepthToReferenceHeight, vPosLaser.Z);
                        vCanalStartDiggingPoint.Z += fTrenchSidewaysOffset;
                        if (bReferenceOnThisSide == false)
                        {
                            vCanalStartDiggingPoint.Z -= (2 * fZDistanceToCanalFloorFromCanalStart) + fCanalFloorDistance;
                        }

                        fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                        fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                        // SetValues receives the compensated laser position without the sideways
                        // or far-side shifts.
                        trenchWithOffsetInfo.SetValues(new Microsoft.DirectX.Vector3(vPosLaser.X, vPosLaser.Y, vPosLaser.Z));
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies the laser compensation to the height of vPosLaser: OverTarget raises Y by
        /// fLaserCompensationValue and BelowTarget lowers it. Any other value leaves the position
        /// unchanged, since the switch has no default. Example: Y 5.00 with compensation 0.05
        /// becomes 5.05 for OverTarget or 4.95 for BelowTarget.
        /// </summary>
        private void AdjustLaserPos(LastLaserHit lastLaserHitIncoming)
        {
            switch (lastLaserHitIncoming)
            {
                case LastLaserHit.OverTarget:
                    vPosLaser.Y += fLaserCompensationValue;
                    break;
                case LastLaserHit.BelowTarget:
                    vPosLaser.Y -= fLaserCompensationValue;
                    break;
            }
        }
        #endregion
        #endregion
    }
}
