/*
 * Turns joint angles into an excavator pose. Each link's constant offset is copied, rotated about
 * X by its own angle, and chained into absolute positions. Those positions are also projected to
 * bitmap pixel points, anchored either at the original belt rotation point or at a fixed bucket
 * tip pixel. In the GNSS modes the boom bolt starts from the antenna swing-center offset, and a
 * pixel correction moves the drawing so it stays anchored to the constant boom bolt. After the
 * pose is built, the code picks the bucket tip vector in use, rotates the laser, and then runs the
 * surface check, height alarm, horizontal distance and dredger steps that read those fields.
 */
using ZalriVia.GnssPositioning;
using ZalriVia.MachineSensors;
using TorlaLin;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;
using System;
using System.Drawing.Imaging;

namespace ZalriVia.DrawingClasses {
  public partial class UpdateExcavator {

    /// <summary>
    /// Rebuilds every posed vector and pixel point for the current excavator type, focus setting
    /// and mode, then hands the two ref values to the surface check and dredger code for updating.
    /// Because Vector3 is a struct, each link vector is first assigned a copy of its
    /// _ConstantStartPoint and then transformed in place, so the constants stay untouched and
    /// repeated calls do not compound rotations.
    /// </summary>
    public void EquateExcavator(ref float fBucketHeightComparedToDiggingDepthOutGoing, ref HeightOfBucket heightOfBucketEnum, bool bGetNewAngles) {

      // When bGetNewAngles is false, the pose is rebuilt from the angle fields already read
      // through AS, so a redraw can happen without fetching new angles.
      if(bGetNewAngles) {
        GetNewAngles();
      }

      // ExcavatorWithArticBoomAndArm and unknown types skip pose building, but the height alarm,
      // SetLength and dredger steps below still run on the vectors left from earlier calls.
      switch(currentExcavatorTypeEnum) {
        case CurrentExcavatorType.NormalExcavator:
          switch(mainMenuForm.SelectedMode) {
            case GNSSMode.Excavator2D:
            case GNSSMode.BackHoe2D:
              // In the 2D modes the boom bolt is the plain constant offset, and
              // vPosBoomBolt_ToDrawFrom is not set here because only the GNSS branches below read
              // it.
              vPosBoomBolt = vPosBoomBolt_ConstantStartPoint;
              break;
            case GNSSMode.Excavator3D:
            case GNSSMode.Belrobex:
            case GNSSMode.DemoExcavator3D:
            case GNSSMode.WheelLoader:
            case GNSSMode.DemoWheelLoader:
            case GNSSMode.DemoDoser:
            case GNSSMode.Doser:
            case GNSSMode.Dredger:
            case GNSSMode.DemoDredger:
            case GNSSMode.DoserWithAntennasOnBackTool:
            case GNSSMode.DoserWithAntennasOnBackToolDemo:
            case GNSSMode.DoserWithAntennasOnRoof:
            case GNSSMode.DoserWithAntennasOnRoofDemo:
            case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
            case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
              // Takes Y (and any remaining components) from the antenna swing-center offset and
              // adds the X and Z of the constant boom bolt. For example, an antenna offset of
              // (0.1, 2.0, -0.5) and a bolt offset of (0.3, 1.2, 0.8) give (0.4, 2.0, 0.3) before
              // pitch is applied.
              vPosBoomBolt = vAnt1SwingCenter_ConstantStartPoint_GPS;
              vPosBoomBolt_ToDrawFrom = vPosBoomBolt_ConstantStartPoint;
              // Keeps the pitch-rotated constant boom bolt so the pixel code can measure how far
              // the antenna-based bolt lies from it.
              vPosBoomBolt_ToDrawFrom.TransformCoordinate(Matrix.RotationX(-AS.fPitchAngle));
              vPosBoomBolt.X += vPosBoomBolt_ConstantStartPoint.X;
              vPosBoomBolt.Z += vPosBoomBolt_ConstantStartPoint.Z;
              break;
          }

          // Pitch is applied to the boom bolt only. Every other link is rotated by its own joint
          // angle alone, never by the sum of the parent angles, so chaining below just adds the
          // vectors.
          vPosBoomBolt.TransformCoordinate(Matrix.RotationX(-AS.fPitchAngle));

          // Each offset is relative to the previous joint. The arm bolt turns with the boom angle,
          // while the bucket bolt and laser both turn with the arm angle.
          vPosArmBolt = vPosArmBolt_ConstantStartPoint;
          vPosArmBolt.TransformCoordinate(Matrix.RotationX(-AS.fBoomAngle));
          vPosBucketBolt = vPosBucketBolt_ConstantStartPoint;
          vPosBucketBolt.TransformCoordinate(Matrix.RotationX(-AS.fArmAngle));
          vPosLaser = vPosLaser_ConstantStartPoint;
          vPosLaser.TransformCoordinate(Matrix.RotationX(-AS.fArmAngle));

          // One matrix serves the middle, right and left tip offsets, so all three tips swing
          // together about the bucket bolt.
          BucketRotationMatrix = Matrix.RotationX(-AS.fBucketAngle);
          vPosBucketTip = vPosBucketTip_ConstantStartPoint;
          vPosBucketTip.TransformCoordinate(BucketRotationMatrix);
          vPosRightBucketTip = vPosRightBucketTip_ConstantStartPoint;
          vPosRightBucketTip.TransformCoordinate(BucketRotationMatrix);
          vPosLeftBucketTip = vPosLeftBucketTip_ConstantStartPoint;
          vPosLeftBucketTip.TransformCoordinate(BucketRotationMatrix);

          // The two focus modes differ in order. FocusExcavatorRotationPoint chains the vectors to
          // absolute positions first and then projects them. FocusBucketTip projects from the
          // still-relative offsets and chains afterwards.
          switch(focusSettingEnum) {
            case FocusSetting.FocusExcavatorRotationPoint:
              // Order matters. vPosArmBolt must be absolute before the laser and bucket bolt add
              // it, and vPosBucketBolt must be absolute before the tip adds it.
              vPosArmBolt = vPosBoomBolt + vPosArmBolt;
              vPosLaser = vPosLaser + vPosArmBolt;
              vPosBucketBolt = vPosBucketBolt + vPosArmBolt;
              vPosBucketTip = vPosBucketTip + vPosBucketBolt;

              // Projection maps Z to bitmap X and Y to bitmap Y, both negated and offset from
              // pOriginalBeltRotationPoint. For example, Z = 2.0 m at 50 px per meter and an
              // origin X of 400 gives X = 300. Math.Round with 0 digits rounds halves to even, so
              // 2.5 becomes 2.
              pBoomRotationPoint.X = -(int)Math.Round(vPosBoomBolt.Z * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.X;
              pBoomRotationPoint.Y = -(int)Math.Round(vPosBoomBolt.Y * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.Y; // Pixelkoordinater i BITMAPEN
              pArmRotationPoint.X = -(int)Math.Round(vPosArmBolt.Z * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.X; // Pixelkoordinater i BITMAPEN
              pArmRotationPoint.Y = -(int)Math.Round(vPosArmBolt.Y * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.Y; // Pixelkoordinater i BITMAPEN
              pBucketRotationPoint.X = -(int)Math.Round(vPosBucketBolt.Z * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.X; // Pixelkoordinater i BITMAPEN
              pBucketRotationPoint.Y = -(int)Math.Round(vPosBucketBolt.Y * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.Y; // Pixelkoordinater i BITMAPEN
              pBucketTipPoint.X = -(int)Math.Round(vPosBucketTip.Z * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.X; // Pixelkoordinater i BITMAPEN
              pBucketTipPoint.Y = -(int)Math.Round(vPosBucketTip.Y * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.Y; // Pixelkoordinater i BITMAPEN

              switch(mainMenuForm.SelectedMode) {
                case GNSSMode.Excavator3D:
                case GNSSMode.Belrobex:
                case GNSSMode.DemoExcavator3D:
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                  // The difference between the antenna-based bolt and the constant bolt, in
                  // meters, after both were rotated by the same pitch.
                  vDiffBetweenGpSAndREgBoomBolts = vPosBoomBolt - vPosBoomBolt_ToDrawFrom;
                  // This offset is not negated while the points above were. Summed into each
                  // point, the antenna part cancels, and the boom pivot lands near where the
                  // constant bolt projects, give or take one pixel of rounding.
                  pDiffenecePoint.X = (int)Math.Round(vDiffBetweenGpSAndREgBoomBolts.Z * fMeterEqualsPixels);
                  pDiffenecePoint.Y = (int)Math.Round(vDiffBetweenGpSAndREgBoomBolts.Y * fMeterEqualsPixels);
                  pBoomRotationPoint = AddPoint(pBoomRotationPoint, pDiffenecePoint);
                  pArmRotationPoint = AddPoint(pArmRotationPoint, pDiffenecePoint);
                  pBucketRotationPoint = AddPoint(pBucketRotationPoint, pDiffenecePoint);
                  pBucketTipPoint = AddPoint(pBucketTipPoint, pDiffenecePoint);

                  break;
              }
              break;
            // The bucket tip keeps a fixed pixel and the rest of the machine is laid out backwards
            // from it, so the vectors here are still relative offsets.
            case FocusSetting.FocusBucketTip:
              pBucketTipPoint = pBucketTipPointWhenFocusBucket;
              // Going from the tip back toward the base subtracts offsets in the world frame.
              // Under the negated projection that becomes addition, so each joint is the tip pixel
              // plus the summed offsets between them, rounded once per sum.
              pBucketRotationPoint.X = (int)Math.Round(vPosBucketTip.Z * fMeterEqualsPixels, 0) + pBucketTipPoint.X; // Pixelkoordinater i BITMAPEN
              pBucketRotationPoint.Y = (int)Math.Round(vPosBucketTip.Y * fMeterEqualsPixels, 0) + pBucketTipPoint.Y; // Pixelkoordinater i BITMAPEN
              pArmRotationPoint.X = (int)Math.Round((vPosBucketBolt.Z + vPosBucketTip.Z) * fMeterEqualsPixels, 0) + pBucketTipPoint.X; // Pixelkoordinater i BITMAPEN
              pArmRotationPoint.Y = (int)Math.Round((vPosBucketBolt.Y + vPosBucketTip.Y) * fMeterEqualsPixels, 0) + pBucketTipPoint.Y; // Pixelkoordinater i BITMAPEN
              // The boom rotation point sits at the arm bolt's base, so it adds the arm offset to
              // the bucket and tip offsets.
              pBoomRotationPoint.X = (int)Math.Round((vPosArmBolt.Z + vPosBucketBolt.Z + vPosBucketTip.Z) * fMeterEqualsPixels, 0) + pBucketTipPoint.X; // Pixelkoordinater i BITMAPEN
              pBoomRotationPoint.Y = (int)Math.Round((vPosArmBolt.Y + vPosBucketBolt.Y + vPosBucketTip.Y) * fMeterEqualsPixels, 0) + pBucketTipPoint.Y; // Pixelkoordinater i BITMAPEN
              // The belt point is the only one whose sum includes vPosBoomBolt, which in the GNSS
              // modes carries the antenna offset.
              pBeltRotationPoint.X = (int)Math.Round((vPosBoomBolt.Z + vPosArmBolt.Z + vPosBucketBolt.Z + vPosBucketTip.Z) * fMeterEqualsPixels, 0) + pBucketTipPoint.X; // Pixelkoordinater i BITMAPEN
              pBeltRotationPoint.Y = (int)Math.Round((vPosBoomBolt.Y + vPosArmBolt.Y + vPosBucketBolt.Y + vPosBucketTip.Y) * fMeterEqualsPixels, 0) + pBucketTipPoint.Y; // Pixelkoordinater i BITMAPEN

              switch(mainMenuForm.SelectedMode) {
                case GNSSMode.Excavator3D:
                case GNSSMode.Belrobex:
                case GNSSMode.DemoExcavator3D:
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                  vDiffBetweenGpSAndREgBoomBolts = vPosBoomBolt - vPosBoomBolt_ToDrawFrom;
                  // Negated here because the belt sum was added with a positive sign. Only the
                  // belt point is corrected, since no other point in this branch includes
                  // vPosBoomBolt.
                  pDiffenecePoint.X = -(int)Math.Round(vDiffBetweenGpSAndREgBoomBolts.Z * fMeterEqualsPixels);
                  pDiffenecePoint.Y = -(int)Math.Round(vDiffBetweenGpSAndREgBoomBolts.Y * fMeterEqualsPixels);
                  pBeltRotationPoint = AddPoint(pBeltRotationPoint, pDiffenecePoint);
                  break;
              }
              // Chaining happens only after projection, because the pixel formulas above need the
              // relative offsets.
              vPosArmBolt = vPosBoomBolt + vPosArmBolt;
              vPosLaser = vPosLaser + vPosArmBolt;
              vPosBucketBolt = vPosBucketBolt + vPosArmBolt;
              vPosBucketTip = vPosBucketTip + vPosBucketBolt;
              break;
          }

          // Runs after the vectors are absolute. The following selection copies the tip vectors in
          // whatever state this call leaves them.
          EquateFinalBucketCalculations();
          SetVectorForThePartOfBucketTipInUse();
          // Yaw comes from the compass and roll is negated. Pitch is passed as 0 because the
          // X-axis rotations were already applied link by link. Only the laser vector is rotated
          // here.
          vPosLaser.TransformCoordinate(Matrix.RotationYawPitchRoll(AS.fCompassAngle, 0, -AS.fRollAngle));

          // Belrobex never runs the surface check, and neither does any run with bSkipSurfaceCheck
          // set.
          if(mainMenuForm.SelectedMode != GNSSMode.Belrobex && !bSkipSurfaceCheck) {
            CheckBucketComparedToSurface(ref fBucketHeightComparedToDiggingDepthOutGoing, ref heightOfBucketEnum);
          }
          break;
        // Same steps as the normal excavator, with one extra link between the boom and the arm.
        case CurrentExcavatorType.ExcavatorWithArticBoom:
          switch(mainMenuForm.SelectedMode) {
            case GNSSMode.Excavator2D:
            case GNSSMode.BackHoe2D:
              vPosBoomBolt = vPosBoomBolt_ConstantStartPoint;
              break;
            case GNSSMode.Excavator3D:
            case GNSSMode.Belrobex:
            case GNSSMode.DemoExcavator3D:
            case GNSSMode.WheelLoader:
            case GNSSMode.DemoWheelLoader:
            case GNSSMode.DemoDoser:
            case GNSSMode.Doser:
            case GNSSMode.Dredger:
            case GNSSMode.DemoDredger:
            case GNSSMode.DoserWithAntennasOnBackTool:
            case GNSSMode.DoserWithAntennasOnBackToolDemo:
            case GNSSMode.DoserWithAntennasOnRoof:
            case GNSSMode.DoserWithAntennasOnRoofDemo:
            case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
            case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
              vPosBoomBolt = vAnt1SwingCenter_ConstantStartPoint_GPS;
              vPosBoomBolt_ToDrawFrom = vPosBoomBolt_ConstantStartPoint;
              vPosBoomBolt_ToDrawFrom.TransformCoordinate(Matrix.RotationX(-AS.fPitchAngle));
              vPosBoomBolt.X += vPosBoomBolt_ConstantStartPoint.X;
              vPosBoomBolt.Z += vPosBoomBolt_ConstantStartPoint.Z;
              break;
          }

          vPosBoomBolt.TransformCoordinate(Matrix.RotationX(-AS.fPitchAngle));

          // The articulated boom bolt turns with the boom angle, and the arm bolt now turns with
          // the articulated boom angle instead of the boom angle.
          vPosArticBoomBolt = vPosArticBoomBolt_ConstantStartPoint;
          vPosArticBoomBolt.TransformCoordinate(Matrix.RotationX(-AS.fBoomAngle));
          vPosArmBolt = vPosArmBolt_ConstantStartPoint;
          vPosArmBolt.TransformCoordinate(Matrix.RotationX(-AS.fArticBoomAngle));
          vPosLaser = vPosLaser_ConstantStartPoint;
          vPosLaser.TransformCoordinate(Matrix.RotationX(-AS.fArmAngle));
          vPosBucketBolt = vPosBucketBolt_ConstantStartPoint;
          vPosBucketBolt.TransformCoordinate(Matrix.RotationX(-AS.fArmAngle));

          BucketRotationMatrix = Matrix.RotationX(-AS.fBucketAngle);
          vPosBucketTip = vPosBucketTip_ConstantStartPoint;
          vPosBucketTip.TransformCoordinate(BucketRotationMatrix);
          vPosRightBucketTip = vPosRightBucketTip_ConstantStartPoint;
          vPosRightBucketTip.TransformCoordinate(BucketRotationMatrix);
          vPosLeftBucketTip = vPosLeftBucketTip_ConstantStartPoint;
          vPosLeftBucketTip.TransformCoordinate(BucketRotationMatrix);

          switch(focusSettingEnum) {
            case FocusSetting.FocusExcavatorRotationPoint:
              // Each link adds the now-absolute link before it: boom, articulated boom, arm, then
              // bucket and tip. Reordering these lines would mix relative and absolute offsets.
              vPosArticBoomBolt = vPosBoomBolt + vPosArticBoomBolt;
              vPosArmBolt = vPosArticBoomBolt + vPosArmBolt;
              vPosLaser = vPosLaser + vPosArmBolt;
              vPosBucketBolt = vPosBucketBolt + vPosArmBolt;
              vPosBucketTip = vPosBucketTip + vPosBucketBolt;

              pBoomRotationPoint.X = -(int)Math.Round(vPosBoomBolt.Z * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.X;
              pBoomRotationPoint.Y = -(int)Math.Round(vPosBoomBolt.Y * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.Y; // Pixelkoordinater i BITMAPEN
              // Projected the same way as the other points, with negated Z and Y around the
              // original belt rotation point.
              pArticBoomRotationPoint.X = -(int)Math.Round(vPosArticBoomBolt.Z * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.X; // Pixelkoordinater i BITMAPEN 
              pArticBoomRotationPoint.Y = -(int)Math.Round(vPosArticBoomBolt.Y * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.Y; // Pixelkoordinater i BITMAPEN 
              pArmRotationPoint.X = -(int)Math.Round(vPosArmBolt.Z * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.X; // Pixelkoordinater i BITMAPEN
              pArmRotationPoint.Y = -(int)Math.Round(vPosArmBolt.Y * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.Y; // Pixelkoordinater i BITMAPEN
              pBucketRotationPoint.X = -(int)Math.Round(vPosBucketBolt.Z * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.X; // Pixelkoordinater i BITMAPEN
              pBucketRotationPoint.Y = -(int)Math.Round(vPosBucketBolt.Y * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.Y; // Pixelkoordinater i BITMAPEN
              pBucketTipPoint.X = -(int)Math.Round(vPosBucketTip.Z * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.X; // Pixelkoordinater i BITMAPEN
              pBucketTipPoint.Y = -(int)Math.Round(vPosBucketTip.Y * fMeterEqualsPixels, 0) + pOriginalBeltRotationPoint.Y; // Pixelkoordinater i BITMAPEN

              switch(mainMenuForm.SelectedMode) {
                case GNSSMode.Excavator3D:
                case GNSSMode.Belrobex:
                case GNSSMode.DemoExcavator3D:
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                  vDiffBetweenGpSAndREgBoomBolts = vPosBoomBolt - vPosBoomBolt_ToDrawFrom;
                  pDiffenecePoint.X = (int)Math.Round(vDiffBetweenGpSAndREgBoomBolts.Z * fMeterEqualsPixels);
                  pDiffenecePoint.Y = (int)Math.Round(vDiffBetweenGpSAndREgBoomBolts.Y * fMeterEqualsPixels);
                  pBoomRotationPoint = AddPoint(pBoomRotationPoint, pDiffenecePoint);
                  // The articulated boom point gets the same correction as the others, so the
                  // whole chain shifts together.
                  pArticBoomRotationPoint = AddPoint(pArticBoomRotationPoint, pDiffenecePoint);
                  pArmRotationPoint = AddPoint(pArmRotationPoint, pDiffenecePoint);
                  pBucketRotationPoint = AddPoint(pBucketRotationPoint, pDiffenecePoint);
                  pBucketTipPoint = AddPoint(pBucketTipPoint, pDiffenecePoint);

                  break;
              }
              break;
            case FocusSetting.FocusBucketTip:
              pBucketTipPoint = pBucketTipPointWhenFocusBucket;
              pBucketRotationPoint.X = (int)Math.Round(vPosBucketTip.Z * fMeterEqualsPixels, 0) + pBucketTipPoint.X; // Pixelkoordinater i BITMAPEN
              pBucketRotationPoint.Y = (int)Math.Round(vPosBucketTip.Y * fMeterEqualsPixels, 0) + pBucketTipPoint.Y; // Pixelkoordinater i BITMAPEN
              pArmRotationPoint.X = (int)Math.Round((vPosBucketBolt.Z + vPosBucketTip.Z) * fMeterEqualsPixels, 0) + pBucketTipPoint.X; // Pixelkoordinater i BITMAPEN
              pArmRotationPoint.Y = (int)Math.Round((vPosBucketBolt.Y + vPosBucketTip.Y) * fMeterEqualsPixels, 0) + pBucketTipPoint.Y; // Pixelkoordinater i BITMAPEN
              // The articulated boom point sits at the arm bolt's base, so it adds the arm offset
              // to the bucket and tip offsets.
              pArticBoomRotationPoint.X = (int)Math.Round((vPosArmBolt.Z + vPosBucketBolt.Z + vPosBucketTip.Z) * fMeterEqualsPixels, 0) + pBucketTipPoint.X; // Pixelkoordinater i BITMAPEN
              pArticBoomRotationPoint.Y = (int)Math.Round((vPosArmBolt.Y + vPosBucketBolt.Y + vPosBucketTip.Y) * fMeterEqualsPixels, 0) + pBucketTipPoint.Y; // Pixelkoordinater i BITMAPEN 
              // The boom point then adds the articulated boom offset as well.
              pBoomRotationPoint.X = (int)Math.Round((vPosArmBolt.Z + vPosBucketBolt.Z + vPosBucketTip.Z + vPosArticBoomBolt.Z) * fMeterEqualsPixels, 0) + pBucketTipPoint.X; // Pixelkoordinater i BITMAPEN
              pBoomRotationPoint.Y = (int)Math.Round((vPosArmBolt.Y + vPosBucketBolt.Y + vPosBucketTip.Y + vPosArticBoomBolt.Y) * fMeterEqualsPixels, 0) + pBucketTipPoint.Y; // Pixelkoordinater i BITMAPEN 
              // Again, only the belt sum includes vPosBoomBolt, so only the belt point gets the
              // correction below.
              pBeltRotationPoint.X = (int)Math.Round((vPosBoomBolt.Z + vPosArmBolt.Z + vPosBucketBolt.Z + vPosBucketTip.Z + vPosArticBoomBolt.Z) * fMeterEqualsPixels, 0) + pBucketTipPoint.X; // Pixelkoordinater i BITMAPEN
              pBeltRotationPoint.Y = (int)Math.Round((vPosBoomBolt.Y + vPosArmBolt.Y + vPosBucketBolt.Y + vPosBucketTip.Y + vPosArticBoomBolt.Y) * fMeterEqualsPixels, 0) + pBucketTipPoint.Y; // Pixelkoordinater i BITMAPEN

              switch(mainMenuForm.SelectedMode) {
                case GNSSMode.Excavator3D:
                case GNSSMode.Belrobex:
                case GNSSMode.DemoExcavator3D:
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                  vDiffBetweenGpSAndREgBoomBolts = vPosBoomBolt - vPosBoomBolt_ToDrawFrom;
                  pDiffenecePoint.X = -(int)Math.Round(vDiffBetweenGpSAndREgBoomBolts.Z * fMeterEqualsPixels);
                  pDiffenecePoint.Y = -(int)Math.Round(vDiffBetweenGpSAndREgBoomBolts.Y * fMeterEqualsPixels);
                  pBeltRotationPoint = AddPoint(pBeltRotationPoint, pDiffenecePoint);
                  break;
              }
              // Chaining again waits until after the relative offsets were used for projection.
              vPosArticBoomBolt = vPosBoomBolt + vPosArticBoomBolt;
              vPosArmBolt = vPosArticBoomBolt + vPosArmBolt;
              vPosLaser = vPosLaser + vPosArmBolt;
              vPosBucketBolt = vPosBucketBolt + vPosArmBolt;
              vPosBucketTip = vPosBucketTip + vPosBucketBolt;
              break;
          }

          EquateFinalBucketCalculations();
          SetVectorForThePartOfBucketTipInUse();
          vPosLaser.TransformCoordinate(Matrix.RotationYawPitchRoll(AS.fCompassAngle, 0, -AS.fRollAngle));

          // Same gate as in the normal excavator branch.
          if(mainMenuForm.SelectedMode != GNSSMode.Belrobex && !bSkipSurfaceCheck) {
            CheckBucketComparedToSurface(ref fBucketHeightComparedToDiggingDepthOutGoing, ref heightOfBucketEnum);
          }
          break;
        // No pose is computed for this type. The posed fields keep their previous values.
        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
          break;
        default:
          break;
      }

      // When the alarm is off, bSoundHeightAlarm is not assigned here and keeps its last value.
      if(bHeightAlarmOn) {
        bSoundHeightAlarm = CalculateHeightAlarmON();
      }

      // Runs after the switch so it reads the vPartOfBucketTipInUse chosen above.
      SetLength();

      // The dredger step runs last, so it sees the finished pose and any values the surface check
      // already wrote to the two ref arguments.
      if(UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode)) {
        DredgerCalculations(ref fBucketHeightComparedToDiggingDepthOutGoing, ref heightOfBucketEnum, bGetNewAngles);
      }
    }

    /// <summary>
    /// Stores the difference between two horizontal radii from the coordinate origin: the radius of
    /// the tip in use and the radius of the length reference point.
    /// </summary>
    void SetLength() {
      if(vLengthReferencePoint.X == float.NaN) {
        fHorisontalDistanceRefPoint = float.NaN;
      }
      else {
        // Only X and Z count, so height is ignored. For example, a tip at (3, y, 4) gives 5, a
        // reference at (0, y, 2) gives 2, and the result is 3. A NaN reference coordinate makes
        // the arithmetic itself yield NaN.
        fHorisontalDistanceRefPoint = (float)Math.Sqrt((vPartOfBucketTipInUse.X * vPartOfBucketTipInUse.X) + (vPartOfBucketTipInUse.Z * vPartOfBucketTipInUse.Z)) - (float)Math.Sqrt(vLengthReferencePoint.X * vLengthReferencePoint.X + vLengthReferencePoint.Z * vLengthReferencePoint.Z);
      }
    }

    /// <summary>
    /// Chooses which bucket tip vector the distance, alarm and later steps use.
    /// </summary>
    void SetVectorForThePartOfBucketTipInUse() {
      switch(partOfBucketTipToUse) {
        // An unmatched setting leaves vPartOfBucketTipInUse as it was from the last call.
        default:
          break;
        case PartOfBucketTipToUse.Middle:
          vPartOfBucketTipInUse = vPosBucketTip;
          break;
        case PartOfBucketTipToUse.Left:
          vPartOfBucketTipInUse = vPosLeftBucketTip;
          break;
        case PartOfBucketTipToUse.Right:
          vPartOfBucketTipInUse = vPosRightBucketTip;
          break;
        // In LeftAndRight mode the left tip serves as the main vector and the right tip is kept
        // separately in vRightBucketWhenBoth.
        case PartOfBucketTipToUse.LeftAndRight:
          vPartOfBucketTipInUse = vPosLeftBucketTip;
          vRightBucketWhenBoth = vPosRightBucketTip;
          break;
      }
    }
  }
}
