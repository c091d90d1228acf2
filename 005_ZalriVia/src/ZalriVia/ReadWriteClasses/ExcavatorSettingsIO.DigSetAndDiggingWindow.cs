using System;
using System.Drawing;
using Microsoft.DirectX;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.ReadWriteClasses;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        #region Storage of Settings related to Setting up made Menu for the Excavator at Hand or All Excavators

        #region ProfileDigging
        /// <summary>
        /// Maps a setting index to its file inside ProfileDiggingSettings. It also gives the value
        /// to write the first time that file is created and says whether that value is a length.
        /// Each index is tied to its file by position, so renumbering a case makes every caller
        /// using that number reach a different file.
        /// </summary>
        public string ReturnPath_ProfileDigging(int iNumberInComing, out Object sRefValueToStoreFirstTime, out bool bLengthMeasurementIncoming)
        {
            // Any index without a case falls to default. It returns the "NoPathToReturnItsOver"
            // marker, so a caller that steps through the indexes can stop there.
            switch (iNumberInComing)
            {
                case 0:
                    //"ProfileDigging_Height_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    // Length flags tell the DigSet_ methods to convert between the display unit
                    // and meters. A setting marked true here must also be marked true wherever it
                    // is later read or written, or the value is converted on one side only.
                    bLengthMeasurementIncoming = true;
                    return "ProfileDiggingSettings\\DiggingHeight.txt";
                case 1:
                    //"ProfileDigging_Tolerance_Value_String";
                    sRefValueToStoreFirstTime = "0,2";
                    bLengthMeasurementIncoming = true;
                    return "ProfileDiggingSettings\\ToleranceFileName.txt";
                case 2:
                    //"ProfileDigging_Reference_Mode_String";
                    sRefValueToStoreFirstTime = DiggingReferenceModeBucket; //Appropriate ONLY To This!!!
                    bLengthMeasurementIncoming = false; 
                    return "ProfileDiggingSettings\\sReferenceModeFileName.txt";
                case 3:
                    //"ProfileDigging_ReferenceHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "ProfileDiggingSettings\\ReferenceHeightOverBeltRotPoint.txt";

                case 4:
                    //"ProfileDigging_CalculatedTargetHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "ProfileDiggingSettings\\DiggingDepthCalculated.txt";
                case 5:
                    // First time EVERRRR that the excavator is used on what these settings are concerned with:
                    sRefValueToStoreFirstTime = true.ToString();
                    bLengthMeasurementIncoming = false;
                    return "ProfileDiggingSettings\\FirstTimeEverBool.txt";
                case 6:
                    sRefValueToStoreFirstTime = false.ToString();
                    bLengthMeasurementIncoming = false;
                    return "ProfileDiggingSettings\\DiggingSettingsSetBool.txt";

                case 7:
                    // Grade-Z (angle in percentage map):
                    sRefValueToStoreFirstTime = "100";
                    bLengthMeasurementIncoming = false;
                    return "ProfileDiggingSettings\\GradeZConstant.txt";

                case 8:
                    // Compass Direction at the start of the profile / slope:
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = false;
                    return "ProfileDiggingSettings\\CompassDirection.txt";
                                        
                case 9:
                    // Constant D (Dynamic filtering) for the smoothing of digging algorithm.
                    sRefValueToStoreFirstTime = "0.5";
                    bLengthMeasurementIncoming = false;
                    return "ProfileDiggingSettings\\ConstantD.txt";

                case 10:
                    // Distance between start and end of profile across X-Y (not along Z of course).
                    // Thus, this is created with the possibility that the profile starts somewhere high on the trench wall.
                    // In a nutshell, the distance between the start and the floor of the profile is a RVALUE_DPS_Profile_ (height) related value.
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "ProfileDiggingSettings\\DistProfileStartProfileFloor.txt";
            
                case 11:
                    // Creation of a flag that determines whether a slope is used or is to be set exactly to where the excavator is when the
                    // first dig begins.
                    sRefValueToStoreFirstTime = "false";
                    bLengthMeasurementIncoming = false;
                    return "ProfileDiggingSettings\\sUseHeightsFileName.txt";

                case 12:
                    // Reference Height When UseHeights is enabled.
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "ProfileDiggingSettings\\sReferenceHeightsWhenUseHeightsFileName";

                case 13:
                    // Digging Height, when UseHeights is Enabled.
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "ProfileDiggingSettings\\sDiggingHeightsWhenUseHeightsFileName";

                case 14:
                    // Flag that indicates whether the excavator has been moved and its position should get utilized as the reference point.
                    sRefValueToStoreFirstTime = "false";
                    bLengthMeasurementIncoming = false;
                    return "ProfileDiggingSettings\\sUseothersidefromexcavatorasreference";
         
                // The out values must be assigned on every path, so the default also sets them.
                // That pair is "False" and not a length.
                default:
                    bLengthMeasurementIncoming = false;
                    sRefValueToStoreFirstTime = false.ToString();
                    return "NoPathToReturnItsOver";
            }
        }
        #endregion ProfileDigging

        #region CanalDigging
        /// <summary>
        /// Same scheme as ReturnPath_ProfileDigging, but for CanalDiggingSettings. The indexes line
        /// up with profile digging up to 10. Index 11 here is an extra second-slope constant, which
        /// moves UseHeights and the later entries up by one.
        /// </summary>
        public string ReturnPath_CanalDigging(int iNumberInComing, out Object sRefValueToStoreFirstTime, out bool bLengthMeasurementIncoming)
        {
            switch (iNumberInComing)
            {
                case 0:
                    //"CanalDigging_Height_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "CanalDiggingSettings\\DiggingHeight.txt";
                case 1:
                    //"CanalDigging_Tolerance_Value_String";
                    sRefValueToStoreFirstTime = "0,2";
                    bLengthMeasurementIncoming = true;
                    return "CanalDiggingSettings\\ToleranceFileName.txt";
                case 2:
                    //"CanalDigging_Reference_Mode_String";
                    sRefValueToStoreFirstTime = DiggingReferenceModeBucket; //Appropriate ONLY To This!!!
                    bLengthMeasurementIncoming = false;
                    return "CanalDiggingSettings\\sReferenceModeFileName.txt";
                case 3:
                    //"CanalDigging_ReferenceHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "CanalDiggingSettings\\ReferenceHeightOverBeltRotPoint.txt";

                case 4:
                    //"CanalDigging_CalculatedTargetHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "CanalDiggingSettings\\DiggingDepthCalculated.txt";
                case 5:
                    // First time EVERRRR that the excavator is used on what these settings are concerned with:
                    sRefValueToStoreFirstTime = true.ToString();
                    bLengthMeasurementIncoming = false;
                    return "CanalDiggingSettings\\FirstTimeEverBool.txt";
                case 6:
                    sRefValueToStoreFirstTime = false.ToString();
                    bLengthMeasurementIncoming = false;
                    return "CanalDiggingSettings\\DiggingSettingsSetBool.txt";

                case 7:
                    // Grade-Z (angle in percentage map) constant in the middle of the slope of a canal:
                    sRefValueToStoreFirstTime = "100";
                    bLengthMeasurementIncoming = false;
                    return "CanalDiggingSettings\\GradeZConstant.txt";

                case 8:
                    // Compass Direction at the start of the profile / slope:
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = false;
                    return "CanalDiggingSettings\\CompassDirection.txt";

                case 9:
                    // Constant D (Dynamic filtering) for the smoothing of digging algorithm.
                    sRefValueToStoreFirstTime = "0.5";
                    bLengthMeasurementIncoming = false;
                    return "CanalDiggingSettings\\ConstantD.txt";

                case 10:
                    // Distance between start and end of profile across X-Y (not along Z of course).
                    // Thus, this is created with the possibility that the profile starts somewhere high on the trench wall.
                    // In a nutshell, the distance between the start and the floor of the profile is a RVALUE_DPS_Profile_ (height) related value.
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "CanalDiggingSettings\\DistProfileStartProfileFloor.txt";

                case 11:
                    // The second-slope Grade-Z constant is flagged as a length, while the first
                    // Grade-Z constant in case 7 is not. That controls whether it goes through
                    // unit conversion on store and read.
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "CanalDiggingSettings\\GradeZSecondSlopeConstant.txt";

                case 12:
                    // Creation of a flag that determines whether a slope is used or is to be set exactly to where the excavator is when the
                    // first dig begins.
                    sRefValueToStoreFirstTime = "false";
                    bLengthMeasurementIncoming = false;
                    return "CanalDiggingSettings\\sUseHeightsFileName.txt";

                case 13:
                    // Reference Height When UseHeights is enabled.
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "CanalDiggingSettings\\sReferenceHeightsWhenUseHeightsFileName";

                case 14:
                    // Digging Height, when UseHeights is Enabled.
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "CanalDiggingSettings\\sDiggingHeightsWhenUseHeightsFileName";

                // Exists only in canal and profile digging. Wall digging has no matching index.
                case 15:
                    // Flag that indicates whether the excavator has been moved and its position should get utilized as the reference point.
                    sRefValueToStoreFirstTime = "false";
                    bLengthMeasurementIncoming = false;
                    return "CanalDiggingSettings\\sUseothersidefromexcavatorasreference";


                // The out values must be assigned on every path. This returns the end-of-list
                // marker with a "False", non-length default.
                default:
                    bLengthMeasurementIncoming = false;
                    sRefValueToStoreFirstTime = false.ToString();
                    return "NoPathToReturnItsOver";
            }
        }
        #endregion CanalDigging

        #region WallDigging
        /// <summary>
        /// Same scheme for WallDiggingSettings. The numbering follows canal digging up to 14, with
        /// no index 15.
        /// </summary>
        public string ReturnPath_WallDigging(int iNumberInComing, out Object sRefValueToStoreFirstTime, out bool bLengthMeasurementIncoming)
        {
            switch (iNumberInComing)
            {
                case 0:
                    //"WallDigging_Height_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "WallDiggingSettings\\DiggingHeight.txt";
                case 1:
                    //"WallDigging_Tolerance_Value_String";
                    sRefValueToStoreFirstTime = "0,2";
                    bLengthMeasurementIncoming = true;
                    return "WallDiggingSettings\\ToleranceFileName.txt";
                case 2:
                    //"WallDigging_Reference_Mode_String";
                    sRefValueToStoreFirstTime = DiggingReferenceModeBucket; //Appropriate ONLY To This!!!
                    bLengthMeasurementIncoming = false;
                    return "WallDiggingSettings\\sReferenceModeFileName.txt";
                case 3:
                    //"WallDigging_ReferenceHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "WallDiggingSettings\\ReferenceHeightOverBeltRotPoint.txt";

                case 4:
                    //"WallDigging_CalculatedTargetHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "WallDiggingSettings\\DiggingDepthCalculated.txt";
                case 5:
                    // First time EVERRRR that the excavator is used on what these settings are concerned with:
                    sRefValueToStoreFirstTime = true.ToString();
                    bLengthMeasurementIncoming = false;
                    return "WallDiggingSettings\\FirstTimeEverBool.txt";
                case 6:
                    sRefValueToStoreFirstTime = false.ToString();
                    bLengthMeasurementIncoming = false;
                    return "WallDiggingSettings\\DiggingSettingsSetBool.txt";

                case 7:
                    // Grade-Z (angle in percentage map):
                    sRefValueToStoreFirstTime = "100";
                    bLengthMeasurementIncoming = false;
                    return "WallDiggingSettings\\GradeZConstant.txt";

                case 8:
                    // Compass Direction at the start of the profile / slope:
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = false;
                    return "WallDiggingSettings\\CompassDirection.txt";

                case 9:
                    // Constant D (Dynamic filtering) for the smoothing of digging algorithm.
                    sRefValueToStoreFirstTime = "0.5";
                    bLengthMeasurementIncoming = false;
                    return "WallDiggingSettings\\ConstantD.txt";

                case 10:
                    // Distance between start and end of profile across X-Y (not along Z of course).
                    // Thus, this is created with the possibility that the profile starts somewhere high on the trench wall.
                    // In a nutshell, the distance between the start and the floor of the profile is a RVALUE_DPS_Profile_ (height) related value.
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "WallDiggingSettings\\DistProfileStartProfileFloor.txt";

                // Flagged as a length, the same as the canal-digging second slope.
                case 11:
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "WallDiggingSettings\\GradeZSecondSlopeConstant.txt";

                case 12:
                    // Creation of a flag that determines whether a slope is used or is to be set exactly to where the excavator is when the
                    // first dig begins.
                    sRefValueToStoreFirstTime = "false";
                    bLengthMeasurementIncoming = false;
                    return "WallDiggingSettings\\sUseHeightsFileName.txt";

                case 13:
                    // Reference Height When UseHeights is enabled.
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "WallDiggingSettings\\sReferenceHeightsWhenUseHeightsFileName";

                case 14:
                    // Digging Height, when UseHeights is Enabled.
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "WallDiggingSettings\\sDiggingHeightsWhenUseHeightsFileName";


                // The out values must be assigned on every path. This returns the end-of-list
                // marker.
                default:
                    bLengthMeasurementIncoming = false;
                    sRefValueToStoreFirstTime = false.ToString();
                    return "NoPathToReturnItsOver";
            }
        }
        #endregion WallDigging

        #region TrenchOffsetDigging
        /// <summary>
        /// Same scheme for trench-offset digging. The returned names carry a
        /// "sTrenchOffsetDiggingSettingsFolderName" prefix instead of a separate folder segment. In
        /// this mode index 8 is Constant D and index 9 is the compass direction, the reverse of the
        /// other modes.
        /// </summary>
        public string ReturnPath_TrenchOffsetDigging(int iNumberInComing, out Object sRefValueToStoreFirstTime, out bool bLengthMeasurementIncoming)
        {
            switch (iNumberInComing)
            {
                case 0:
                    //"TrenchOffsetDigging_Height_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "sTrenchOffsetDiggingSettingsFolderNameDiggingHeight.txt";
                case 1:
                    //"TrenchOffsetDigging_Tolerance_Value_String";
                    sRefValueToStoreFirstTime = "0,2";
                    bLengthMeasurementIncoming = true;
                    return "sTrenchOffsetDiggingSettingsFolderNameToleranceFileName.txt";
                case 2:
                    //"TrenchOffsetDigging_Reference_Mode_String";
                    sRefValueToStoreFirstTime = DiggingReferenceModeBucket; //Appropriate ONLY To This!!!
                    bLengthMeasurementIncoming = false;
                    return "sTrenchOffsetDiggingSettingsFolderNamesReferenceModeFileName.txt";
                case 3:
                    //"TrenchOffsetDigging_ReferenceHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "sTrenchOffsetDiggingSettingsFolderNameReferenceHeightOverBeltRotPoint.txt";

                case 4:
                    //"TrenchOffsetDigging_CalculatedTargetHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "sTrenchOffsetDiggingSettingsFolderNameDiggingDepthCalculated.txt";
                case 5:
                    // First time EVERRRR that the excavator is used on what these settings are concerned with:
                    sRefValueToStoreFirstTime = true.ToString();
                    bLengthMeasurementIncoming = false;
                    return "sTrenchOffsetDiggingSettingsFolderNameFirstTimeEverBool.txt";
                case 6:
                    sRefValueToStoreFirstTime = false.ToString();
                    bLengthMeasurementIncoming = false;
                    return "sTrenchOffsetDiggingSettingsFolderNameDiggingSettingsSetBool.txt";

                case 7:
                    // Grade-Z (angle in percentage map):
                    sRefValueToStoreFirstTime = "0.5";
                    bLengthMeasurementIncoming = false;
                    return "sTrenchOffsetDiggingSettingsFolderNameGradeZConstant.txt";

                case 8:
                    // Constant D (Dynamic filtering) for the smoothing of digging algorithm.
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = false;
                    return "sTrenchOffsetDiggingSettingsFolderNameConstantD.txt";

                case 9:
                    // Compass Direction at the start of the profile / slope:
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = false;
                    return "sTrenchOffsetDiggingSettingsFolderNameCompassDirection.txt";

                case 10:
                    // Wall Width of Trench: (x,y plane width 
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "sTrenchOffsetDiggingSettingsFolderNameTrenchWidth.txt";

                case 11:
                    // Slope steepness (percent angle) of the trench wall.
                    sRefValueToStoreFirstTime = "45";
                    bLengthMeasurementIncoming = false;
                    return "sTrenchOffsetDiggingSettingsFolderNameTrenchWallSteepPercent.txt";

                case 12:
                    // Creation of a flag that determines whether a slope is used or is to be set exactly to where the excavator is when the
                    // first dig begins.
                    sRefValueToStoreFirstTime = "false";
                    bLengthMeasurementIncoming = false;
                    return "sTrenchOffsetDiggingSettingsFolderNamesUseHeightsFileName.txt";

                case 13:
                    // Reference Height When UseHeights is enabled.
                    sRefValueToStoreFirstTime = "1";
                    bLengthMeasurementIncoming = true;
                    return "sTrenchOffsetDiggingSettingsFolderNamesReferenceHeightsWhenUseHeightsFileName";

                case 14:
                    // Digging Height, when UseHeights is Enabled.
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "sTrenchOffsetDiggingSettingsFolderNamesDiggingHeightsWhenUseHeightsFileName";
                    
                // Indexes 15 and 16 exist only in trench-offset digging, and both are lengths.
                case 15:
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "sTrenchOffsetDiggingSettingsFolderNamesHeightTrenchBottomToTrenchSide";

                case 16:
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "sTrenchOffsetDiggingSettingsFolderNamesOffsetFromMiddleOfTrenchToSideOfTrench";
              
                // The out values must be assigned on every path. This returns the end-of-list
                // marker.
                default:
                    sRefValueToStoreFirstTime = false.ToString();
                    bLengthMeasurementIncoming = false;
                    return "NoPathToReturnItsOver";
            }
        }
        #endregion TrenchOffsetDigging

        #region BucketDefinedDigging
        /// <summary>
        /// Same scheme for BucketDefinedDiggingSettings. It has only indexes 0 to 10.
        /// </summary>
        public string ReturnPath_BucketDefinedDigging(int iNumberInComing, out Object sRefValueToStoreFirstTime, out bool bLengthMeasurementIncoming)
        {
            switch (iNumberInComing)
            {
                case 0:
                    //"BucketDefinedDigging_Height_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true; 
                    return "BucketDefinedDiggingSettings\\DiggingHeight.txt";
                case 1:
                    //"BucketDefinedDigging_Tolerance_Value_String";
                    float fConstantForToleranceForBucketDefinedDigging = Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle("0,2"));
                    sRefValueToStoreFirstTime = fConstantForToleranceForBucketDefinedDigging.ToString();
                    bLengthMeasurementIncoming = true;
                    return "BucketDefinedDiggingSettings\\ToleranceFileName.txt";
                case 2:
                    //"BucketDefinedDigging_Reference_Mode_String";
                    sRefValueToStoreFirstTime = DiggingReferenceModeBucket; //Appropriate ONLY To This!!!
                    bLengthMeasurementIncoming = false;
                    return "BucketDefinedDiggingSettings\\sReferenceModeFileName.txt";
                case 3:
                    //"BucketDefinedDigging_ReferenceHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "BucketDefinedDiggingSettings\\ReferenceHeightOverBeltRotPoint.txt";

                case 4:
                    //"BucketDefinedDigging_CalculatedTargetHeight_Value_String";
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = true;
                    return "BucketDefinedDiggingSettings\\DiggingDepthCalculated.txt";
                case 5:
                    // First time EVERRRR that the excavator is used on what these settings are concerned with:
                    sRefValueToStoreFirstTime = true.ToString();
                    bLengthMeasurementIncoming = false;
                    return "BucketDefinedDiggingSettings\\FirstTimeEverBool.txt";
                case 6:
                    sRefValueToStoreFirstTime = false.ToString();
                    bLengthMeasurementIncoming = false;
                    return "BucketDefinedDiggingSettings\\DiggingSettingsSetBool.txt";

                case 7:
                    // Grade-Z (angle in percentage map constant for grading along Z axis):
                    sRefValueToStoreFirstTime = "0.5";
                    bLengthMeasurementIncoming = false;
                    return "BucketDefinedDiggingSettings\\GradeZConstant.txt";


                case 8:
                    // Compass Direction at the start of the profile / slope:
                    sRefValueToStoreFirstTime = "0";
                    bLengthMeasurementIncoming = false;
                    return "BucketDefinedDiggingSettings\\CompassDirection.txt";

                case 9:
                    // Constant D (Dynamic filtering) for the smoothing of digging algorithm.
                    sRefValueToStoreFirstTime = "0.5";
                    bLengthMeasurementIncoming = false;
                    return "BucketDefinedDiggingSettings\\ConstantD.txt";

                case 10:
                    // UseHeights adjustment Grade-Z (angle in percentage map constant), should the slope in Bucket Defined Digging be occupied:
                    sRefValueToStoreFirstTime = "0";
                    // Flagged as a length, so it is converted on store and read, even though the
                    // comment above describes it as a Grade-Z adjustment.
                    bLengthMeasurementIncoming = true;
                    return "BucketDefinedDiggingSettings\\sRefHeightsWhenUseHeightsAdjustmentFileName";

                // The out values must be assigned on every path. This returns the end-of-list
                // marker.
                default:
                    bLengthMeasurementIncoming = false;
                    sRefValueToStoreFirstTime = false.ToString();
                    return "NoPathToReturnItsOver";
            }
        }
        #endregion BucketDefinedDigging

        #region Generic Functions into and from Digging IO Class


        /// <summary>
        /// Writes one setting for the excavator named in sVALUE_DPS_CurrentExcavator. Values
        /// flagged as lengths are converted to meters first, so the files hold meters and the read
        /// methods convert back. Returns false if the excavator lookup fails or the write fails.
        /// </summary>
        public bool DigSet_StoreStringValue(string sPathToStore, bool bLengthMeasurementIncoming, string sValueToStore)
        {
            string sReturnedDESC_Of_CurrentExcavatorName = "";

            if (bLengthMeasurementIncoming)
            {
                try
                {
                    // The incoming text is in the current display unit. Storing it in meters keeps
                    // the file the same whatever unit is selected later.
                    sValueToStore = ZalriVia_ConvertClass.ToString(Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sValueToStore)));
                }
                catch
                {
                    // Text that cannot be parsed or converted is replaced by "-10000" and the
                    // write still goes ahead. A caller cannot tell this from a real value through
                    // the return value.
                    sValueToStore = "-10000";
                }
            }
            // bOperationSuccessful and iExcavatorIDnumber are instance fields. Every call
            // overwrites them, so their values only reflect the most recent operation.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sReturnedDESC_Of_CurrentExcavatorName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting(sPathToStore, sValueToStore, sReturnedDESC_Of_CurrentExcavatorName, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// The third parameter is never read. It is there only so this signature matches the other
        /// DigSet_ store methods. The bool is stored as "True" or "False".
        /// </summary>
        public bool DigSet_StoreBoolValue(string sPathToStore, bool bValueToStore, bool bDoNotWorry_DoesNothingHere)
        {
            string sReturnedDESC_Of_CurrentExcavatorName = "";
             string sValueToStore = bValueToStore.ToString();

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sReturnedDESC_Of_CurrentExcavatorName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting(sPathToStore, sValueToStore, sReturnedDESC_Of_CurrentExcavatorName, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Stores an integer for the current excavator. A length is converted to meters and
        /// stored with its fractional part, the same way DigSet_StoreStringValue stores lengths.
        /// </summary>
        public bool DigSet_StoreIntValue(string sPathToStore, bool bLengthMeasurementIncoming, int iValueToStore)
        {
            string sReturnedDESC_Of_CurrentExcavatorName = "";
            string sValueToStore = (iValueToStore).ToString();

            if (bLengthMeasurementIncoming)
            {
                sValueToStore = ZalriVia_ConvertClass.ToString(Return_Meter_From_All_MeasUnit_Before_Storage(Convert.ToSingle(iValueToStore)));
            }

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sReturnedDESC_Of_CurrentExcavatorName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting(sPathToStore, sValueToStore, sReturnedDESC_Of_CurrentExcavatorName, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads one setting as text. Lengths are converted from the stored meters into the current
        /// display unit. Any failure returns ExcavatorSettingsIO.sErrorEventTriggered rather than
        /// throwing, so callers have to compare against that marker.
        /// </summary>
        public string DigSet_ReturnStringValue(string sPathToRead, bool bLengthMeasurementIncoming)
        {
            Object sReturnedSettingValue = new Object();

            string sReturnedDESC_Of_CurrentExcavatorName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sReturnedDESC_Of_CurrentExcavatorName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting(sPathToRead, sReturnedDESC_Of_CurrentExcavatorName, ref sReturnedSettingValue, ref bOperationSuccessful);


                if (bOperationSuccessful == true)
                {
                    try
                    {
                        if (bLengthMeasurementIncoming == true)
                        {
                            // The round trip is parse, convert, then format. A stored "-10000"
                            // written after a failed parse comes back converted like any other
                            // length.
                            return ZalriVia_ConvertClass.ToString(Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(sReturnedSettingValue)));
                        }
                        else
                        {
                            return ZalriVia_ConvertClass.ToString(sReturnedSettingValue);
                        }
                    }
                    catch (System.Exception oException)
                    {
                        // The exception is only reported to the console when
                        // DebuggingToggler.bDEBUG_ExOnly is set. Otherwise it is dropped silently.
                        oException.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            System.Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            System.Console.WriteLine(oException.ToString());
                        }
                        return ExcavatorSettingsIO.sErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.sErrorEventTriggered;
            }
        }

        /// <summary>
        /// Reads one setting as an integer. Lengths are converted to the display unit and rounded
        /// half to even. Lookup, read or parse failures all return iErrorEventTriggered.
        /// </summary>
        public int DigSet_ReturnIntValue(string sPathToRead, bool bLengthMeasurementIncoming)
        {
            Object sReturnedSettingValue = new Object();

            string sReturnedDESC_Of_CurrentExcavatorName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sReturnedDESC_Of_CurrentExcavatorName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting(sPathToRead, sReturnedDESC_Of_CurrentExcavatorName, ref sReturnedSettingValue, ref bOperationSuccessful);


                if (bOperationSuccessful == true)
                {
                    try
                    {
                        if (bLengthMeasurementIncoming == true)
                        {
                            return (int)Math.Round(Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(sReturnedSettingValue)), 0);
                        }
                        else
                        {
                            // Non-length values are parsed without rounding. A stored text with
                            // decimals depends on how ZalriVia_ConvertClass.ToInt32 treats it.
                            return ZalriVia_ConvertClass.ToInt32(sReturnedSettingValue);
                        }
                    }
                    catch (System.Exception oException)
                    {
                        oException.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            System.Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            System.Console.WriteLine(oException.ToString());
                        }
                        return iErrorEventTriggered;
                    }
                }
                else
                {
                    return iErrorEventTriggered;
                }

            }
            else
            {
                return iErrorEventTriggered;
            }
        }

        /// <summary>
        /// Reads one setting as a float. Lengths come back in the current display unit. Every
        /// failure path returns fErrorEventTriggered.
        /// </summary>
        public float DigSet_ReturnFloatValue(string sPathToRead, bool bLengthMeasurementIncoming)
        {
            Object sReturnedSettingValue = new Object();

            string sReturnedDESC_Of_CurrentExcavatorName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sReturnedDESC_Of_CurrentExcavatorName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting(sPathToRead, sReturnedDESC_Of_CurrentExcavatorName, ref sReturnedSettingValue, ref bOperationSuccessful);


                if (bOperationSuccessful == true)
                {
                    try
                    {
                        if (bLengthMeasurementIncoming == true)
                        {
                            return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(sReturnedSettingValue));
                        }
                        else
                        {
                            return ZalriVia_ConvertClass.ToSingle(sReturnedSettingValue);
                        }
                    }
                    catch (System.Exception oException)
                    {
                        oException.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            System.Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            System.Console.WriteLine(oException.ToString());
                        }
                        return fErrorEventTriggered;
                    }
                }
                else
                {
                    return fErrorEventTriggered;
                }

            }
            else
            {
                return fErrorEventTriggered;
            }
        }

        /// <summary>
        /// Reads one setting as a bool. The second parameter is never read. A failed lookup, read
        /// or conversion returns false, which a caller cannot tell apart from a stored false.
        /// </summary>
        public bool DigSet_ReturnBoolValue(string sPathToRead, bool bDoNotWorry_DoesNothingHere)
        {
            Object sReturnedSettingValue = new Object();
            bool bValueReturned;

            string sReturnedDESC_Of_CurrentExcavatorName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sReturnedDESC_Of_CurrentExcavatorName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting(sPathToRead, sReturnedDESC_Of_CurrentExcavatorName, ref sReturnedSettingValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    try
                    {

                        // The read value is handed to GetBooleanFromObject, which turns it into a
                        // bool. This is the read-back path for the "True" and "false" texts
                        // written as defaults.
                        bValueReturned = GetBooleanFromObject(sReturnedSettingValue);

                    }
                    catch (System.Exception oException)
                    {
                        oException.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            System.Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            System.Console.WriteLine(oException.ToString());
                        }
                        // A conversion failure is treated as false.
                        bValueReturned = false;// this is an entirely wrong situation to be fair.
                    }
                }
                else
                {
                    return false;
                    // this is an entirely wrong situation to be fair.
                }
            }
            else
            {
                return false;
                // this is an entirely wrong situation to be fair.
            }

            return bValueReturned;
        }


        #endregion Generic Functions into and from Digging IO Class
        #endregion Storage of Settings related to Setting up made Menu for the Excavator at Hand or All Excavators

        #region Additions of Settings such as Diagging Window Color, location of Laser or GNSS vs. Bucket and ZalriVia Form!

        #region Additions of Settings such as Diagging Window Color ----- 10x

        /// <summary>
        /// sExcavatorNameIncoming is not optional. String of Excavator Name should be provided. 
        /// </summary>
        public bool WriteDiggingWindowColor(string sExcavatorNameIncoming, ColorToShow ColorToShow_Incoming)
        {
            // Unlike the DigSet_ methods, this targets the excavator passed in, not
            // sVALUE_DPS_CurrentExcavator. The enum value is passed to StoreSingleSetting as is,
            // not turned into text.
            string sFileOfExcavatorToOperateOn = "";

            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sDiggingWindowColor_FileName.txt", ColorToShow_Incoming, sFileOfExcavatorToOperateOn, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// sExcavatorNameIncoming is not optional. String of Excavator Name should be provided.
        /// </summary>
        public ColorToShow Read_DiggingWindowColor(string sExcavatorNameIncoming)
        {
            Object sReturnedSettingValue = new Object();

            // When night mode is off, Regular is returned without touching the file. A colour
            // written earlier only takes effect while SETTINGS_bNightModeEnabled is true.
            if (MainMenuForm.SETTINGS_bNightModeEnabled == false)
            {
                return ZalriVia.ColorToShow.Regular;
            }
            string sFileOfExcavatorToOperateOn = "";
            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful == true)
            {
                ReadSingleSetting("sDiggingWindowColor_FileName.txt", sFileOfExcavatorToOperateOn, ref sReturnedSettingValue, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // This is a direct unbox to ColorToShow. It only succeeds if the setting
                        // reads back as that enum type. Any other type throws and falls back to
                        // Regular.
                        return (ColorToShow)sReturnedSettingValue;
                    }
                    catch (System.Exception oException)
                    {
                        oException.ToString();
                        return ZalriVia.ColorToShow.Regular;
                    }
                }
                else
                {
                    return ZalriVia.ColorToShow.Regular;
                }
            }
            else
            {
                return ZalriVia.ColorToShow.Regular;
            }
        }
        #endregion Additions of Settings such as Diagging Window Color ----- 10x

        #region Additions of Settings such as location of Laser or GNSS vs. Bucket and ZalriVia Form! ----- 20x
        /// <summary>
        /// Stores the reference point as a Vector3 object for the named excavator.
        /// </summary>
        public bool WriteLengthReferencePoint(string sExcavatorNameIncoming, Microsoft.DirectX.Vector3 vPosIncoming)
        {
            string sFileOfExcavatorToOperateOn = "";

            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sLengthReferencePoint_FileName.txt", vPosIncoming, sFileOfExcavatorToOperateOn, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return true;
                }
                return false;
            }
            return false;
        }


        public Microsoft.DirectX.Vector3 Read_LengthReferencePoint(string sExcavatorNameIncoming)
        {
            Object sReturnedSettingValue = new Object();
            // Only kept if the read succeeds but the cast throws. In that case it is replaced by
            // the NaN vector.
            Vector3 vReturnedSettingValue = new Vector3();

            string sFileOfExcavatorToOperateOn = "";
            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful == true)
            {
                ReadSingleSetting("sLengthReferencePoint_FileName.txt", sFileOfExcavatorToOperateOn, ref sReturnedSettingValue, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // Unboxing needs the stored object to be a Vector3. Any other type throws
                        // and produces the NaN vector.
                        vReturnedSettingValue = (Microsoft.DirectX.Vector3)sReturnedSettingValue;
                    }
                    catch (System.Exception oException)
                    {
                        oException.ToString();
                        // A failure is signalled by a vector with all three parts NaN rather than
                        // by zero. (0,0,0) stays a valid stored point, so callers should check
                        // with float.IsNaN.
                        vReturnedSettingValue = new Vector3(float.NaN, float.NaN, float.NaN);
                    }
                }
                else
                {
                    return new Vector3(float.NaN, float.NaN, float.NaN);
                }
            }
            else
            {
                return new Vector3(float.NaN, float.NaN, float.NaN);
            }
            return vReturnedSettingValue;
        }
        #endregion Additions of Settings such as location of Laser or GNSS vs. Bucket and ZalriVia Form! ----- 20x 
        
        #region Additions of Settings such as part of the Bucket ----- 50x
        /// <summary>
        /// File name shared by Write_PartOfBucket and Read_PartOfBucket. Changing it makes values
        /// stored under the old name unreachable.
        /// </summary>
        const string s_PartOfBucket_FileName = "s_PartOfBucket_FileName.txt";
        /// <summary>
        /// sExcavatorNameIncoming is not optional. String of Excavator Name should be provided. 
        /// </summary>
        public bool Write_PartOfBucket(string sExcavatorNameIncoming, PartOfBucketTipToUse PartOfBucketTipToUse_Incoming)
        {
            string sFileOfExcavatorToOperateOn = "";

            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                // The enum is stored as is, and Read_PartOfBucket unboxes it straight back.
                StoreSingleSetting(s_PartOfBucket_FileName, PartOfBucketTipToUse_Incoming, sFileOfExcavatorToOperateOn, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// sExcavatorNameIncoming is not optional. String of Excavator Name should be provided.
        /// </summary>
        public PartOfBucketTipToUse Read_PartOfBucket(string sExcavatorNameIncoming)
        {
            Object sReturnedSettingValue = new Object();
            PartOfBucketTipToUse PartOfBucketTipToUse_ReturnedValue;
            string sFileOfExcavatorToOperateOn = "";

            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful == true)
            {
                ReadSingleSetting(s_PartOfBucket_FileName, sFileOfExcavatorToOperateOn, ref sReturnedSettingValue, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // A stored value of another type throws and is replaced by Middle.
                        PartOfBucketTipToUse_ReturnedValue = (PartOfBucketTipToUse)sReturnedSettingValue;
                    }
                    catch (System.Exception oException)
                    {
                        oException.ToString();
                        // Middle is the fallback for every failure path of this read.
                        PartOfBucketTipToUse_ReturnedValue = PartOfBucketTipToUse.Middle;
                    }
                }
                else
                {
                    return PartOfBucketTipToUse.Middle;
                }
            }
            else
            {
                return PartOfBucketTipToUse.Middle;
            }

            return PartOfBucketTipToUse_ReturnedValue;
        }
        #endregion  Additions of Settings such as part of the Bucket ----- 50x

        #region Additions of Settings such as distance between excavator base and Antenna ----- 60x
        /// <summary>
        /// File name shared by the antenna-distance write and read.
        /// </summary>
        const string s_DistanceExcavator_FileName = "s_DistanceExcavator_FileName.txt";
        /// <summary>
        /// sExcavatorNameIncoming is not optional. String of Excavator Name should be provided. 
        /// </summary>
        public bool Write_DistanceExcavator(string sExcavatorNameIncoming, int DistanceExcavatorTipToUse_Incoming)
        {
            string sFileOfExcavatorToOperateOn = "";

            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting(s_DistanceExcavator_FileName, DistanceExcavatorTipToUse_Incoming, sFileOfExcavatorToOperateOn, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// sExcavatorNameIncoming is not optional. String of Excavator Name should be provided.
        /// </summary>
        public int Read_DistanceExcavator(string sExcavatorNameIncoming)
        {
            Object sReturnedSettingValue = new Object();
            int DistanceExcavatorTipToUse_ReturnedValue;
            string sFileOfExcavatorToOperateOn = "";

            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful == true)
            {
                ReadSingleSetting(s_DistanceExcavator_FileName, sFileOfExcavatorToOperateOn, ref sReturnedSettingValue, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // Unboxing to int only succeeds for a boxed Int32. Any other stored type,
                        // including a text number, throws and gives 50.
                        DistanceExcavatorTipToUse_ReturnedValue = (int)sReturnedSettingValue;
                    }
                    catch (System.Exception oException)
                    {
                        oException.ToString();
                        // 50 is the fallback on every failure path of this read.
                        DistanceExcavatorTipToUse_ReturnedValue = 50;
                    }
                }
                else
                {
                    return 50;
                }
            }
            else
            {
                return 50;
            }
            return DistanceExcavatorTipToUse_ReturnedValue;
        }
        #endregion Additions of Settings such as distance between excavator base and Antenna ----- 60x

        #region Additions of Settings such as position of Calveza/ZalriVia Process Form ----- 30x

        /// <summary>
        /// File name shared by the form-location write and read.
        /// </summary>
        const string sCalvezaOrZalriViaFormLocation = "sCalvezaOrZalriViaFormLocation_FileName.txt";


        /// <summary>
        /// Stores the form position as a System.Drawing.Point for the named excavator.
        /// </summary>
        public bool WriteCalvezaOrZalriViaFormLocation(string sExcavatorNameIncoming, Point pointIncoming)
        {
            string sFileOfExcavatorToOperateOn = "";

            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting(sCalvezaOrZalriViaFormLocation, pointIncoming, sFileOfExcavatorToOperateOn, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return true;
                }
                return false;
            }
            return false;
        }


        public Point Read_CalvezaOrZalriViaFormLocation(string sExcavatorNameIncoming)
        {
            Object pointReturned = new Object();
            Point pointValueReturned;

            string sFileOfExcavatorToOperateOn = "";
            //This call will populate the above variable and the field relevant to the title of the dropdowned. 
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileOfExcavatorToOperateOn, ref iExcavatorIDnumber);
            if (bOperationSuccessful == true)
            {
                ReadSingleSetting(sCalvezaOrZalriViaFormLocation, sFileOfExcavatorToOperateOn, ref pointReturned, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // Unboxing needs the stored object to be a Point. Any other type throws
                        // and the fallback is used.
                        pointValueReturned = (Point)pointReturned;
                    }
                    catch (System.Exception oException)
                    {
                        oException.ToString();
                        // (540, 30) is the fallback position on every failure path.
                        pointValueReturned = new Point(540, 30);
                    }
                }
                else
                {
                    return new Point(540, 30);
                }
            }
            else
            {
                return new Point(540, 30);
            }
            return pointValueReturned;
        }
        #endregion Additions of Settings such as position of Calveza/ZalriVia Process Form ----- 30x
        #endregion Additions of Settings such as Diagging Window Color, location of Laser or GNSS vs. Bucket and ZalriVia Form!

        #region Additions of Settings concerning the OneTouch Menu

        /// <summary>
        /// These flags go into the single file ZalriVia_Settings.dat, not into a per-excavator
        /// file, so they apply to every excavator. Each key in sName is paired by position with its
        /// value in desc. The result of the store is not returned to the caller.
        /// </summary>
        public void Write_OneTouchMenu(bool bEnableOneTouchReferencing, bool bEnableOneTouchLengthReferencing)
        {
            object[] sName = new object[2];
            object[] desc = new object[2];


            sName[0] = "bOneTouchReferencing";
            desc[0] = bEnableOneTouchReferencing;

            sName[1] = "bOneTouchLengthReferencing";
            desc[1] = bEnableOneTouchLengthReferencing;

            // bOperationSuccessful is set by this call but not checked here.
            StoreMultipleSettings(sName, desc, "ZalriVia_Settings.dat", ref bOperationSuccessful);

        }


        /// <summary>
        /// Reads both flags from ZalriVia_Settings.dat. It returns true when at least one is
        /// enabled, and false when both are off or the read fails. On failure both out values are
        /// false.
        /// </summary>
        public bool Read_OneTouchMenu(out bool bOneTouchReferencing, out bool bOneTouchLengthReferencing)
        {
            // Replaced by ReadMultipleSettings. Its results come back in the same order as the
            // keys in desc.
            object[] iID = new object[0];
            object[] desc = new object[2];
            desc[0] = "bOneTouchReferencing";
            desc[1] = "bOneTouchLengthReferencing";

            ReadMultipleSettings(desc, "ZalriVia_Settings.dat", ref iID, ref bOperationSuccessful);
            if (bOperationSuccessful == true)
            {
                // These are direct unboxes. If either stored value is not a bool, or fewer than
                // two values come back, this throws and is not caught here.
                bOneTouchReferencing = (bool)iID[0];
                bOneTouchLengthReferencing = (bool)iID[1];
                if (bOneTouchReferencing || bOneTouchLengthReferencing)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                bOneTouchReferencing = false;
                bOneTouchLengthReferencing = false;
                return false;
            }
        }
        #endregion Additions of Settings concerning the OneTouch Menu

    }
}
