/*
 * Works out the live bucket geometry and the alarms and indicators built on it.
 * CalculateVectorPositionsForAllParts turns the machine-frame bolt points into the world frame.
 * The EquateFinalBucketCalculations methods then place the bucket tip and its left and right
 * corners, and write AS.fBucketTiltAngleComparedToGround. CheckTiltAngleComparedToSurface picks a
 * reference angle for the current mode and surface, and CheckBucketTiltComparedToAngle sorts that
 * ground tilt against it. CalculateHeightAlarmON tests the resulting Y coordinates against the
 * height limit, so its answer is only as current as the last position update.
 */
using System;
using System.Drawing;
using ZalriVia.Business.Kinematics;
using ZalriVia.Geodesy;
using TorlaLin.Enums;
using Microsoft.DirectX;

namespace ZalriVia.DrawingClasses
{
	public partial class UpdateExcavator
	{
		/// <summary>
		/// Returns true as soon as any checked part, lifted by its clearance and fSafetyMarging,
		/// reaches fHeightHeightAlam. Checks run from the boom bolts outward to the bucket corners,
		/// and the first hit ends the method.
		/// </summary>
		private bool CalculateHeightAlarmON()
		{
			CurrentExcavatorType currentExcavatorTypeEnum = this.currentExcavatorTypeEnum;
			// Only ExcavatorWithArticBoom and NormalExcavator are checked. Any other excavator
			// type skips every test and returns false.
			if (currentExcavatorTypeEnum != CurrentExcavatorType.ExcavatorWithArticBoom)
			{
				if (currentExcavatorTypeEnum == CurrentExcavatorType.NormalExcavator)
				{
					// The arm bolt height gets the GPS offset, the arm clearance and the margin.
					// For example, Y 4.0 + 0.2 + 0.5 + 0.3 = 5.0 triggers the alarm at a limit of
					// 5.0, because the test is >=.
					if (this.vPosArmBolt.Y + this.fToAddWhenGPSHeightAlarm + this.fHeightFromArmHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
					{
						return true;
					}
					// Each bucket point is tested two ways: with the GPS offset plus fLengthCtrl,
					// or with fBucketDistanceFromFrontHeightAlarm alone. Either sum reaching the
					// limit raises the alarm.
					if (this.vPosBucketBolt.Y + this.fToAddWhenGPSHeightAlarm + this.fLengthCtrl + this.fSafetyMarging >= this.fHeightHeightAlam || this.vPosBucketBolt.Y + this.fBucketDistanceFromFrontHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
					{
						return true;
					}
					if (this.vPosBucketTip.Y + this.fToAddWhenGPSHeightAlarm + this.fLengthCtrl + this.fSafetyMarging >= this.fHeightHeightAlam || this.vPosBucketTip.Y + this.fBucketDistanceFromFrontHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
					{
						return true;
					}
					if (this.vPosLeftBucketTip.Y + this.fToAddWhenGPSHeightAlarm + this.fLengthCtrl + this.fSafetyMarging >= this.fHeightHeightAlam || this.vPosLeftBucketTip.Y + this.fBucketDistanceFromFrontHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
					{
						return true;
					}
					if (this.vPosRightBucketTip.Y + this.fToAddWhenGPSHeightAlarm + this.fLengthCtrl + this.fSafetyMarging >= this.fHeightHeightAlam || this.vPosRightBucketTip.Y + this.fBucketDistanceFromFrontHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
					{
						return true;
					}
				}
			}
			else
			{
				// The articulated machine first checks its extra boom bolt with its own clearance.
				// The remaining checks repeat the normal excavator's arm and bucket tests.
				if (this.vPosArticBoomBolt.Y + this.fToAddWhenGPSHeightAlarm + this.fHeightFromArticBoomHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
				{
					return true;
				}
				if (this.vPosArmBolt.Y + this.fToAddWhenGPSHeightAlarm + this.fHeightFromArmHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
				{
					return true;
				}
				if (this.vPosBucketBolt.Y + this.fToAddWhenGPSHeightAlarm + this.fLengthCtrl + this.fSafetyMarging >= this.fHeightHeightAlam || this.vPosBucketBolt.Y + this.fBucketDistanceFromFrontHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
				{
					return true;
				}
				if (this.vPosBucketTip.Y + this.fToAddWhenGPSHeightAlarm + this.fLengthCtrl + this.fSafetyMarging >= this.fHeightHeightAlam || this.vPosBucketTip.Y + this.fBucketDistanceFromFrontHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
				{
					return true;
				}
				if (this.vPosLeftBucketTip.Y + this.fToAddWhenGPSHeightAlarm + this.fLengthCtrl + this.fSafetyMarging >= this.fHeightHeightAlam || this.vPosLeftBucketTip.Y + this.fBucketDistanceFromFrontHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
				{
					return true;
				}
				if (this.vPosRightBucketTip.Y + this.fToAddWhenGPSHeightAlarm + this.fLengthCtrl + this.fSafetyMarging >= this.fHeightHeightAlam || this.vPosRightBucketTip.Y + this.fBucketDistanceFromFrontHeightAlarm + this.fSafetyMarging >= this.fHeightHeightAlam)
				{
					return true;
				}
			}
			// No checked point reached the limit, or the machine type has no checks.
			return false;
		}

		/// <summary>
		/// Sets tiltAngleComparedToSurfaceAngle from the bucket's ground tilt and a reference angle
		/// that depends on the GNSS mode and the surface being dug. Branches with no matching case
		/// return early and leave the previous value in place.
		/// </summary>
		public void CheckTiltAngleComparedToSurface()
		{
			GNSSMode selectedMode = this.mainMenuForm.SelectedMode;
			// Both 2D modes take the reference from the digging-mode switch further down. All
			// other modes are handled inside this block.
			if (selectedMode != GNSSMode.Excavator2D && selectedMode != GNSSMode.BackHoe2D)
			{
				if (selectedMode != GNSSMode.Belrobex)
				{
					switch (selectedMode)
					{
					case GNSSMode.Excavator3D:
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
						// In 3D, wheel loader, doser and dredger modes the reference is the design
						// grade across the bucket. That grade is a rise-over-run slope, turned
						// into radians by Math.Atan.
						this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle((float)Math.Atan((double)this.gpsGetInfo.GradeDirectionLeftToRightBucketTip));
						return;
					// Harvester modes break out without assigning, so the indicator keeps its old
					// value.
					case GNSSMode.Harvester:
						break;
					case GNSSMode.DemoHarvester:
						break;
					default:
						return;
					}
				}
				else
				{
					// For Belrobex, fGradeSideWays is passed on as an angle with no Math.Atan
					// conversion.
					this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle(this.belrobexClass.fGradeSideWays);
				}
				return;
			}
			// In 2D the reference follows the project type. Plane digging compares against level
			// ground, and graded projects compare against the atan of their slope.
			switch (this.topLevelDigginModeEnum)
			{
			case Possible_Projects_OneDTwoD.PlaneDigging:
				this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle(0f);
				return;
			case Possible_Projects_OneDTwoD.SingleGradeDigging:
			case Possible_Projects_OneDTwoD.DualGradeDigging:
			case Possible_Projects_OneDTwoD.Bucketdefined:
				// A slope of 0.1 gives atan(0.1) ≈ 0.0997 rad as the reference.
				this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle((float)Math.Atan(this.fGradeTotalGainBucketView));
				return;
			case Possible_Projects_OneDTwoD.TrenchDigging:
				this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle((float)Math.Atan(this.fGradeTotalGainBucketView));
				return;
			case Possible_Projects_OneDTwoD.ProfileDigging:
				{
					PartOfProfile partOfProfile = this.partOfProfileEnum;
					// On the steep part of a profile the reference is the profile slope. Both flat
					// parts use 0, and any other part returns without assigning.
					if (partOfProfile != PartOfProfile.SteepSurface)
					{
						if (partOfProfile != PartOfProfile.FlatStartSurface)
						{
							if (partOfProfile != PartOfProfile.FlatEndsurface)
							{
								return;
							}
						}
						this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle(0f);
						return;
					}
					this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle((float)Math.Atan(this.fProfileSteepnesBucketView));
					return;
				}
			case Possible_Projects_OneDTwoD.CanalDigging:
			case Possible_Projects_OneDTwoD.WallDigging:
				switch (this.partOfCanalEnum)
				{
				case PartOfCanal.FirstFlatSurface:
				case PartOfCanal.SecondFlatSurface:
				case PartOfCanal.BottomSurface:
					this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle(0f);
					return;
				case PartOfCanal.FirstSteepSurface:
					this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle((float)Math.Atan(this.fCanalSteepnesBucketView));
					return;
				case PartOfCanal.SecondSteepSurface:
					// The second steep canal wall slopes the opposite way, so the slope is negated
					// before atan. For example, a slope of 0.5 gives about −0.4636 rad.
					this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle((float)Math.Atan((double)(-(double)this.fCanalSteepnesBucketView)));
					return;
				default:
					return;
				}
			// Trench with offset keeps its own grade in trenchWithOffsetInfo rather than
			// fGradeTotalGainBucketView.
			case Possible_Projects_OneDTwoD.TrenchWithOffset:
				this.tiltAngleComparedToSurfaceAngle = this.CheckBucketTiltComparedToAngle((float)Math.Atan(this.trenchWithOffsetInfo.fGradeTotalGainBucketView));
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Sorts the bucket's tilt against the reference angle using the tolerance
		/// fConstraintTiltComparedToSurface. It reads AS.fBucketTiltAngleComparedToGround, which
		/// the EquateFinalBucketCalculations methods write.
		/// </summary>
		private UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum CheckBucketTiltComparedToAngle(float fAngleToCheckAgainst)
		{
			// The signed difference is also kept in a field for other readers. For example, a tilt
			// of 0.12 against a reference of 0.0997 gives 0.0203, which is InMiddle for a
			// tolerance of 0.05.
			this.fDifferenceBucketAngleAndTiltAngle = this.AS.fBucketTiltAngleComparedToGround - fAngleToCheckAgainst;
			if (Math.Abs(this.fDifferenceBucketAngleAndTiltAngle) < this.fConstraintTiltComparedToSurface)
			{
				return UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.InMiddle;
			}
			// A difference above +tolerance is Bigger. Everything else outside the band is
			// Smaller, and that includes a difference exactly equal to +tolerance or −tolerance.
			if (this.fConstraintTiltComparedToSurface < this.fDifferenceBucketAngleAndTiltAngle)
			{
				return UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.Bigger;
			}
			return UpdateExcavator.TiltAngleComparedToSurfaceAngleEnum.Smaller;
		}

		/// <summary>
		/// Places the bucket tip and its left and right corners in the world frame. It then derives
		/// the sideways tilt of the bucket edge and the sine and cosine of the edge's direction.
		/// There are three cases: a doser with roof antennas, a machine with an active tilt bucket,
		/// and a plain bucket.
		/// </summary>
		private void EquateFinalBucketCalculations()
		{
			if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.SelectedMode))
			{
				// The roof-antenna doser starts from fixed offsets, rotates them about Z by the
				// sensor tilt and hangs them on the bucket bolt. Because the bolt is added before
				// the compass rotation at the end of this branch, it is rotated along with the
				// tip.
				this.vPosBucketTip = this.vPosBucketTip_ConstantStartPoint;
				this.vPosBucketTip.TransformCoordinate(Matrix.RotationZ(-this.AS.fBucketTiltAngleFromSensor));
				this.vPosBucketTip += this.vPosBucketBolt;
				this.vPosLeftBucketTip = this.vPosLeftBucketTip_ConstantStartPoint;
				this.vPosLeftBucketTip.TransformCoordinate(Matrix.RotationZ(-this.AS.fBucketTiltAngleFromSensor));
				// Each corner offset, once tilted, is placed relative to the tilted tip, not
				// relative to the bolt.
				this.vPosLeftBucketTip = this.vPosBucketTip + this.vPosLeftBucketTip;
				this.vPosRightBucketTip = this.vPosRightBucketTip_ConstantStartPoint;
				this.vPosRightBucketTip.TransformCoordinate(Matrix.RotationZ(-this.AS.fBucketTiltAngleFromSensor));
				this.vPosRightBucketTip = this.vPosBucketTip + this.vPosRightBucketTip;
				// This branch applies only yaw, with no roll term.
				this.vPosBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, 0f));
				this.vPosLeftBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, 0f));
				this.vPosRightBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, 0f));
			}
			else if (this.bTiltActive)
			{
				// The tilt pivot is swung about X by the bucket angle and hung on the bucket bolt.
				// It is then turned by compass yaw and negative roll, the same rotation given to
				// the bolts in CalculateVectorPositionsForAllParts.
				this.vPosTiltRotationPoint = this.vPosTiltRotationPoint_ConstantStartPoint;
				this.vPosTiltRotationPoint.TransformCoordinate(Matrix.RotationX(-this.AS.fBucketAngle));
				this.vPosTiltRotationPoint += this.vPosBucketBolt;
				this.vPosTiltRotationPoint.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, -this.AS.fRollAngle));
				if (this.bCompensateTilt)
				{
					float fBucketTiltAngleFromSensor = this.AS.fBucketTiltAngleFromSensor;
					// This divides by the cosine of the bucket angle less the tilt-axis offset,
					// and writes the result back into the shared AS value. For example, a tilt of
					// 0.2 at an angle difference of 1.0 rad becomes 0.2 / 0.5403 ≈ 0.370.
					this.AS.fBucketTiltAngleFromSensor /= (float)Math.Cos((double)(this.AS.fBucketAngle - this.fOffsetBetweenBucketFrontAndTiltAxis));
					// 1.0471976 is π/3, that is 60°. If the corrected tilt exceeds it, as happens
					// when the cosine nears zero, the raw sensor value is restored.
					if (Math.Abs(this.AS.fBucketTiltAngleFromSensor) > 1.0471976f)
					{
						this.AS.fBucketTiltAngleFromSensor = fBucketTiltAngleFromSensor;
					}
				}
				// The tip offset is rotated in the order tilt (Z), then bucket angle less offset
				// (X), then compass yaw (Y). No roll is applied to these offsets.
				this.vPosBucketTipInTiltCoordinateSystem = this.vPosBucketTipInTiltCoordinateSystem_ConstantStartPoint;
				this.vPosBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationZ(-this.AS.fBucketTiltAngleFromSensor));
				// The corner offsets start from the same fixed corner points used by the other
				// branches.
				this.vPosLeftBucketTipInTiltCoordinateSystem = this.vPosLeftBucketTip_ConstantStartPoint;
				this.vPosLeftBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationZ(-this.AS.fBucketTiltAngleFromSensor));
				this.vPosRightBucketTipInTiltCoordinateSystem = this.vPosRightBucketTip_ConstantStartPoint;
				this.vPosRightBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationZ(-this.AS.fBucketTiltAngleFromSensor));
				this.vPosBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationX(-(this.AS.fBucketAngle - this.fOffsetBetweenBucketFrontAndTiltAxis)));
				this.vPosLeftBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationX(-(this.AS.fBucketAngle - this.fOffsetBetweenBucketFrontAndTiltAxis)));
				this.vPosRightBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationX(-(this.AS.fBucketAngle - this.fOffsetBetweenBucketFrontAndTiltAxis)));
				this.vPosBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationY(this.AS.fCompassAngle));
				this.vPosLeftBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationY(this.AS.fCompassAngle));
				this.vPosRightBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationY(this.AS.fCompassAngle));
				// The tip is the world-space pivot plus the rotated offset, and the corners are
				// the tip plus their own rotated offsets.
				this.vPosBucketTip = this.vPosTiltRotationPoint + this.vPosBucketTipInTiltCoordinateSystem;
				this.vPosLeftBucketTip = this.vPosBucketTip + this.vPosLeftBucketTipInTiltCoordinateSystem;
				this.vPosRightBucketTip = this.vPosBucketTip + this.vPosRightBucketTipInTiltCoordinateSystem;
				// A NaN tip height is recorded as a tilt calculation error, but only while no
				// error is already set. This branch never clears an error that is already set.
				if (this.errorCalculationPosition == ErrorCalculationPositon.None)
				{
					if (float.IsNaN(this.vPosBucketTip.Y))
					{
						this.errorCalculationPosition = ErrorCalculationPositon.TiltCalculation;
					}
					else
					{
						this.errorCalculationPosition = ErrorCalculationPositon.None;
					}
				}
			}
			else
			{
				// Here the current corner vectors are treated as offsets from the tip. Tip and
				// corners are then turned together by compass yaw and negative roll.
				this.vPosLeftBucketTip = this.vPosBucketTip + this.vPosLeftBucketTip;
				this.vPosRightBucketTip = this.vPosBucketTip + this.vPosRightBucketTip;
				this.vPosBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, -this.AS.fRollAngle));
				this.vPosLeftBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, -this.AS.fRollAngle));
				this.vPosRightBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, -this.AS.fRollAngle));
			}
			// This is the sideways tilt of the edge: the height difference over the horizontal
			// distance between the corners. For example, left 0.1 higher over 2.0 horizontal gives
			// atan2(0.1, 2.0) ≈ 0.05 rad.
			this.AS.fBucketTiltAngleComparedToGround = (float)Math.Atan2((double)(this.vPosLeftBucketTip.Y - this.vPosRightBucketTip.Y), (double)dVector3.DistanceFromXZ(this.vPosLeftBucketTip, this.vPosRightBucketTip));
			// This is the horizontal direction of the left-to-right edge plus a quarter turn. For
			// example, dx 0 and dz 2 give atan2(0, 2) = 0, so num = π/2, sine 1 and cosine 0.
			float num = 1.5707964f + (float)Math.Atan2((double)(this.vPosLeftBucketTip.X - this.vPosRightBucketTip.X), (double)(this.vPosLeftBucketTip.Z - this.vPosRightBucketTip.Z));
			this.fSinLeftToRightBucketAngle = (float)Math.Sin((double)num);
			this.fCosLeftToRightBucketAngle = (float)Math.Cos((double)num);
			this.fCosCompassAngle.ToString();
			this.fSinCompassAngle.ToString();
		}

		/// <summary>
		/// This mirrors EquateFinalBucketCalculations for dredger modes. It uses
		/// fBoomDirectionIfRotated in place of the compass angle, and has no roof-antenna branch.
		/// </summary>
		private void EquateFinalBucketCalculationsDredger()
		{
			if (this.bTiltActive)
			{
				this.vPosTiltRotationPoint = this.vPosTiltRotationPoint_ConstantStartPoint;
				this.vPosTiltRotationPoint.TransformCoordinate(Matrix.RotationX(-this.AS.fBucketAngle));
				this.vPosTiltRotationPoint += this.vPosBucketBolt;
				// The pivot uses the machine roll, AS.fRollAngle, as in the excavator version.
				this.vPosTiltRotationPoint.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fBoomDirectionIfRotated, 0f, -this.AS.fRollAngle));
				if (this.bCompensateTilt)
				{
					float fBucketTiltAngleFromSensor = this.AS.fBucketTiltAngleFromSensor;
					this.AS.fBucketTiltAngleFromSensor /= (float)Math.Cos((double)(this.AS.fBucketAngle - this.fOffsetBetweenBucketFrontAndTiltAxis));
					if (Math.Abs(this.AS.fBucketTiltAngleFromSensor) > 1.0471976f)
					{
						this.AS.fBucketTiltAngleFromSensor = fBucketTiltAngleFromSensor;
					}
				}
				this.vPosBucketTipInTiltCoordinateSystem = this.vPosBucketTipInTiltCoordinateSystem_ConstantStartPoint;
				this.vPosBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationZ(-this.AS.fBucketTiltAngleFromSensor));
				this.vPosLeftBucketTipInTiltCoordinateSystem = this.vPosLeftBucketTip_ConstantStartPoint;
				this.vPosLeftBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationZ(-this.AS.fBucketTiltAngleFromSensor));
				this.vPosRightBucketTipInTiltCoordinateSystem = this.vPosRightBucketTip_ConstantStartPoint;
				this.vPosRightBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationZ(-this.AS.fBucketTiltAngleFromSensor));
				this.vPosBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationX(-(this.AS.fBucketAngle - this.fOffsetBetweenBucketFrontAndTiltAxis)));
				this.vPosLeftBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationX(-(this.AS.fBucketAngle - this.fOffsetBetweenBucketFrontAndTiltAxis)));
				this.vPosRightBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationX(-(this.AS.fBucketAngle - this.fOffsetBetweenBucketFrontAndTiltAxis)));
				this.vPosBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationY(this.AS.fBoomDirectionIfRotated));
				this.vPosLeftBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationY(this.AS.fBoomDirectionIfRotated));
				this.vPosRightBucketTipInTiltCoordinateSystem.TransformCoordinate(Matrix.RotationY(this.AS.fBoomDirectionIfRotated));
				this.vPosBucketTip = this.vPosTiltRotationPoint + this.vPosBucketTipInTiltCoordinateSystem;
				this.vPosLeftBucketTip = this.vPosBucketTip + this.vPosLeftBucketTipInTiltCoordinateSystem;
				this.vPosRightBucketTip = this.vPosBucketTip + this.vPosRightBucketTipInTiltCoordinateSystem;
				if (this.errorCalculationPosition == ErrorCalculationPositon.None)
				{
					if (float.IsNaN(this.vPosBucketTip.Y))
					{
						this.errorCalculationPosition = ErrorCalculationPositon.TiltCalculation;
					}
					else
					{
						this.errorCalculationPosition = ErrorCalculationPositon.None;
					}
				}
			}
			else
			{
				// Without tilt, the corners are rebuilt from their fixed offsets and rotated by
				// the boom direction and the boom roll, then added to the tip. The tip itself is
				// not rotated here.
				this.vPosLeftBucketTip = this.vPosLeftBucketTip_ConstantStartPoint;
				this.vPosRightBucketTip = this.vPosRightBucketTip_ConstantStartPoint;
				this.vPosLeftBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fBoomDirectionIfRotated, 0f, -this.AS.RollAngleBoomIfRotated));
				this.vPosRightBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fBoomDirectionIfRotated, 0f, -this.AS.RollAngleBoomIfRotated));
				this.vPosLeftBucketTip = this.vPosBucketTip + this.vPosLeftBucketTip;
				this.vPosRightBucketTip = this.vPosBucketTip + this.vPosRightBucketTip;
			}
			this.AS.fBucketTiltAngleComparedToGround = (float)Math.Atan2((double)(this.vPosLeftBucketTip.Y - this.vPosRightBucketTip.Y), (double)dVector3.DistanceFromXZ(this.vPosLeftBucketTip, this.vPosRightBucketTip));
			float num = 1.5707964f + (float)Math.Atan2((double)(this.vPosLeftBucketTip.X - this.vPosRightBucketTip.X), (double)(this.vPosLeftBucketTip.Z - this.vPosRightBucketTip.Z));
			this.fSinLeftToRightBucketAngle = (float)Math.Sin((double)num);
			this.fCosLeftToRightBucketAngle = (float)Math.Cos((double)num);
			this.fCosCompassAngle.ToString();
			this.fSinCompassAngle.ToString();
		}

		/// <summary>
		/// Turns the boom, arm and bucket bolts, plus the articulated boom bolt when present, by
		/// compass yaw and negative roll. For dredger modes it does nothing.
		/// </summary>
		public void CalculateVectorPositionsForAllParts()
		{
			if (!UsefulBoolMethods.IsDredger(this.mainMenuForm.SelectedMode))
			{
				// Each transform works in place, so the bolt vectors must hold machine-frame
				// values on entry. A second call without resetting them would rotate them again.
				this.vPosBoomBolt.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, -this.AS.fRollAngle));
				if (this.currentExcavatorTypeEnum == CurrentExcavatorType.ExcavatorWithArticBoom)
				{
					this.vPosArticBoomBolt.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, -this.AS.fRollAngle));
				}
				this.vPosArmBolt.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, -this.AS.fRollAngle));
				this.vPosBucketBolt.TransformCoordinate(Matrix.RotationYawPitchRoll(this.AS.fCompassAngle, 0f, -this.AS.fRollAngle));
			}
		}

		/// <summary>
		/// Point is a struct, so FirstPoint is a copy. The caller's argument is unchanged, and only
		/// the returned sum carries the result.
		/// </summary>
		private Point AddPoint(Point FirstPoint, Point SecondPoint)
		{
			FirstPoint.X += SecondPoint.X;
			FirstPoint.Y += SecondPoint.Y;
			return FirstPoint;
		}
	}
}
