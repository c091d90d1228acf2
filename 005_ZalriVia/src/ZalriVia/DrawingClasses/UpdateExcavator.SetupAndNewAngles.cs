/*
 * Loads the machine's geometry, sensor settings and drawing scales once, then turns the latest
 * sensor or GPS readings into the angles held in AS on each call of GetNewAngles.
 * AddControlsAndCreateObjects reads stored settings through mainMenuForm.ex and fills the original
 * angle and length arrays from GetOriginalExcavatorArrays for the current excavator type. It must
 * run before GetNewAngles, because it creates AS, the Belrobex object, the optional rotation
 * sensor and the dredging and doser constants. GetNewAngles fills pitch, roll, heading, boom, arm,
 * bucket and tilt, wraps the heading into one turn, and then applies overrides for dredging,
 * tool-mounted GPS, roof-antenna dozers and a rotating boom.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings;
using TorlaLin.Enums;
using TorlaLin.Forms;

namespace ZalriVia.DrawingClasses
{
  public partial class UpdateExcavator
  {
    private void AddControlsAndCreateObjects()
    {
      try
      {
        // Only dredger modes look for a rotation sensor. When one or more are found, the first one
        // is kept and starts reading, and GetNewAngles later uses it to turn the boom direction.
        // In every other case rotationSensor keeps its earlier value.
        if (UsefulBoolMethods.IsDredger(this.mainMenuForm.SelectedMode))
        {
          TorlaLin.RotationSensorClass[] allRotationSensors = this.mainMenuForm.ex.GetAllRotationSensors(this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName);
          if (allRotationSensors.Length != 0)
          {
            this.rotationSensor = allRotationSensors[0];
            this.rotationSensor.StartReadingAngles();
          }
        }
        // The blade's distance between boom points is read here and used by the roof-antenna dozer
        // boom correction in GetNewAngles.
        this.fLengthBetweenBoomPointsDoser = this.mainMenuForm.ex.ReadBladeDistanceBetweenBooms(this.sCurrentBucket, this.mainMenuForm);
        this.fBucketOffsetDrainPlowBottom = this.mainMenuForm.ex.ReadBucketOffsetDrainPlowBottom(this.sCurrentBucket, this.mainMenuForm);
        this.bCompensateTilt = this.mainMenuForm.ex.ReadTiltCompensation();
        this.AS = new AngleStruct(false);
        this.bDredgeActive = this.mainMenuForm.ex.ReadBoolDredgeActive(this.sCurrentExcavator);
        // This fixed bucket angle replaces the sensor bucket angle in GetNewAngles whenever
        // bDredgeActive is set.
        this.fBucketAngleWhenDredging = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(25, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
        this.partOfBucketTipToUse = this.mainMenuForm.ex.Read_PartOfBucket(this.sCurrentExcavator);
        bool xDefault_BoolAsString = false;
        // The height alarm defaults to off when the shared setting gives no value. Its lengths are
        // read only when it is on.
        this.bHeightAlarmOn = this.mainMenuForm.ex.DigSet_ReturnBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(20, out object obj, out this.mainMenuForm.ex.bLengthMeasurement), xDefault_BoolAsString);
        if (this.bHeightAlarmOn)
        {
          this.SetHeightAlarmSettings();
        }
        this.fDegToRad = UseFul_Constants.fdeg2rad;
        // 90 degrees in radians, about 1.5708.
        this.fNintyDegreesRadians = 90f * this.fDegToRad;
        this.pPosY = new Point(0, -100);
        // The length of (0, -100) is sqrt(0 + 10000) = 100 pixels.
        this.fLengthPosY = (float) Math.Sqrt(this.pPosY.X * this.pPosY.X + this.pPosY.Y * this.pPosY.Y);
        this.InititialiseVectorsAndValues();
        // The stored setting is divided by 100 and turned into an angle with atan. For example, 5
        // gives atan(0.05) ≈ 0.05 rad (about 2.86 degrees).
        this.fConstraintTiltComparedToSurface = (float) Math.Atan((double) (this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) / 100f));
        // Builds the source of all original drawing arrays for the current excavator type. Every
        // Get... call below reads from this one instance.
        GetOriginalExcavatorArrays getExcavatorArrays = new GetOriginalExcavatorArrays(this.currentExcavatorTypeEnum, this.mainMenuForm);
        this.fMeterEqualsPixelsTopView = getExcavatorArrays.MeterEqualsPixelsTopView;
        // Pixels per meter for the side view, taken from a shared integer setting, converted to
        // meters and adjusted to the screen size.
        this.fMeterEqualsPixels = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(this.mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(this.mainMenuForm.ex.DigSet_ReturnIntValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement))), false);
        // Each of these calls fills a pair of arrays for one drawn part: its original angles and
        // the lengths from its points to the part's start point.
        getExcavatorArrays.GetBeltValues(out this.fBeltOriginalAngles, out this.fLengthOriginalBeltPointsToStartPoint);
        getExcavatorArrays.GetMachineGroundValues(out this.fMachineGroundOriginalAngles, out this.fLengthOriginalMachineGroundPointsToStartPoint);
        getExcavatorArrays.GetBodyValues(out this.fBodyOriginalAngles, out this.fLengthOriginalBodyPointsToStartPoint);
        getExcavatorArrays.GetSlewWheelValues(out this.fSlewWheelOriginalAngles, out this.fLengthOriginalSlewWheelPointsToStartPoint);
        getExcavatorArrays.GetFirstTopViewBeltValues(out this.fFirstTopViewBeltOriginalAngles, out this.fLengthOriginalFirstTopViewBeltPointsToStartPoint);
        getExcavatorArrays.GetSecondTopViewBeltValues(out this.fSecondTopViewBeltOriginalAngles, out this.fLengthOriginalSecondTopViewBeltPointsToStartPoint);
        getExcavatorArrays.GetTopViewSlewWheelValues(out this.fTopViewSlewWheelOriginalAngles, out this.fLengthOriginalTopViewSlewWheelPointsToStartPoint);
        getExcavatorArrays.GetTopViewBodyValues(out this.fTopViewBodyOriginalAngles, out this.fLengthOriginalTopViewBodyPointsToStartPoint);
        // The top-view boom plate is loaded only in BackHoe2D mode. In other modes those two
        // arrays are not assigned here.
        if (this.mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
        {
          getExcavatorArrays.GetTopViewBoomPlateValues(out this.fTopViewBoomPlateOriginalAngles, out this.fLengthOriginalTopViewBoomPlatePointsToStartPoint);
        }
        getExcavatorArrays.GetTopViewBoomValues(out this.pTopViewOriginalBoomDrawingPoints, out this.iTopViewBoomSidePixelToAdd, out this.iTopViewBoomLengthPixel);
        getExcavatorArrays.GetTopViewArmValues(out this.pTopViewOriginalArmDrawingPoints, out this.iTopViewArmSidePixelToAdd, out this.iTopViewArmLengthPixel);
        getExcavatorArrays.GetTopViewBucketValues(out this.pTopViewOriginalBucketDrawingPoints, out this.iTopViewBucketSidePixelToAdd, out this.iTopViewBucketLengthPixel);
        // Besides the bucket-view angles and lengths, this call also returns the bucket-view scale
        // and the bucket height in meters that the pixel sizes below are built from.
        getExcavatorArrays.GetBucketViewBucketValues(out this.fBucketViewOriginalAngles, out this.fLengthOriginalBucketViewPointsToRotationPoint, out this.fMeterEqualsPixelsBucketView, out this.fBucketViewHeight);
        // Gets the same length as the original bucket-view angles so each original point has a
        // slot for its current angle.
        this.fBucketViewCurrentAngles = new float[this.fBucketViewOriginalAngles.Length];
        string xDefault_String = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(22, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
        // In split-screen mode the bucket-view rotation point is fixed at (320, 20). Otherwise
        // (100, 20) is scaled to the screen.
        if (xDefault_String == this.mainMenuForm.ex.DiggingSettingsSplitScreen)
        {
          this.pBucketViewBucketRotationPoint = new Point(320, 20);
        }
        else
        {
          this.pBucketViewBucketRotationPoint = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Point(100, 20), true);
        }
        // Keeps the bucket-view scale as first loaded. The public MeterEqualsPixelsBucketView
        // setter changes only fMeterEqualsPixelsBucketView, not this copy.
        this.fOriginalMeterEqualsPixelsBucketView = this.fMeterEqualsPixelsBucketView;
        this.pBucketTipBucketView = new Point();
        this.pLeftOrRightBucketTipBucketView = new Point();
        // Bucket height in pixels, for example 0.5 m × 200 px/m = 100 px.
        this.iBucketViewHeight = (int) Math.Round((double) (this.fBucketViewHeight * this.fMeterEqualsPixelsBucketView), 0);
        // Half the bucket width in pixels, for example 1.2 m × 200 px/m / 2 = 120 px.
        this.iHalfOfBucketViewWidth = (int) Math.Round((double) (this.mainMenuForm.ex.ReadBuWidthLength(this.sCurrentBucket) * this.fMeterEqualsPixelsBucketView / 2f), 0);
        getExcavatorArrays.GetBoomValues(out this.fBoomOriginalAngles, out this.fLengthOriginalBoomPointsToBoomRotationPoint);
        getExcavatorArrays.GetArmValues(out this.fArmOriginalAngles, out this.fLengthOriginalArmPointsToArmRotationPoint);
        // The bucket outline is built with the calibrated offset between the bucket bottom and
        // front for the current bucket.
        getExcavatorArrays.GetBucketValues(out this.fBucketOriginalAngles, out this.fLengthOriginalBucketPointsToBucketRotationPoint, this.mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(this.sCurrentBucket));
        this.iBucketLengthPixel = getExcavatorArrays.GetBucketLengthPixel();
        this.iTrenchWidthPixelsTopSide = getExcavatorArrays.GetTrenchWidthPixelsTopSide();
        // Each type loads its extra articulated parts and the pixel distances between rotation
        // points. The overload chosen sets which length fields are filled; the empty string only
        // selects the articulated-arm overload.
        switch (this.currentExcavatorTypeEnum)
        {
          case CurrentExcavatorType.NormalExcavator:
            getExcavatorArrays.GetRotationPointDistancesInPixels(out this.iBoomLengthPixel, out this.iArmLengthPixel);
            break;
          case CurrentExcavatorType.ExcavatorWithArticBoom:
            getExcavatorArrays.GetTopViewArticBoomValues(out this.pTopViewOriginalArticBoomDrawingPoints, out this.iTopViewArticBoomSidePixelToAdd, out this.iTopViewArticBoomLengthPixel);
            getExcavatorArrays.GetArticBoomValues(out this.fArticBoomOriginalAngles, out this.fLengthOriginalArticBoomPointsToArticBoomRotationPoint);
            getExcavatorArrays.GetRotationPointDistancesInPixels(out this.iBoomLengthPixel, out this.iArmLengthPixel, out this.iArticBoomLengthPixel);
            break;
          case CurrentExcavatorType.ExcavatorWithArticArm:
            getExcavatorArrays.GetArticArmValues(out this.fArticArmOriginalAngles, out this.fLengthOriginalArticArmPointsToArticArmRotationPoint);
            getExcavatorArrays.GetRotationPointDistancesInPixels(out this.iBoomLengthPixel, out this.iArmLengthPixel, out this.iArticArmLengthPixel, "");
            break;
          case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
            getExcavatorArrays.GetArticBoomValues(out this.fArticBoomOriginalAngles, out this.fLengthOriginalArticBoomPointsToArticBoomRotationPoint);
            getExcavatorArrays.GetRotationPointDistancesInPixels(out this.iBoomLengthPixel, out this.iArmLengthPixel, out this.iArticArmLengthPixel, out this.iArticBoomLengthPixel);
            break;
        }
        // These run only after all the original angle, length and pixel values above have been
        // read.
        this.InstanciateRotationPoints();
        this.InstanciateExcavatorArrays();
        this.setReferencePoint_PreviouslyStored(this.vPreviousRefPoint);
        // The arm sensor offset is read under the laser arm sensor name when a laser is included,
        // otherwise under the standard arm sensor name.
        if (this.mainMenuForm.ex.ReadLaserIncluded())
        {
          this.fArmOffset = this.mainMenuForm.ex.ReadStandardAngleSensorOffset(this.sCurrentExcavator, this.mainMenuForm.ex.ArmLaserSensorString);
        }
        else
        {
          this.fArmOffset = this.mainMenuForm.ex.ReadStandardAngleSensorOffset(this.sCurrentExcavator, this.mainMenuForm.ex.ArmSensorString);
        }
        // Created only in Belrobex mode.
        if (this.mainMenuForm.SelectedMode == GNSSMode.Belrobex)
        {
          // The Belrobex heading branch in GetNewAngles reads belrobexClass. It is created only in
          // Belrobex mode.
          this.belrobexClass = new TorlaLin.Belrobex.BelrobexClass(this.mainMenuForm, this.drawImageClass);
        }
        // Wheel radii are rounded to whole pixels, for example 12.5 rounds to 12 with the default
        // banker's rounding of Math.Round.
        this.iRadiusBackHoeWheelsBig = (int) Math.Round(getExcavatorArrays.fRadiusBackHoeWheelsBig, 0);
        this.iRadiusBackHoeWheelsSmall = (int) Math.Round(getExcavatorArrays.fRadiusBackHoeWheelsSmall, 0);
        this.fFontChangeBucketView = getExcavatorArrays.fFontChangeBucketView;
      }
      catch (OutOfMemoryException ex)
      {
        // On running out of memory, two message boxes report the heap size, a full collection and
        // finalizer pass are forced, and the whole setup is run again from its first step.
        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
        GC.Collect();
        GC.WaitForPendingFinalizers();
        ex.ToString();
        this.AddControlsAndCreateObjects();
      }
    }

    /// <summary>
    /// Reads or replaces the current bucket-view meters-to-pixels scale. Setting it leaves
    /// fOriginalMeterEqualsPixelsBucketView as loaded.
    /// </summary>
    public float MeterEqualsPixelsBucketView
    {
      get
      {
        return this.fMeterEqualsPixelsBucketView;
      }
      set
      {
        this.fMeterEqualsPixelsBucketView = value;
      }
    }

    /// <summary>
    /// Reads the height alarm lengths through out parameters: the alarm height and the arm height
    /// for the excavator, and the distance from the front for the current bucket. Only the
    /// articulated-boom type also reads an articulated-boom height. It is called from setup only
    /// while the height alarm is on.
    /// </summary>
    private void SetHeightAlarmSettings()
    {
      this.mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(this.sCurrentExcavator, out this.fHeightHeightAlam);
      this.mainMenuForm.ex.HeightAlarmReadHeightFromArmHeightAlarmLength(this.sCurrentExcavator, out this.fHeightFromArmHeightAlarm);
      this.mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(this.sCurrentBucket, out this.fBucketDistanceFromFrontHeightAlarm);
      switch (this.currentExcavatorTypeEnum)
      {
        case CurrentExcavatorType.ExcavatorWithArticBoom:
          this.mainMenuForm.ex.HeightAlarmReadHeightFromArticBoomHeightAlarmLength(this.sCurrentExcavator, out this.fHeightFromArticBoomHeightAlarm);
          break;
      }
    }

    /// <summary>
    /// Fills AS for one update. Live readings come from the serial supervisor's "_Updated" fields,
    /// while the keyboard debug mode reads the supervisor's plain angle properties instead. Only
    /// the normal and articulated-boom types read sensors here; for other types the sensor fields
    /// of AS keep their previous values before the common overrides at the end.
    /// </summary>
    public void GetNewAngles()
    {
      if (!this.mainMenuForm.bDEBUG_UseKeyBoardForAngles)
      {
        switch (this.currentExcavatorTypeEnum)
        {
          case CurrentExcavatorType.NormalExcavator:
            // With pitch and roll present, measure mode assigns nothing, so the last pitch and
            // roll are kept. Outside measure mode they are zeroed when ignored, or else taken
            // live. Without pitch and roll, both are zero.
            if (this.bPitchRollIncluded)
            {
              if (!this.bMeasureMode)
              {
                if (this.bIgnorePitchAndRoll)
                {
                  this.AS.fPitchAngle = 0.0f;
                  this.AS.fRollAngle = 0.0f;
                }
                else
                {
                  this.AS.fPitchAngle = this.mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                  this.AS.fRollAngle = this.mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
                }
              }
            }
            else
            {
              this.AS.fPitchAngle = 0.0f;
              this.AS.fRollAngle = 0.0f;
            }
            // Heading priority: measure mode gives 0, then Belrobex, then GPS modes by antenna
            // setup, then a compass that is present and not ignored, and otherwise 0.
            if (this.bMeasureMode)
            {
              this.AS.fCompassAngle = 0.0f;
            }
            else if (this.mainMenuForm.SelectedMode == GNSSMode.Belrobex)
            {
              // Vector3 is a value type, so zeroing Y on this copy leaves the constant start point
              // unchanged.
              this.vAntenna1ToSwingCenter_GPS_DirectionCalculation = this.vAnt1SwingCenter_ConstantStartPoint_GPS;
              this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.Y = 0.0f;
              this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.TransformCoordinate(Microsoft.DirectX.Matrix.RotationYawPitchRoll(0.0f, -this.AS.fPitchAngle, -this.AS.fRollAngle));
              // The heading is the Belrobex bearing corrected by the horizontal direction of the
              // antenna-to-swing-centre offset. Y is zeroed first so only the ground-plane part is
              // rotated by the negated pitch and roll.
              this.AS.fCompassAngle = this.belrobexClass.fBelrobexBearing - (float) Math.Atan((double) (this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.X / this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.Z));
            }
            else
            {
              // An antenna setup that is neither single nor double GPS assigns no heading here, so
              // the previous heading is kept.
              if (UsefulBoolMethods.IsGPSMode(this.mainMenuForm.SelectedMode))
              {
                switch (this.mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                  case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                    this.vAntenna1ToSwingCenter_GPS_DirectionCalculation = this.vAnt1SwingCenter_ConstantStartPoint_GPS;
                    this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.Y = 0.0f;
                    this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.TransformCoordinate(Microsoft.DirectX.Matrix.RotationYawPitchRoll(0.0f, -this.AS.fPitchAngle, -this.AS.fRollAngle));
                    // The single-GPS direction is corrected by the swing-centre offset only once
                    // the circle centre is found. For example, X = 1 and Z = 2 subtract atan(0.5)
                    // ≈ 0.464 rad. With Z = 0 and a non-zero X, the float division gives ±Infinity
                    // and atan gives ±π/2.
                    if (this.mainMenuForm.gpsInformation.CircleCentreFound)
                    {
                      this.AS.fCompassAngle = this.mainMenuForm.gpsInformation.Direction - (float) Math.Atan((double) (this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.X / this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.Z));
                      break;
                    }
                    this.AS.fCompassAngle = this.mainMenuForm.gpsInformation.Direction;
                    break;
                  case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                    // Double GPS gives the heading directly, without an offset correction.
                    this.AS.fCompassAngle = this.mainMenuForm.gpsInformation.Direction;
                    break;
                }
              }
              else if (this.bCompassIncluded && !this.bIgnoreCompass)
              {
                // The compass reading is shifted by the stored correction value before wrapping.
                this.AS.fCompassAngle = this.mainMenuForm.serialPortSupervisor.fCompassAngle_UpdatedFromGetCompassAngle - this.fCompassCorrectionValue;
              }
              else
              {
                this.AS.fCompassAngle = 0.0f;
              }
            }
            this.AS.fBoomAngle = this.mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
            this.AS.fArmAngle = this.mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
            // A bucket sensor mounted on the bucket is used as read. Otherwise
            // fCalculateBucketAngle derives the bucket angle from the raw reading together with
            // the arm angle read just above.
            if (this.bBucketSensorDirectlyOnBucket)
            {
              this.AS.fBucketAngle = this.mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle;
            }
            else
            {
              this.AS.fBucketAngle = this.fCalculateBucketAngle(this.mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle, this.AS.fArmAngle);
            }
            // Without tilt or drill, the bucket tilt follows the machine roll.
            if (this.bTiltActive || this.bDrillActive)
            {
              this.AS.fBucketTiltAngleFromSensor = this.mainMenuForm.serialPortSupervisor.fTiltBucketAngle_UpdatedFromGetTiltBucketAngle;
            }
            else
            {
              this.AS.fBucketTiltAngleFromSensor = this.AS.fRollAngle;
            }
            // Wraps the heading into 0 to 2π. For example, 7.0 becomes 0.717 and -1.0 becomes
            // 5.283. A value exactly equal to 2π is kept, because the test is strictly greater.
            while (this.AS.fCompassAngle > 6.2831854820251465)
            {
              this.AS.fCompassAngle -= 6.28318548f;
            }
            while (this.AS.fCompassAngle < 0.0)
            {
              this.AS.fCompassAngle += 6.28318548f;
            }
            // The cosine and sine are stored so they match the wrapped heading of this update.
            this.fCosCompassAngle = (float) Math.Cos(this.AS.fCompassAngle);
            this.fSinCompassAngle = (float) Math.Sin(this.AS.fCompassAngle);
            break;
          // The same steps as the normal excavator, plus the articulated-boom angle read between
          // boom and arm.
          case CurrentExcavatorType.ExcavatorWithArticBoom:
            if (this.bPitchRollIncluded)
            {
              if (!this.bMeasureMode)
              {
                if (this.bIgnorePitchAndRoll)
                {
                  this.AS.fPitchAngle = 0.0f;
                  this.AS.fRollAngle = 0.0f;
                }
                else
                {
                  this.AS.fPitchAngle = this.mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                  this.AS.fRollAngle = this.mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
                }
              }
            }
            else
            {
              this.AS.fPitchAngle = 0.0f;
              this.AS.fRollAngle = 0.0f;
            }
            if (this.bMeasureMode)
            {
              this.AS.fCompassAngle = 0.0f;
            }
            else if (this.mainMenuForm.SelectedMode == GNSSMode.Belrobex)
            {
              this.vAntenna1ToSwingCenter_GPS_DirectionCalculation = this.vAnt1SwingCenter_ConstantStartPoint_GPS;
              this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.Y = 0.0f;
              this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.TransformCoordinate(Microsoft.DirectX.Matrix.RotationYawPitchRoll(0.0f, -this.AS.fPitchAngle, -this.AS.fRollAngle));
              this.AS.fCompassAngle = this.belrobexClass.fBelrobexBearing - (float) Math.Atan((double) (this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.X / this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.Z));
            }
            else
            {
              if (UsefulBoolMethods.IsGPSMode(this.mainMenuForm.SelectedMode))
              {
                switch (this.mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                  case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                    this.vAntenna1ToSwingCenter_GPS_DirectionCalculation = this.vAnt1SwingCenter_ConstantStartPoint_GPS;
                    this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.Y = 0.0f;
                    this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.TransformCoordinate(Microsoft.DirectX.Matrix.RotationYawPitchRoll(0, -this.AS.fPitchAngle, -this.AS.fRollAngle));
                    if (this.mainMenuForm.gpsInformation.CircleCentreFound)
                    {
                      this.AS.fCompassAngle = this.mainMenuForm.gpsInformation.Direction - (float) Math.Atan((double) (this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.X / this.vAntenna1ToSwingCenter_GPS_DirectionCalculation.Z));
                      break;
                    }
                    this.AS.fCompassAngle = this.mainMenuForm.gpsInformation.Direction;
                    break;
                  case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                    this.AS.fCompassAngle = this.mainMenuForm.gpsInformation.Direction;
                    break;
                }
              }
              else if (this.bCompassIncluded && !this.bIgnoreCompass)
              {
                this.AS.fCompassAngle = this.mainMenuForm.serialPortSupervisor.fCompassAngle_UpdatedFromGetCompassAngle - this.fCompassCorrectionValue;
              }
              else
              {
                this.AS.fCompassAngle = 0.0f;
              }
            }
            this.AS.fBoomAngle = this.mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
            this.AS.fArticBoomAngle = this.mainMenuForm.serialPortSupervisor.fArticBoomAngle_UpdatedFromGetArticBoomAngle;
            this.AS.fArmAngle = this.mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
            if (this.bBucketSensorDirectlyOnBucket)
            {
              this.AS.fBucketAngle = this.mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle;
            }
            else
            {
              this.AS.fBucketAngle = this.fCalculateBucketAngle(this.mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle, this.AS.fArmAngle);
            }
            if (this.bTiltActive || this.bDrillActive)
            {
              this.AS.fBucketTiltAngleFromSensor = this.mainMenuForm.serialPortSupervisor.fTiltBucketAngle_UpdatedFromGetTiltBucketAngle;
            }
            else
            {
              this.AS.fBucketTiltAngleFromSensor = this.AS.fRollAngle;
            }
            while (this.AS.fCompassAngle > 6.2831854820251465)
            {
              this.AS.fCompassAngle -= 6.28318548f;
            }
            while (this.AS.fCompassAngle < 0.0)
            {
              this.AS.fCompassAngle += 6.28318548f;
            }
            this.fCosCompassAngle = (float) Math.Cos(this.AS.fCompassAngle);
            this.fSinCompassAngle = (float) Math.Sin(this.AS.fCompassAngle);
            break;
        }
      }
      else
      {
        // In keyboard debug mode the angles come from the supervisor's plain properties. There is
        // no Belrobex or GPS antenna handling here; the final heading comes from the GPS direction
        // in the listed GNSS modes and from the raw compass angle otherwise.
        switch (this.currentExcavatorTypeEnum)
        {
          case CurrentExcavatorType.NormalExcavator:
            if (this.bPitchRollIncluded)
            {
              if (!this.bMeasureMode)
              {
                if (this.bIgnorePitchAndRoll)
                {
                  this.AS.fPitchAngle = 0.0f;
                  this.AS.fRollAngle = 0.0f;
                }
                else
                {
                  this.AS.fPitchAngle = this.mainMenuForm.serialPortSupervisor.PitchAngle;
                  this.AS.fRollAngle = this.mainMenuForm.serialPortSupervisor.RollAngle;
                }
              }
            }
            else
            {
              this.AS.fPitchAngle = 0.0f;
              this.AS.fRollAngle = 0.0f;
            }
            if (this.bCompassIncluded && !this.bIgnoreCompass)
            {
              this.AS.fCompassAngle = this.mainMenuForm.serialPortSupervisor.CompassAngle - this.fCompassCorrectionValue;
            }
            else
            {
              this.AS.fCompassAngle = 0.0f;
            }
            this.AS.fBoomAngle = this.mainMenuForm.serialPortSupervisor.BoomAngle;
            this.AS.fArmAngle = this.mainMenuForm.serialPortSupervisor.ArmAngle;
            if (this.bBucketSensorDirectlyOnBucket)
            {
              this.AS.fBucketAngle = this.mainMenuForm.serialPortSupervisor.BucketAngle;
            }
            else
            {
              this.AS.fBucketAngle = this.fCalculateBucketAngle(this.mainMenuForm.serialPortSupervisor.BucketAngle, this.AS.fArmAngle);
            }
            if (this.bTiltActive || this.bDrillActive)
            {
              this.AS.fBucketTiltAngleFromSensor = this.mainMenuForm.serialPortSupervisor.TiltAngle;
            }
            else
            {
              this.AS.fBucketTiltAngleFromSensor = this.AS.fRollAngle;
            }
            // In these modes the heading is the GPS direction. In all others it is the raw compass
            // angle, with no correction value.
            if (this.mainMenuForm.SelectedMode == GNSSMode.Excavator3D || this.mainMenuForm.SelectedMode == GNSSMode.WheelLoader || this.mainMenuForm.SelectedMode == GNSSMode.Dredger || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoof || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackTool)
            {
              this.AS.fCompassAngle = this.mainMenuForm.gpsInformation.Direction;
            }
            else
            {
              this.AS.fCompassAngle = this.mainMenuForm.serialPortSupervisor.CompassAngle;
            }
            while (this.AS.fCompassAngle > 6.2831854820251465)
            {
              this.AS.fCompassAngle -= 6.28318548f;
            }
            while (this.AS.fCompassAngle < 0.0)
            {
              this.AS.fCompassAngle += 6.28318548f;
            }
            this.fCosCompassAngle = (float) Math.Cos(this.AS.fCompassAngle);
            this.fSinCompassAngle = (float) Math.Sin(this.AS.fCompassAngle);
            break;
          case CurrentExcavatorType.ExcavatorWithArticBoom:
            if (this.bPitchRollIncluded)
            {
              if (!this.bMeasureMode)
              {
                if (this.bIgnorePitchAndRoll)
                {
                  this.AS.fPitchAngle = 0.0f;
                  this.AS.fRollAngle = 0.0f;
                }
                else
                {
                  this.AS.fPitchAngle = this.mainMenuForm.serialPortSupervisor.PitchAngle;
                  this.AS.fRollAngle = this.mainMenuForm.serialPortSupervisor.RollAngle;
                }
              }
            }
            else
            {
              this.AS.fPitchAngle = 0.0f;
              this.AS.fRollAngle = 0.0f;
            }
            if (this.bCompassIncluded && !this.bIgnoreCompass)
            {
              this.AS.fCompassAngle = this.mainMenuForm.serialPortSupervisor.CompassAngle - this.fCompassCorrectionValue;
            }
            else
            {
              this.AS.fCompassAngle = 0.0f;
            }
            this.AS.fBoomAngle = this.mainMenuForm.serialPortSupervisor.BoomAngle;
            this.AS.fArticBoomAngle = this.mainMenuForm.serialPortSupervisor.ArticBoomAngle;
            this.AS.fArmAngle = this.mainMenuForm.serialPortSupervisor.ArmAngle;
            if (this.bBucketSensorDirectlyOnBucket)
            {
              this.AS.fBucketAngle = this.mainMenuForm.serialPortSupervisor.BucketAngle;
            }
            else
            {
              this.AS.fBucketAngle = this.fCalculateBucketAngle(this.mainMenuForm.serialPortSupervisor.BucketAngle, this.AS.fArmAngle);
            }
            if (this.bTiltActive || this.bDrillActive)
            {
              this.AS.fBucketTiltAngleFromSensor = this.mainMenuForm.serialPortSupervisor.TiltAngle;
            }
            else
            {
              this.AS.fBucketTiltAngleFromSensor = this.AS.fRollAngle;
            }
            if (this.mainMenuForm.SelectedMode == GNSSMode.Excavator3D || this.mainMenuForm.SelectedMode == GNSSMode.WheelLoader || this.mainMenuForm.SelectedMode == GNSSMode.Dredger || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoof || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackTool)
            {
              this.AS.fCompassAngle = this.mainMenuForm.gpsInformation.Direction;
            }
            else
            {
              this.AS.fCompassAngle = this.mainMenuForm.serialPortSupervisor.CompassAngle;
            }
            while (this.AS.fCompassAngle > 6.2831854820251465)
            {
              this.AS.fCompassAngle -= 6.28318548f;
            }
            while (this.AS.fCompassAngle < 0.0)
            {
              this.AS.fCompassAngle += 6.28318548f;
            }
            this.fCosCompassAngle = (float) Math.Cos(this.AS.fCompassAngle);
            this.fSinCompassAngle = (float) Math.Sin(this.AS.fCompassAngle);
            break;
        }
      }
      // Dredging replaces the bucket tilt with the roll and the bucket angle with the fixed angle
      // loaded at setup, whatever the sensors gave.
      if (this.bDredgeActive)
      {
        this.AS.fBucketTiltAngleFromSensor = this.AS.fRollAngle;
        this.AS.fBucketAngle = this.fBucketAngleWhenDredging;
      }
      // The drawing copies are taken here, before the tool-mounted step replaces pitch and roll,
      // so the drawing keeps the machine's own pitch, roll and heading.
      this.AS.fPitchToDrawWith = this.AS.fPitchAngle;
      this.AS.fRollToDrawWith = this.AS.fRollAngle;
      this.AS.fCompassAngleToDrawWith = this.AS.fCompassAngle;
      // On GPS tool-mounted machines, pitch is taken from the bucket angle and roll from the boom
      // angle, and the tilt then follows that new roll. Only Doser mode draws with the driving
      // direction instead of the heading.
      if (UsefulBoolMethods.IsGPSToolMountedMachine(this.mainMenuForm.SelectedMode))
      {
        this.AS.fPitchAngle = this.AS.fBucketAngle;
        this.AS.fRollAngle = this.AS.fBoomAngle;
        if (this.mainMenuForm.SelectedMode == GNSSMode.Doser)
        {
          this.AS.fCompassAngleToDrawWith = (float) this.mainMenuForm.gpsInformation.DirectionDrivingDoser;
        }
        this.AS.fBucketTiltAngleFromSensor = this.AS.fRollAngle;
      }
      // For roof-antenna dozers the tilt comes from the articulated-boom angle. The boom angle
      // becomes asin((L·sin(boom) + D·sin(artic)/2) / L). For example, L = 2, boom = 0.1, D = 1
      // and artic = 0.2 give (0.1997 + 0.0993) / 2 = 0.1495, so the new boom angle is about 0.150
      // rad.
      if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.SelectedMode))
      {
        this.AS.fBucketTiltAngleFromSensor = this.AS.fArticBoomAngle;
        float num1 = this.fBoomLength * (float) Math.Sin(this.AS.fBoomAngle);
        float num2 = this.fLengthBetweenBoomPointsDoser * (float) Math.Sin(this.AS.fArticBoomAngle) / 2f;
        this.AS.fBoomAngle = (float) Math.Asin((double) ((num1 + num2) / this.fBoomLength));
      }
      // The rotation sensor exists only when dredger setup found one. Its angle in degrees is
      // converted to radians and added to the heading. The boom roll mixes roll and pitch by the
      // rotation: at 0 degrees it equals the roll, and at 90 degrees it equals the pitch.
      if (this.rotationSensor != null)
      {
        this.AS.fBoomDirectionIfRotated = this.AS.fCompassAngle + Convert.ToSingle(this.rotationSensor.AngleScaledCorrectly) * UseFul_Constants.fdeg2rad;
        this.AS.RollAngleBoomIfRotated = (float) Math.Cos((double) (Convert.ToSingle(this.rotationSensor.AngleScaledCorrectly) * UseFul_Constants.fdeg2rad)) * this.AS.fRollAngle + this.AS.fPitchAngle * (float) Math.Sin((double) (Convert.ToSingle(this.rotationSensor.AngleScaledCorrectly) * UseFul_Constants.fdeg2rad));
      }
      else
      {
        // Without a rotation sensor the boom points along the heading, and RollAngleBoomIfRotated
        // is not assigned here.
        this.AS.fBoomDirectionIfRotated = this.AS.fCompassAngle;
      }
    }
  }
}
