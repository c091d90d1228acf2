/*
 * Reads and writes single excavator and digging-screen settings through the ReadSingleSetting and
 * StoreSingleSetting helpers. It also maps numeric indices to relative settings paths together
 * with the value to store the first time. Global settings use fixed keys in the
 * ZalriVia_Settings.dat container, while the dredge flag goes to a per-excavator folder found
 * through GetExcavatorFileNameAndIDnumber. Every helper call reports through the static
 * bOperationSuccessful flag, and each later call overwrites it, so the flag only describes the
 * most recent operation; most reads check it right after their call. The ReturnPath_ methods are
 * per-mode tables: each index gives a path, a first-time default and whether that value is a
 * length measurement, and an index outside the table returns the sentinel NoPathToReturnItsOver.
 */
using TorlaLin;
using TorlaLin.Enums;
using TorlaLin.ReadWriteClasses;
using System;

namespace ZalriVia.ReadWriteClasses
{
  public partial class ExcavatorSettingsIO
  {
    /// <summary>
    /// Returns the stored name of the last current excavator, or the text ErrorEventTriggered when
    /// the read reports failure or throws, so callers must compare against that sentinel rather
    /// than test for null.
    /// </summary>
    public string ReadLastExcavatorCurrent()
    {
      // The placeholder only gives the ref argument a value; the read result comes back through
      // this variable.
      object RefValueFromFile = new object();
      try
      {
        // The unqualified bOperationSuccessful here is the same static flag the other methods
        // reach through the class name.
        ReadSingleSetting("sLastExcavatorCurrentFileName", "ZalriVia_Settings.dat", ref RefValueFromFile, ref bOperationSuccessful);
        // A stored object of another non-null type makes the string cast throw, which lands in the
        // catch and yields the same sentinel.
        return !bOperationSuccessful ? "ErrorEventTriggered" : (string) RefValueFromFile;
      }
      catch (Exception ex)
      {
        ex.ToString();
        return "ErrorEventTriggered";
      }
    }

    /// <summary>
    /// Stores the dredge flag in the named excavator's own folder and returns the helper's success
    /// flag; when the name lookup fails it returns false without writing anything.
    /// </summary>
    public bool WriteBoolDredgeActive(string sExcavatorNameIncoming, bool bBoolDredgeActiveIncoming)
    {
      string FolderName = "";
      // The lookup fills FolderName and, as a side effect, the instance field iExcavatorIDnumber,
      // so each call for a different excavator changes that field.
      ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref FolderName, ref this.iExcavatorIDnumber);
      if (!ExcavatorSettingsIO.bOperationSuccessful)
        return false;
      // The folder found above is passed where the global methods pass ZalriVia_Settings.dat, so
      // this value is kept per excavator.
      StoreSingleSetting("BoolDredgeActive.txt", bBoolDredgeActiveIncoming, FolderName, ref ExcavatorSettingsIO.bOperationSuccessful);
      return ExcavatorSettingsIO.bOperationSuccessful;
    }

    /// <summary>
    /// Returns false both for a stored false and for any failure (unknown name, failed read,
    /// conversion exception), so callers cannot tell a missing value from a stored false.
    /// </summary>
    public bool ReadBoolDredgeActive(string sExcavatorNameIncoming)
    {
      object RefValueFromFile = new object();
      string FolderName = "";
      ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref FolderName, ref this.iExcavatorIDnumber);
      if (ExcavatorSettingsIO.bOperationSuccessful)
      {
        // Reads from the same per-excavator folder that WriteBoolDredgeActive writes to; both
        // calls must use the same key text.
        ReadSingleSetting("BoolDredgeActive.txt", FolderName, ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        if (ExcavatorSettingsIO.bOperationSuccessful)
        {
          try
          {
            // A stored "True" gives true, while text such as "1" or "yes" gives false, because
            // GetBooleanFromObject only accepts boolean text.
            return GetBooleanFromObject(RefValueFromFile);
          }
          catch (Exception ex)
          {
            ex.ToString();
            // The exception text reaches the console only when the debugging toggle is on;
            // otherwise it is swallowed and false is returned.
            if (DebuggingToggler.bDEBUG_ExOnly)
            {
              Console.WriteLine("\nExcavatorSettingsIO: Exception.");
              Console.WriteLine(ex.ToString());
            }
            return false;
          }
        }
      }
      // Reached when either the name lookup or the read failed, with no distinction between the
      // two.
      return false;
    }

    /// <summary>
    /// Stores the enum value in ZalriVia_Settings.dat and then updates the cached MeasuringUnit
    /// property.
    /// </summary>
    public void StoreMeasuringUnit(MeasuringUnit MeasuringUnitIncoming)
    {
      StoreSingleSetting("DiggingMeasuringUnit.txt", MeasuringUnitIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
      // The property is set whether or not the store succeeded, so after a failed write the
      // in-memory unit can differ from what is on disk.
      this.MeasuringUnit = MeasuringUnitIncoming;
    }

    /// <summary>
    /// Returns Decimalfeet both when the read fails and when the stored object cannot be unboxed as
    /// a MeasuringUnit, for example when it is a string.
    /// </summary>
    private MeasuringUnit ReadMeasuringUnit()
    {
      object RefValueFromFile = new object();
      ReadSingleSetting("DiggingMeasuringUnit.txt", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
      if (ExcavatorSettingsIO.bOperationSuccessful)
      {
        try
        {
          // This is an unboxing cast, not a parse, so the object must already hold the enum type
          // or its underlying value.
          return (MeasuringUnit) RefValueFromFile;
        }
        catch (Exception ex)
        {
          ex.ToString();
          if (DebuggingToggler.bDEBUG_ExOnly)
          {
            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
            Console.WriteLine(ex.ToString());
          }
          return MeasuringUnit.Decimalfeet;
        }
      }
      else
        return MeasuringUnit.Decimalfeet;
    }

    /// <summary>
    /// Tilt compensation is one global flag in ZalriVia_Settings.dat, not a per-excavator value;
    /// the outcome is left in bOperationSuccessful for the caller.
    /// </summary>
    public void StoreTiltCompensation(bool TiltCompensationIncoming) => StoreSingleSetting("sKEY_DPS_DiggingTiltCompensationFileName", TiltCompensationIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);

    /// <summary>
    /// Same pattern as ReadBoolDredgeActive but reads the global container, so false again means
    /// either a stored false or any failure.
    /// </summary>
    public bool ReadTiltCompensation()
    {
      object RefValueFromFile = new object();
      ReadSingleSetting("sKEY_DPS_DiggingTiltCompensationFileName", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
      if (ExcavatorSettingsIO.bOperationSuccessful)
      {
        try
        {
          return GetBooleanFromObject(RefValueFromFile);
        }
        catch (Exception ex)
        {
          ex.ToString();
          if (DebuggingToggler.bDEBUG_ExOnly)
          {
            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
            Console.WriteLine(ex.ToString());
          }
          return false;
        }
      }
      else
        return false;
    }

    /// <summary>
    /// Maps a troubleshooting step index to the relative path of its done or failed marker file.
    /// Every entry defaults to the text False and none is a length measurement.
    /// </summary>
    public string ReturnPath_Verification_And_TroubleShoot(
      int iNumberInComing,
      out object sRefValueToStoreFirstTime,
      out bool bLengthMeasurementIncoming)
    {
      // Assigned once before the switch because every branch leaves it false, which satisfies the
      // out requirement for all cases.
      bLengthMeasurementIncoming = false;
      switch (iNumberInComing)
      {
        // Indices 0 to 2 are done markers shared by all buckets; the first-time value is the text
        // False.
        case 0:
          sRefValueToStoreFirstTime = false.ToString();
          return "SharedDiggingSettings\\FirstTroubleShootTestDone.txt";
        case 1:
          sRefValueToStoreFirstTime = false.ToString();
          return "SharedDiggingSettings\\SensorDirectionTestDone.txt";
        case 2:
          sRefValueToStoreFirstTime = false.ToString();
          return "SharedDiggingSettings\\SecondTroubleShootTestDone.txt";
        case 3:
          sRefValueToStoreFirstTime = false.ToString();
          // Bucket-specific steps (3 to 6 and 9 to 11) return null when the current bucket is not
          // known, so callers must handle null as well as the end sentinel. The bucket name is
          // joined directly before the file name: bucket B1 gives
          // Buckets\B1ExcavatorAndBucketVerified.txt. ReadCurrentBucket is called once for the
          // check and again to build the path.
          return DoesBucketAlreadyExist(ReadCurrentBucket()) ? "Buckets\\" + ReadCurrentBucket() + "ExcavatorAndBucketVerified.txt" : null;
        case 4:
          sRefValueToStoreFirstTime = false.ToString();
          return DoesBucketAlreadyExist(ReadCurrentBucket()) ? "Buckets\\" + ReadCurrentBucket() + "ThirdTroubleShootTestDone.txt" : null;
        case 5:
          sRefValueToStoreFirstTime = false.ToString();
          return DoesBucketAlreadyExist(ReadCurrentBucket()) ? "Buckets\\" + ReadCurrentBucket() + "FourthTroubleShootTestDone.txt" : null;
        case 6:
          sRefValueToStoreFirstTime = false.ToString();
          return DoesBucketAlreadyExist(ReadCurrentBucket()) ? "Buckets\\" + ReadCurrentBucket() + "FifthTroubleShootTestDone.txt" : null;
        case 7:
          sRefValueToStoreFirstTime = false.ToString();
          // Indices 7 to 11 are the failed counterparts of the first, second, third, fourth and
          // fifth done markers, with 9 to 11 again tied to the current bucket.
          return "SharedDiggingSettings\\FirstTroubleShootTestFailed.txt";
        case 8:
          sRefValueToStoreFirstTime = false.ToString();
          return "SharedDiggingSettings\\SecondTroubleShootTestFailed.txt";
        case 9:
          sRefValueToStoreFirstTime = false.ToString();
          return DoesBucketAlreadyExist(ReadCurrentBucket()) ? "Buckets\\" + ReadCurrentBucket() + "ThirdTroubleShootTestFailed.txt" : null;
        case 10:
          sRefValueToStoreFirstTime = false.ToString();
          return DoesBucketAlreadyExist(ReadCurrentBucket()) ? "Buckets\\" + ReadCurrentBucket() + "FourthTroubleShootTestFailed.txt" : null;
        case 11:
          sRefValueToStoreFirstTime = false.ToString();
          return DoesBucketAlreadyExist(ReadCurrentBucket()) ? "Buckets\\" + ReadCurrentBucket() + "FifthTroubleShootTestFailed.txt" : null;
        // Any index below 0 or above 11 returns the end sentinel with a False default.
        default:
          sRefValueToStoreFirstTime = false.ToString();
          return "NoPathToReturnItsOver";
      }
    }

    /// <summary>
    /// Table of settings shared by every digging mode. Index 6 returns an empty path and an empty
    /// default rather than the sentinel, so the range stays contiguous up to 29.
    /// </summary>
    public string ReturnPath_SharedDiggingSettings(
      int iNumberInComing,
      out object sRefValueToStoreFirstTime,
      out bool bLengthMeasurementIncoming)
    {
      switch (iNumberInComing)
      {
        case 0:
          // Some defaults are not text, such as this mode value or SoundSetting.NoSound at index
          // 19; the object-typed out parameter carries them as they are.
          sRefValueToStoreFirstTime = this.DiggingModeLevelDigging;
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\DiggingMode.txt";
        case 1:
          // Reference point coordinates start at zero and are flagged as lengths, unlike the pixel
          // positions at indices 8, 9, 11 and 12, which are not.
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "SharedDiggingSettings\\RefPoint_X.txt";
        case 2:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "SharedDiggingSettings\\RefPoint_Y.txt";
        case 3:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "SharedDiggingSettings\\RefPoint_Z.txt";
        case 4:
          sRefValueToStoreFirstTime = this.DiggingSettingsFocusExcavatorString;
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\DiggingFocus.txt";
        case 5:
          sRefValueToStoreFirstTime = this.DiggingSettingsChangeColorWholeExcavatorString;
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\DiggingChangeColor.txt";
        case 6:
          sRefValueToStoreFirstTime = "";
          bLengthMeasurementIncoming = false;
          return "";
        case 7:
          // The default is 40 passed through Return_Right_MeasUnit, rounded to a whole number and
          // stored as text. Math.Round rounds halves to even, so a converted 12.5 becomes 12 and
          // 131.2 becomes 131. The entry is flagged as a length.
          sRefValueToStoreFirstTime = ZalriVia_ConvertClass.ToString((int) Math.Round((double) Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle("40")), 0));
          bLengthMeasurementIncoming = true;
          return "SharedDiggingSettings\\DiggingMeterEqualsPixels.txt";
        case 8:
          // The belt rotation and bucket tip rotation points default to fixed pixel values
          // (550/300 and 300/300) and are not lengths.
          sRefValueToStoreFirstTime = "550";
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\BeltRoationPoint_X.txt";
        case 9:
          sRefValueToStoreFirstTime = "300";
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\BeltRoationPoint_Y.txt";
        case 10:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\ExcavatorModelNumber.txt";
        case 11:
          sRefValueToStoreFirstTime = "300";
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\BucketTipRotation_X.txt";
        case 12:
          sRefValueToStoreFirstTime = "300";
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\BucketTipRotation_Y.txt";
        case 13:
          // Indices 13 to 18 and 20 to 29 are boolean options whose defaults are written as the
          // text True or False.
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\ReferencePointSetBool.txt";
        case 14:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\ShowTargetArrow.txt";
        case 15:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\ShowTopView.txt";
        case 16:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\ShowBucketView.txt";
        case 17:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\ShowDiggingHeight.txt";
        case 18:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\FirstTimeSinceStartUpBool.txt";
        case 19:
          sRefValueToStoreFirstTime = SoundSetting.NoSound;
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\SoundSetting.txt";
        case 20:
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\UseHeigthWarningBool.txt";
        case 21:
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\sVariationCalibrationDoneBoolFileName.txt";
        case 22:
          sRefValueToStoreFirstTime = this.DiggingSettingsNormalScreen;
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\sDiggingTypeOfScreenFileName.txt";
        case 23:
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\ShowDiggingLength.txt";
        case 24:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\sShowFlakeNumberBoolFileName.txt";
        case 25:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\sBucketAngleWhenDredgingFileName.txt";
        case 26:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\sShowGradeInfoBoolFileName.txt";
        case 27:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\sShowBucketArrowBoolFileName.txt";
        case 28:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SharedDiggingSettings\\sShowGradeBucketBoolFileName.txt";
        case 29:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          // This path has no .txt extension, so it must be matched exactly as returned.
          return "SharedDiggingSettings\\sShowReferenceHeightFileName";
        default:
          // The end sentinel here comes with an empty default, unlike the other tables, which use
          // False.
          sRefValueToStoreFirstTime = "";
          bLengthMeasurementIncoming = false;
          return "NoPathToReturnItsOver";
      }
    }

    /// <summary>
    /// Builds the GPS screen options from nine separate reads of ZalriVia_Settings.dat. Each read
    /// has its own try, so an exception leaves only that field at the struct's initial value and
    /// the remaining fields still load.
    /// </summary>
    public GPS_ScreenSettingsStruct Return_SharedGPSDiggingSettings()
    {
      object RefValueFromFile = new object();
      // Fields that are not assigned below keep whatever the GPS_ScreenSettingsStruct(false)
      // constructor sets.
      GPS_ScreenSettingsStruct gps_ScreenSettingsStruct = new GPS_ScreenSettingsStruct(false);
      try
      {
        // The same RefValueFromFile is passed to every read. Only the last read checks
        // bOperationSuccessful; the others convert whatever the ref object holds after their call
        // through GetBooleanFromObject.
        ReadSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowTargetArrow", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        gps_ScreenSettingsStruct.bShowTargetArrow = GetBooleanFromObject(RefValueFromFile);
      }
      catch
      {
      }
      try
      {
        ReadSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowBucketHeight", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        gps_ScreenSettingsStruct.bShowBucketHeight = GetBooleanFromObject(RefValueFromFile);
      }
      catch
      {
      }
      try
      {
        ReadSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowBucketView", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        gps_ScreenSettingsStruct.bShowBucketView = GetBooleanFromObject(RefValueFromFile);
      }
      catch
      {
      }
      try
      {
        ReadSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowBucketLength", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        gps_ScreenSettingsStruct.bShowBucketLength = GetBooleanFromObject(RefValueFromFile);
      }
      catch
      {
      }
      try
      {
        ReadSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowHeightAboveSea", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        gps_ScreenSettingsStruct.bShowHeightAboveSea = GetBooleanFromObject(RefValueFromFile);
      }
      catch
      {
      }
      try
      {
        ReadSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowFlakeInfo", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        gps_ScreenSettingsStruct.bShowFlakeInfo = GetBooleanFromObject(RefValueFromFile);
      }
      catch
      {
      }
      try
      {
        ReadSingleSetting("sSharedGPSDiggingSettingsFolderNamessAutomaticViewChange", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        gps_ScreenSettingsStruct.bAutomaticViewChange = GetBooleanFromObject(RefValueFromFile);
      }
      catch
      {
      }
      try
      {
        ReadSingleSetting("sSharedGPSDiggingSettingsFolderNamessShowLineInfo2D", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        gps_ScreenSettingsStruct.bShowLIneInfo2D = GetBooleanFromObject(RefValueFromFile);
      }
      catch
      {
      }
      try
      {
        ReadSingleSetting("sSharedGPSDiggingSettingsFolderNamessShowTriangleUnderExcavator", "ZalriVia_Settings.dat", ref RefValueFromFile, ref ExcavatorSettingsIO.bOperationSuccessful);
        // For this one option a failed read sets true rather than passing the value through
        // GetBooleanFromObject, which would give false.
        if (ExcavatorSettingsIO.bOperationSuccessful)
          gps_ScreenSettingsStruct.bShowTriangleUnderExcavator = GetBooleanFromObject(RefValueFromFile);
        else
          gps_ScreenSettingsStruct.bShowTriangleUnderExcavator = true;
      }
      catch
      {
      }
      return gps_ScreenSettingsStruct;
    }

    /// <summary>
    /// Converts any object to a bool through its formatted text. Null gives false. Text such as
    /// "True" or "false" is parsed by bool.TryParse, which ignores case and surrounding whitespace.
    /// Anything unparsable, such as "1", gives false instead of throwing.
    /// </summary>
    private bool GetBooleanFromObject(object value)
    {
      if (value == null)
        return false;
      bool result;
      return bool.TryParse(string.Format("{0}", value), out result) && result;
    }

    /// <summary>
    /// Writes all nine GPS options, each under the same key its read in
    /// Return_SharedGPSDiggingSettings uses. Every store overwrites the static success flag, so
    /// afterwards the flag reflects only the triangle option and earlier failures are not reported.
    /// </summary>
    public void Write_SharedGPSDiggingSettings(GPS_ScreenSettingsStruct gpsScreenIncoming)
    {
      StoreSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowTargetArrow", gpsScreenIncoming.bShowTargetArrow, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
      StoreSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowHeightAboveSea", gpsScreenIncoming.bShowHeightAboveSea, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
      StoreSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowFlakeInfo", gpsScreenIncoming.bShowFlakeInfo, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
      StoreSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowBucketView", gpsScreenIncoming.bShowBucketView, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
      StoreSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowBucketLength", gpsScreenIncoming.bShowBucketLength, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
      StoreSingleSetting("sSharedGPSDiggingSettingsFolderNamessDiggingShowBucketHeight", gpsScreenIncoming.bShowBucketHeight, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
      StoreSingleSetting("sSharedGPSDiggingSettingsFolderNamessAutomaticViewChange", gpsScreenIncoming.bAutomaticViewChange, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
      StoreSingleSetting("sSharedGPSDiggingSettingsFolderNamessShowLineInfo2D", gpsScreenIncoming.bShowLIneInfo2D, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
      StoreSingleSetting("sSharedGPSDiggingSettingsFolderNamessShowTriangleUnderExcavator", gpsScreenIncoming.bShowTriangleUnderExcavator, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
    }

    /// <summary>
    /// Level digging table: each index gives the path under LevelDiggingSettings, the first-time
    /// default, and whether that default is a length.
    /// </summary>
    public string ReturnPath_LevelDigging(
      int iNumberInComing,
      out object sRefValueToStoreFirstTime,
      out bool bLengthMeasurementIncoming)
    {
      switch (iNumberInComing)
      {
        case 0:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          // Heights, tolerance and depths at 0, 1, 3, 4 and 9 to 11 are flagged as lengths; the
          // mode, first-time and set flags at 2, 5 and 6 are not.
          return "LevelDiggingSettings\\DiggingHeight.txt";
        case 1:
          sRefValueToStoreFirstTime = "0,2";
          bLengthMeasurementIncoming = true;
          return "LevelDiggingSettings\\ToleranceFileName.txt";
        case 2:
          // The reference mode default comes from an instance member, so it reflects that member's
          // value when the table is read.
          sRefValueToStoreFirstTime = this.DiggingReferenceModeBucket;
          bLengthMeasurementIncoming = false;
          return "LevelDiggingSettings\\sReferenceModeFileName.txt";
        case 3:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "LevelDiggingSettings\\ReferenceHeightOverBeltRotPoint.txt";
        case 4:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "LevelDiggingSettings\\DiggingDepthCalculated.txt";
        case 5:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "LevelDiggingSettings\\FirstTimeEverBool.txt";
        case 6:
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "LevelDiggingSettings\\DiggingSettingsSetBool.txt";
        case 7:
          // The default here is a boxed int 2 rather than text like the other entries, so whatever
          // stores it receives an int.
          sRefValueToStoreFirstTime = 2;
          bLengthMeasurementIncoming = false;
          return "LevelDiggingSettings\\sGradeVariatonAllowedTiltFileName.txt";
        case 8:
          sRefValueToStoreFirstTime = "false";
          bLengthMeasurementIncoming = false;
          return "LevelDiggingSettings\\sUseHeightsFileName.txt";
        case 9:
          sRefValueToStoreFirstTime = "1";
          bLengthMeasurementIncoming = true;
          // Entries 9 to 11 return paths without a .txt extension, used exactly as written.
          return "LevelDiggingSettings\\sReferenceHeightsWhenUseHeightsFileName";
        case 10:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "LevelDiggingSettings\\sDiggingHeightsWhenUseHeightsFileName";
        case 11:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "LevelDiggingSettings\\sRefHeightsWhenUseHeightsAdjustmentFileName";
        default:
          bLengthMeasurementIncoming = false;
          sRefValueToStoreFirstTime = false.ToString();
          return "NoPathToReturnItsOver";
      }
    }

    /// <summary>
    /// Single grade digging matches the level table at 0 to 6 under its own folder. It then adds
    /// grade Z constant, compass direction and constant D at 7 to 9, which moves the use-heights
    /// entries to 10 to 13, so indices cannot be shared between modes.
    /// </summary>
    public string ReturnPath_SingleGradeDigging(
      int iNumberInComing,
      out object sRefValueToStoreFirstTime,
      out bool bLengthMeasurementIncoming)
    {
      switch (iNumberInComing)
      {
        case 0:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "SingleGradeDiggingSettings\\DiggingHeight.txt";
        case 1:
          sRefValueToStoreFirstTime = "0,2";
          bLengthMeasurementIncoming = true;
          return "SingleGradeDiggingSettings\\ToleranceFileName.txt";
        case 2:
          sRefValueToStoreFirstTime = this.DiggingReferenceModeBucket;
          bLengthMeasurementIncoming = false;
          return "SingleGradeDiggingSettings\\sReferenceModeFileName.txt";
        case 3:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "SingleGradeDiggingSettings\\ReferenceHeightOverBeltRotPoint.txt";
        case 4:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "SingleGradeDiggingSettings\\DiggingDepthCalculated.txt";
        case 5:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "SingleGradeDiggingSettings\\FirstTimeEverBool.txt";
        case 6:
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "SingleGradeDiggingSettings\\DiggingSettingsSetBool.txt";
        case 7:
          bLengthMeasurementIncoming = false;
          sRefValueToStoreFirstTime = "0.5";
          // Grade and compass values at 7 to 9 are not flagged as lengths.
          return "SingleGradeDiggingSettings\\GradeZConstant.txt";
        case 8:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = false;
          return "SingleGradeDiggingSettings\\CompassDirection.txt";
        case 9:
          sRefValueToStoreFirstTime = "0.5";
          bLengthMeasurementIncoming = false;
          return "SingleGradeDiggingSettings\\ConstantD.txt";
        case 10:
          sRefValueToStoreFirstTime = "false";
          bLengthMeasurementIncoming = false;
          return "SingleGradeDiggingSettings\\sUseHeightsFileName.txt";
        case 11:
          sRefValueToStoreFirstTime = "1";
          bLengthMeasurementIncoming = true;
          return "SingleGradeDiggingSettings\\sReferenceHeightsWhenUseHeightsFileName";
        case 12:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "SingleGradeDiggingSettings\\sDiggingHeightsWhenUseHeightsFileName";
        case 13:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "SingleGradeDiggingSettings\\sRefHeightsWhenUseHeightsAdjustmentFileName";
        default:
          bLengthMeasurementIncoming = false;
          sRefValueToStoreFirstTime = false.ToString();
          return "NoPathToReturnItsOver";
      }
    }

    /// <summary>
    /// Dual grade digging follows the single grade table but adds GradeXConstant at 10. This shifts
    /// the use-heights entries to 11 to 14, and any index from 15 up returns the sentinel.
    /// </summary>
    public string ReturnPath_DualGradeDigging(
      int iNumberInComing,
      out object sRefValueToStoreFirstTime,
      out bool bLengthMeasurementIncoming)
    {
      switch (iNumberInComing)
      {
        case 0:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "DualGradeDiggingSettings\\DiggingHeight.txt";
        case 1:
          sRefValueToStoreFirstTime = "0,2";
          bLengthMeasurementIncoming = true;
          return "DualGradeDiggingSettings\\ToleranceFileName.txt";
        case 2:
          sRefValueToStoreFirstTime = this.DiggingReferenceModeBucket;
          bLengthMeasurementIncoming = false;
          return "DualGradeDiggingSettings\\sReferenceModeFileName.txt";
        case 3:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "DualGradeDiggingSettings\\ReferenceHeightOverBeltRotPoint.txt";
        case 4:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "DualGradeDiggingSettings\\DiggingDepthCalculated.txt";
        case 5:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "DualGradeDiggingSettings\\FirstTimeEverBool.txt";
        case 6:
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "DualGradeDiggingSettings\\DiggingSettingsSetBool.txt";
        case 7:
          sRefValueToStoreFirstTime = "0.5";
          bLengthMeasurementIncoming = false;
          return "DualGradeDiggingSettings\\GradeZConstant.txt";
        case 8:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = false;
          return "DualGradeDiggingSettings\\CompassDirection.txt";
        case 9:
          sRefValueToStoreFirstTime = "0.5";
          bLengthMeasurementIncoming = false;
          return "DualGradeDiggingSettings\\ConstantD.txt";
        case 10:
          sRefValueToStoreFirstTime = "0.5";
          bLengthMeasurementIncoming = false;
          return "DualGradeDiggingSettings\\GradeXConstant.txt";
        case 11:
          sRefValueToStoreFirstTime = "false";
          bLengthMeasurementIncoming = false;
          return "DualGradeDiggingSettings\\sUseHeightsFileName.txt";
        case 12:
          sRefValueToStoreFirstTime = "1";
          bLengthMeasurementIncoming = true;
          return "DualGradeDiggingSettings\\sReferenceHeightsWhenUseHeightsFileName";
        case 13:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "DualGradeDiggingSettings\\sDiggingHeightsWhenUseHeightsFileName";
        case 14:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "DualGradeDiggingSettings\\sRefHeightsWhenUseHeightsAdjustmentFileName";
        default:
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "NoPathToReturnItsOver";
      }
    }

    /// <summary>
    /// Trench digging keeps indices 0 to 7 of the grade tables, but puts ConstantD at 8 and
    /// CompassDirection at 9, the reverse of the grade tables. It adds trench width and wall
    /// steepness at 10 and 11, and has use-heights entries at 12 to 14 with no adjustment entry.
    /// </summary>
    public string ReturnPath_TrenchDigging(
      int iNumberInComing,
      out object sRefValueToStoreFirstTime,
      out bool bLengthMeasurementIncoming)
    {
      switch (iNumberInComing)
      {
        case 0:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "TrenchDiggingSettings\\DiggingHeight.txt";
        case 1:
          sRefValueToStoreFirstTime = "0,2";
          bLengthMeasurementIncoming = true;
          return "TrenchDiggingSettings\\ToleranceFileName.txt";
        case 2:
          sRefValueToStoreFirstTime = this.DiggingReferenceModeBucket;
          bLengthMeasurementIncoming = false;
          return "TrenchDiggingSettings\\sReferenceModeFileName.txt";
        case 3:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "TrenchDiggingSettings\\ReferenceHeightOverBeltRotPoint.txt";
        case 4:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "TrenchDiggingSettings\\DiggingDepthCalculated.txt";
        case 5:
          sRefValueToStoreFirstTime = true.ToString();
          bLengthMeasurementIncoming = false;
          return "TrenchDiggingSettings\\FirstTimeEverBool.txt";
        case 6:
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "TrenchDiggingSettings\\DiggingSettingsSetBool.txt";
        case 7:
          sRefValueToStoreFirstTime = "0.5";
          bLengthMeasurementIncoming = false;
          return "TrenchDiggingSettings\\GradeZConstant.txt";
        case 8:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = false;
          // ConstantD defaults to "0" here, while the grade tables use "0.5".
          return "TrenchDiggingSettings\\ConstantD.txt";
        case 9:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = false;
          return "TrenchDiggingSettings\\CompassDirection.txt";
        case 10:
          sRefValueToStoreFirstTime = "1";
          bLengthMeasurementIncoming = true;
          // Trench width defaults to "1" and is flagged as a length.
          return "TrenchDiggingSettings\\TrenchWidth.txt";
        case 11:
          sRefValueToStoreFirstTime = "45";
          bLengthMeasurementIncoming = false;
          // Wall steepness defaults to "45" and, unlike the width, is not flagged as a length.
          return "TrenchDiggingSettings\\TrenchWallSteepPercent.txt";
        case 12:
          sRefValueToStoreFirstTime = "false";
          bLengthMeasurementIncoming = false;
          return "TrenchDiggingSettings\\sUseHeightsFileName.txt";
        case 13:
          sRefValueToStoreFirstTime = "1";
          bLengthMeasurementIncoming = true;
          return "TrenchDiggingSettings\\sReferenceHeightsWhenUseHeightsFileName";
        case 14:
          sRefValueToStoreFirstTime = "0";
          bLengthMeasurementIncoming = true;
          return "TrenchDiggingSettings\\sDiggingHeightsWhenUseHeightsFileName";
        // Index 15 and above return the end sentinel with a False default.
        default:
          sRefValueToStoreFirstTime = false.ToString();
          bLengthMeasurementIncoming = false;
          return "NoPathToReturnItsOver";
      }
    }
  }
}
