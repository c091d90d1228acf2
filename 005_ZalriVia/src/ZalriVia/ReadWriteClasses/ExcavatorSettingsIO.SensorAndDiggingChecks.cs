using System;
using System.Linq;
using System.Linq.Expressions;
using System.Diagnostics;

using TorlaLin;
using TorlaLin.ReadWriteClasses;
using TorlaLin.Mathematics;
using TorlaLin.Forms.MainMenu;


using TorlaLin.Forms;

using ZalriVia.GnssPositioning;
using ZalriVia.Geodesy;
using ZalriVia.Business.Entities;
using System.Data.SqlClient;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Business.Kinematics;

//the operation success on all read methods are not taken account of, as this will not change anything

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        #region sensorError

        /// <summary>
        /// Check sensor values
        /// </summary>
        /// <param name="sExcavatorNameIncoming"></param>
        /// <param name="sErrorMessages"></param>
        public void CheckSensorValues(string sExcavatorNameIncoming, ref string[] sErrorMessages, MainMenuForm mainMenuForm)
        {
            //check if pitchandroll on and if pitch and roll sensor not is defined that alert user that should be defined, and hence IMU is used instead
            CheckPitchAndRollOK(sExcavatorNameIncoming, ref sErrorMessages, mainMenuForm);
            //If Boom sensor does exist
            if (DoesSensorAlreadyExistInSystem(sBoomSensorString))
            {
                //if Boom have not been calibrated
                if (!ReadStandardAngleSensorCalibrated(sExcavatorNameIncoming, BoomSensorString))
                {
                    //add a non calibrated boom sensor to the string
                    string[] newArray2 = new string[sErrorMessages.Length + 1];

                    // Arrays cannot grow, so each new message copies the old array into one a slot
                    // longer and appends at the end. Example: with 2 messages, the new array has 3
                    // slots and the new text lands at index 2.
                    for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                    {
                        newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                    }
                    newArray2[sErrorMessages.Length] = sBoomSensorNotCalibrated;

                    // The ref parameter is replaced, so the caller sees the longer array and any
                    // earlier messages stay in order.
                    sErrorMessages = newArray2;
                }
            }
            else //No sensor at all is mounted in the system for the boom
            {
                //add no sensor for boom in the string
                string[] newArray2 = new string[sErrorMessages.Length + 1];

                // Same copy-and-append as above, used when no boom sensor exists at all.
                for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                {
                    newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                }
                // A missing boom sensor is reported instead of, never together with, an
                // uncalibrated one.
                newArray2[sErrorMessages.Length] = sNoBoomSensorInSystem;

                sErrorMessages = newArray2;
            }

            //If the system has got an artic boom mounted then we should see more sensors
            if (ReadArticBoomBool(sVALUE_DPS_CurrentExcavator, mainMenuForm))
            {
                //i.e. if the excavator being looked inside the properties in the GPRS connected ols setting, has the call of ArticBoom
                if (DoesSensorAlreadyExistInSystem(sArticBoomSensorString) && ReadArticBoomBool(sExcavatorNameIncoming, mainMenuForm))
                {
                    //i.e. an artic boom is defined in system now, and the current excavator should have an artic boom sensor mounted
                    //then check that the artic boom has been calibrated for the current connected excavator
                    if (!ReadStandardAngleSensorCalibrated(sExcavatorNameIncoming, ArticBoomSensorString))
                    {
                        //we should tell the user that the artic boom must be calibrated for this excavator to function completely
                        //we have to add a notcalibrateed artic boom sensor in the sarray of nonmounted sensors
                        string[] newArray2 = new string[sErrorMessages.Length + 1];

                        // Copy the existing messages so the artic boom message is appended after
                        // them.
                        for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                        {
                            newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                        }
                        newArray2[sErrorMessages.Length] = sArticBoomSensorNotCalibrated;

                        sErrorMessages = newArray2;
                    }
                }
                else if (ReadArticBoomBool(sExcavatorNameIncoming, mainMenuForm))
                {
                    //With no artic boom sensor mounted at all in the system for any of the other connected excavator with artic boom exp c313 and c348
                    string[] newArray2 = new string[sErrorMessages.Length + 1];

                    // Reached only when the current excavator has an artic boom but no artic boom
                    // sensor exists in the system.
                    for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                    {
                        newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                    }
                    newArray2[sErrorMessages.Length] = sNoArticBoomSensorInSystem;

                    sErrorMessages = newArray2;
                }
            }


            //loading wheeloader or a harvester from operator choice

            //if the arm sensor does exist in the list
            if (DoesSensorAlreadyExistInSystem(sArmSensorString))
            {
                //have to check if angle is not mounted on main arm for a PC/DOS
                if (mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.WheelLoader && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DemoWheelLoader && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DemoDoser && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.Doser && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DemoDredger && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.Dredger && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
                {
                    //if the arm sensor is not yet calibrated
                    if (!ReadStandardAngleSensorCalibrated(sExcavatorNameIncoming, ArmSensorString) && !ReadStandardAngleSensorCalibrated(sExcavatorNameIncoming, ArmLaserSensorString))
                    {
                        //add a notcalibrateed armsensor in the sarray of nonmounted sensors
                        string[] newArray2 = new string[sErrorMessages.Length + 1];

                        // Either an arm angle sensor or an arm laser sensor counts as calibrated;
                        // the message is added only when both are uncalibrated.
                        for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                        {
                            newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                        }
                        newArray2[sErrorMessages.Length] = sArmSensorNotCalibrated;

                        sErrorMessages = newArray2;
                    }
                }
            }//otherwise if the armlasersensor exists and the armsensor was non existant, then the following code is performed
            else if (DoesSensorAlreadyExistInSystem(sArmLaserSensorString))
            {
                //only applicable for PC systems 2D and 2DWallPlacement
                if (mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.WheelLoader && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DemoWheelLoader && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DemoDoser && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.Doser && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DemoDredger && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.Dredger && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool &&
                    mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool && mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
                {
                    //now if it is a harvester we only have to check that arm laer sensor is calibrated but on top of this we have claird the lengthz
                    //not for harvesters
                    if (!UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
                    {
                        //use the positioningverifier method to check other conditions as laser lengths are set
                        if (!ReadLaserSensor_FirstDistanceValuesStored(GetCurrentExcavatorName) && !ReadLaserSensor_SecondDistanceValuesStored(GetCurrentExcavatorName))
                        {
                            //add a notcalibrateed armsensor in the sarray of nonmounted sensors
                            string[] newArray2 = new string[sErrorMessages.Length + 1];

                            // Both laser lengths missing give one combined message rather than the
                            // two single ones below.
                            for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                            {
                                newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                            }
                            newArray2[sErrorMessages.Length] = sArmLaserLengthsNotSet;

                            sErrorMessages = newArray2;
                        }
                        else if (!ReadLaserSensor_FirstDistanceValuesStored(GetCurrentExcavatorName))
                        {
                            //add a notcalibrateed armsensor in the sarray of nonmounted sensors
                            string[] newArray2 = new string[sErrorMessages.Length + 1];

                            // Reached only when the second laser length is stored and the first is
                            // not.
                            for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                            {
                                newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                            }
                            newArray2[sErrorMessages.Length] = sFirstArmLaserLengthNotSet;

                            sErrorMessages = newArray2;
                        }
                        else if (!ReadLaserSensor_SecondDistanceValuesStored(GetCurrentExcavatorName))
                        {
                            //add a notcalibrateed armsensor in the sarray of nonmounted sensors
                            string[] newArray2 = new string[sErrorMessages.Length + 1];

                            // Reached only when the first laser length is stored and the second is
                            // not.
                            for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                            {
                                newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                            }
                            newArray2[sErrorMessages.Length] = sSecondArmLaserLengthNotSet;

                            sErrorMessages = newArray2;
                        }
                    }


                    //otherwise if the arm laser sensor has not been set. Note that it would only be unset if the other 2 checks where valid.
                    //In other words, if the property has been set as false, then other 2 checks does not have to be in effect
                    if (!ReadStandardAngleSensorCalibrated(sExcavatorNameIncoming, ArmLaserSensorString) && !ReadStandardAngleSensorCalibrated(sExcavatorNameIncoming, ArmSensorString))
                    {
                        //add a notcalibrateed armsensor in the sarray of nonmounted sensors
                        string[] newArray2 = new string[sErrorMessages.Length + 1];

                        // The laser sensor calibration is checked independently of the length
                        // checks, so length and calibration messages can both be added.
                        for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                        {
                            newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                        }
                        newArray2[sErrorMessages.Length] = sArmLaserSensorNotCalibrated;

                        sErrorMessages = newArray2;
                    }
                }
            }
            else //otherwise if there is no machineControlSensor to measure the angle of the arm, then add an armSensor in the sarray of nonmounted sensors          
            {
                // Reached when neither an arm sensor nor an arm laser sensor exists; unlike the
                // branches above, this applies in every mode.
                string[] newArray2 = new string[sErrorMessages.Length + 1];

                for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                {
                    newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                }
                newArray2[sErrorMessages.Length] = sNoArmSensorInSystem;

                sErrorMessages = newArray2;
            }
            //load a bucket (2DWP and PC and wheeloader and  DOS, but not a harvester)
            //if bucket in system exists
            if (DoesSensorAlreadyExistInSystem(sBucketSensorString))
            {
                //if there is at least one bucket for the excavator currently being checked for calibraiton
                if (NumberOfBuckets() > 0)
                {
                    //if the bucket being read is not calibrated, then 

                    if (!ReadStandardAngleSensorCalibrated(sExcavatorNameIncoming, BucketSensorString))
                    {
                        // A bucket sensor mounted directly on the bucket may skip the
                        // sensor-calibration message when the global option allows it, but the
                        // bucket itself must still be calibrated; otherwise the sensor message is
                        // added instead.
                        if (TorlaLin.Forms.MainMenu.MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && (ReadBucketSensorPlacement(GetCurrentExcavatorName, true)) == BucketSensorPlacementDirectlyOnBucket)
                        {
                            //in this scensario we are being eased the problem of not insisting on calibration, BUT IT HAS TO BE CALIRBATED LATER
                            //In other words only if the sensor is calibrated at all should the programme tolerate it
                            if (!ReadBoolBucketCalibrated(ReadCurrentBucket()))
                            {
                                //add a notcalibrateed bucket in the sarray of nonmounted sensors
                                string[] newArray2 = new string[sErrorMessages.Length + 1];

                                for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                                {
                                    newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                                }
                                newArray2[sErrorMessages.Length] = sBucketNotCalibrated;

                                sErrorMessages = newArray2;
                                // Returning here stops the check, so nothing after the bucket
                                // section adds further messages once a bucket problem is reported.
                                return;
                            }
                        }
                        else
                        {
                            //add a notcalibrateed bucketsensor in the sarray of nonmounted sensors
                            string[] newArray2 = new string[sErrorMessages.Length + 1];

                            for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                            {
                                newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                            }
                            newArray2[sErrorMessages.Length] = sBucketSensorNotCalibrated;

                            sErrorMessages = newArray2;
                            // The uncalibrated bucket sensor message ends the check; the bucket
                            // calibration itself is not reported in the same pass.
                            return;
                        }
                    }
                    else
                    {
                        // Repeats the outer bucket-count test, so with zero buckets no bucket
                        // message is ever added, even when the sensor is calibrated.
                        if (NumberOfBuckets() > 0)
                        {
                            if (!ReadBoolBucketCalibrated(ReadCurrentBucket()))
                            {
                                //add a notcalibrateed bucket in the sarray of nonmounted sensors
                                string[] newArray2 = new string[sErrorMessages.Length + 1];

                                for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                                {
                                    newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                                }
                                newArray2[sErrorMessages.Length] = sBucketNotCalibrated;

                                sErrorMessages = newArray2;
                                // Only the first bucket problem is reported, so later checks in
                                // this method are skipped.
                                return;
                            }
                        }
                    }
                }
            }
            else //no bucket sensor in system at all
            {
                //add a nobucketsensorinsystem in the sarray of nonmounted sensors
                string[] newArray2 = new string[sErrorMessages.Length + 1];

                // Added whenever no bucket sensor exists, independent of the machine mode.
                for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                {
                    newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                }
                newArray2[sErrorMessages.Length] = sNoBucketSensorInSystem;

                sErrorMessages = newArray2;
            }


            //Masterrotation sensor should also be considered on machine control angle, however M 47 was not identifice
            //robot rotation sensor not considered as none of the M44 and M46 are using robot rotation.
            //no manual values for the angles

            //no compass calibration value is considered, as a manual mounte made (enabled/disabled) compass by the operator suffice.

        }


        /// <summary>
        /// Check sensor values
        /// </summary>
        /// <param name="sExcavatorNameIncoming"></param>
        /// <param name="sErrorMessages"></param>
        private void CheckPitchAndRollOK(string sExcavatorNameIncoming, ref string[] sErrorMessages, MainMenuForm mainMenuForm)
        {


            #region internalTiltSensor           
            //check the inclination of machine on a 0 to 360 degree scale
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm) && ReadUseBuiltInPitchAndRoll(sExcavatorNameIncoming, mainMenuForm))
            {
                //if the initial gnss location to gnss inclinometer distance has not been specified,
                //then sensor inclination cannot be claried by the system with the used pitch and roll configuration
                if (!ReadGNSSTemporarilyMountedSet(sExcavatorNameIncoming))
                {
                    //add a string to the suve way of not close the system before claird of sensor and this serial port for this one
                    //VERY IMPORTANT TO CALIBRATED CTS90 PITCHROLL FIRST TIME (LIGHT) SENSOR
                    string[] newArray2 = new string[sErrorMessages.Length + 1];

                    // Each built-in tilt check below appends one message and returns, so the
                    // operator is shown these steps one at a time, in this order.
                    for (int i = 0; i < sErrorMessages.Length; i++)
                    {
                        newArray2[i] = sErrorMessages[i];

                    }
                    newArray2[sErrorMessages.Length] = GNSSTemporarilyMounted;

                    sErrorMessages = newArray2;
                    // The return also skips the compass and pitch/roll checks in the else branch,
                    // which only run when the built-in sensor is not used.
                    return;
                }
                //if the direction from the GNSS coordinate to the local centre for the local slopes sensor is not determined
                else if (!ReadGNSSLogoDirectionSet(sExcavatorNameIncoming))
                {
                    //add a string to the suve way of not close the system before claird of sensor and this serial port for this one
                    //VERY IMPORTANT TO CALIBRATED CTS90 PITCHROLL FIRST TIME (LIGHT) SENSOR
                    string[] newArray2 = new string[sErrorMessages.Length + 1];

                    for (int i = 0; i < sErrorMessages.Length; i++)
                    {
                        newArray2[i] = sErrorMessages[i];

                    }
                    // Checked only after the temporary-mount setting is stored.
                    newArray2[sErrorMessages.Length] = GNSSLogoFacingNotSet;

                    sErrorMessages = newArray2;
                    return;
                }
                //if the direction from the GNSS coordinate to the local centre for the local slopes sensor is not determined
                else if (!ReadGNSSConnectorDirectionSet(sExcavatorNameIncoming))
                {
                    //add a string to the suve way of not close the system before claird of sensor and this serial port for this one
                    //VERY IMPORTANT TO CALIBRATED CTS90 PITCHROLL FIRST TIME (LIGHT) SENSOR
                    string[] newArray2 = new string[sErrorMessages.Length + 1];

                    for (int i = 0; i < sErrorMessages.Length; i++)
                    {
                        newArray2[i] = sErrorMessages[i];

                    }
                    // Checked only after the logo direction is stored.
                    newArray2[sErrorMessages.Length] = GNSSConnectorFacingNotSet;

                    sErrorMessages = newArray2;
                    return;
                }
                //if the internal inclination is temporarily mounted and if the user has not asked if he wish to automatically calibrateed
                //the GNSSPitch and roll sensor
                else if (ReadGNSSTemporarilyMounted(sExcavatorNameIncoming) && !mainMenuForm.GNSSPitchAndRollCalibrationAsked)
                {
                    //add a string to the suve way of not close the system before claird of sensor and this serial port for this one
                    //VERY IMPORTANT TO CALIBRATED CTS90 PITCHROLL FIRST TIME (LIGHT) SENSOR
                    string[] newArray2 = new string[sErrorMessages.Length + 1];

                    for (int i = 0; i < sErrorMessages.Length; i++)
                    {
                        newArray2[i] = sErrorMessages[i];

                    }
                    // The ask message is shown once; after the form records that calibration was
                    // asked, this branch is no longer taken.
                    newArray2[sErrorMessages.Length] = AskInternalPitchRollSensorDirectionNotCalibrated;

                    sErrorMessages = newArray2;
                    return;
                }
                //if the built-in inclinometer has not been calibrated
                else if (!mainMenuForm.ex.ReadBuiltInSensorCalibrated(sExcavatorNameIncoming, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber))
                {
                    //add a string to the suve way of not close the system before claird of sensor and this serial port for this one
                    //VERY IMPORTANT TO CALIBRATED CTS90 PITCHROLL FIRST TIME (LIGHT) SENSOR
                    string[] newArray2 = new string[sErrorMessages.Length + 1];

                    for (int i = 0; i < sErrorMessages.Length; i++)
                    {
                        newArray2[i] = sErrorMessages[i];

                    }
                    newArray2[sErrorMessages.Length] = InternalPitchRollSensorNotCalibrated;

                    sErrorMessages = newArray2;
                    return;
                }
            }

            #endregion

            //not the builtin inclinometer sensor is used and it is therefore checked that the traditional compass sensors are calrated. 
            else
            {
                #region loading wheeloader or doser or dredger


                // For wheel loaders, dozers, dredgers and drain plows any of these sensors makes
                // the pitch/roll calibration required.
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                {
                    //if the pitchroll compass or
                    if (DoesSensorAlreadyExistInSystem(PitchRollCompassSensorString) || DoesSensorAlreadyExistInSystem(PitchRollSensorString) || DoesSensorAlreadyExistInSystem(ArmLaserSensorString) || DoesSensorAlreadyExistInSystem(ArmSensorString))
                    {
                        bool bCalibrated = false;
                        // Stays false unless the read sets it, so a failed read is reported as not
                        // calibrated.
                        ReadBoolPitchRollCalibrated(sExcavatorNameIncoming, ref bCalibrated);

                        //if the boom/arm is not set as not calibrated by the operator
                        if (bCalibrated == false)
                        {
                            //add a notcalibrateed compass sensor in the sarray of nonmounted sensors
                            //if the pitch and roll compass is mounted but not yet calibrated,then alert the user of this
                            string[] newArray2 = new string[sErrorMessages.Length + 1];
                            for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                            {
                                newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                            }
                            newArray2[sErrorMessages.Length] = sPitchRollCompassSensorNotCalibrated;

                            sErrorMessages = newArray2;
                            // The return ends the check, but it only happens when the message is
                            // added.
                            return;
                        }
                    }
                    //NOTE NO RETURN STATEMENT IN THIS STATEMENT, BECAUSE THIS IS NOT AN ASK TO CHANGE THE CHEIN
                }
                else//otherwise if the system
                {
                    //if the pitch roll sensor is mounted and if it is not calibrated
                    if (DoesSensorAlreadyExistInSystem(PitchRollSensorString))
                    {
                        bool bCalibrated = false;
                        // Starts false so a failed read counts as not calibrated.
                        ReadBoolPitchRollCalibrated(sExcavatorNameIncoming, ref bCalibrated);

                        //if the boom/arm is not set as not calibrated by the operator
                        //then alert
                        if (bCalibrated == false)
                        {
                            //TAKES A WHY TO GO DOWN HERE, but the difference lies in the last one. that the text bPitchrollcompassadded it true
                            //therefore add a notcalibrateed pitch roll sensor in the sarray of nonmounted sensors
                            //it is attributed controlling pitch and roll sensors via pitch/roll/compass angle sensors, or when only pitch 
                            //roll sensors exist, then add notroll sensor.                       
                            string[] newArray2 = new string[sErrorMessages.Length + 1];
                            for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                            {
                                newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                            }
                            newArray2[sErrorMessages.Length] = sPitchRollSensorNotCalibrated;

                            sErrorMessages = newArray2;
                        }
                    }
                    //if the pitchroll compass angle sensor does exist
                    if (DoesSensorAlreadyExistInSystem(PitchRollCompassSensorString))
                    {
                        bool bCalibrated = false;
                        // Both flags start false and are set by the reads below.
                        bool bCalibratedAll = false;


                        //the compass has to be calibrated for the excavator 
                        //currently being checked with this method
                        if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Excavator2D)
                        {
                            // Compass calibration is only demanded in Excavator2D mode; every
                            // other mode treats it as done.
                            bCalibratedAll = mainMenuForm.ex.ReadCompassCalibratedNewMethod(mainMenuForm.ex.GetCurrentExcavatorName);
                        }
                        else
                        {
                            bCalibratedAll = true;
                        }



                        //the internal inclination sensor has to be calibrated to claim benefit of tilt compensation to compass
                        ReadBoolPitchRollCalibrated(sExcavatorNameIncoming, ref bCalibrated);

                        //Only when the compass is activated from the mainmenu should the calibrated compass and pitch/roll be claried by the system
                        //FORCE TILT COMPASS ON WITH ALREADYDEFINED SENSOR...FORCE CALIBRATION AT ONCE.
                        bool bCompassEnabled = false;
                        //ReadCompassEnabeled checks the property taht ... with PrecisionGNSS typically indicates that the user is beiung forced 
                        //typically to use compass    
                        ReadCompassEnabeled(sExcavatorNameIncoming, ref bCompassEnabled, ref bOperationSuccessful);

                        // Pitch and roll being on makes the pitch/roll calibration required; the
                        // compass-enabled flag makes the compass calibration required.
                        bool bPitchAndRollOn = false;
                        //check if the excavator uses pitch and rotation for the arm
                        bPitchAndRollOn = ReadPitchAndRollOn();

                        //if pitchrollcompass is not calibrated and is in use because pitchandroll is on
                        //or the compassways are instructed forcedly
                        if (((!bCalibrated && bPitchAndRollOn)) || (!bCalibratedAll && bCompassEnabled))
                        {

                            //if the pitch and roll compass is mounted but not yet calibrated
                            //add a notcalibrateed pitch roll compass sensor in the sarray of nonmounted sensors,
                            string[] newArray2 = new string[sErrorMessages.Length + 1];

                            for (int iSensorErrorCheck = 0; iSensorErrorCheck < sErrorMessages.Length; iSensorErrorCheck++)
                            {
                                newArray2[iSensorErrorCheck] = sErrorMessages[iSensorErrorCheck];
                            }
                            // The same message is used for both failure reasons, and it may follow
                            // the pitch/roll message added above.
                            newArray2[sErrorMessages.Length] = sPitchRollCompassSensorNotCalibrated;

                            sErrorMessages = newArray2;
                        }
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// read if the pitch roll sensor is included ion xml file
        /// </summary>
        /// <returns></returns>
        public bool PitchRollSensorIncluded()
        {
            //check if either a compass sensor or PRC sensor is mounted
            if (DoesSensorAlreadyExistInSystem(PitchRollSensorString) || DoesSensorAlreadyExistInSystem(PitchRollCompassSensorString))
            {
                // Debug output only; the result depends only on whether either sensor exists.
                if (DebuggingToggler.bDEBUG_PRC)
                    Console.WriteLine("\nPitchRollSensorIncluded() returns 'true'");
                return true;
            }
            if (DebuggingToggler.bDEBUG_PRC)
                Console.WriteLine("\nPitchRollSensorIncluded() returns 'false'");
            return false;
        }

        #endregion

        #region DiggingDrivePath
        /// <summary>
        /// Full digging settings Check method
        /// </summary>
        public void DiggingSettingsCheck()
        {
            try
            {
                #region Initialise
                // The settings file name comes from the current excavator, not from a parameter.
                string sFileName = "";
                // On failure nothing is read or stored and the method does nothing.
                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sFileName, ref iExcavatorIDnumber);
                if (bOperationSuccessful)
                {
                    //It simply works by performing all the digging setting methods with a counter for each key
                    //Each digging setting class has a method for check and this is used tio continually call the 
                    //method that returns the path and also the value associated with these

                    //finish witht hte counter
                    iFirstTimeDiggingSettingsCounter = 0;

                    //initialise objects
                    objKeysFirstTimeDiggingSettingsCheck = new object[1000];
                    // Fixed 1000 slots; the section checks below write without a bound check, so
                    // more keys than that would throw and be caught below.
                    objValuesFirstTimeDiggingSettingsCheck = new object[1000];
                    #endregion

                    #region Process of getting key and value
                    #region GeneralSettingsCheck
                    // The sections run in this order, and each appends after the last using the
                    // shared counter reset above.
                    GeneralSettingsCheck();
                    #endregion

                    #region LevelDiggingSettingsCheck
                    LevelDiggingSettingsCheck();
                    #endregion

                    #region TrenchDiggingSettingsCheck
                    TrenchDiggingSettingsCheck();
                    #endregion

                    #region DualGradeDiggingSettingsCheck
                    DualGradeDiggingSettingsCheck();
                    #endregion

                    #region SingleGradeDiggingSettingsCheck
                    SingleGradeDiggingSettingsCheck();
                    #endregion

                    #region ProfileDiggingSettingsCheck
                    ProfileDiggingSettingsCheck();
                    #endregion

                    #region CanalDiggingSettingsCheck
                    CanalDiggingSettingsCheck();
                    #endregion

                    #region WallDiggingSettingsCheck
                    WallDiggingSettingsCheck();
                    #endregion

                    #region BucketDefinedDiggingSettingsCheck
                    BucketDefinedDiggingSettingsCheck();
                    #endregion
                    #endregion

                    #region Check the file and store necessary settings
                    //All the readings have now been performed and key and values has been made and now it should be 
                    //attempted to read these settings from the Digsetting file
                    //iterate over all keys and their value
                    //if they cannot be found in Digging setting file, then store keys and value in temporary array
                    object[] objKeysTemp = new object[objKeysFirstTimeDiggingSettingsCheck.Length];
                    // Sized like the full list so every key could fit if none is found in the
                    // file.
                    object[] objValuesTemp = new object[objValuesFirstTimeDiggingSettingsCheck.Length];

                    object objValueFromDigSetting = "";
                    // Counts only missing keys, so the temp arrays are packed from index 0 with
                    // nulls after.
                    int iKeyAndValueTempArrayCounter = 0;

                    for (int iTempKeyAndValueCounter = 0; iTempKeyAndValueCounter < objValuesFirstTimeDiggingSettingsCheck.Length; iTempKeyAndValueCounter++)
                    {
                        //if key or value has been assigned
                        if (objKeysFirstTimeDiggingSettingsCheck[iTempKeyAndValueCounter] != null)
                        {
                            //try to read the current path from the system
                            ReadSingleSetting(objKeysFirstTimeDiggingSettingsCheck[iTempKeyAndValueCounter], sFileName, ref objValueFromDigSetting, ref bOperationSuccessful);
                            // A failed read is taken to mean the key is absent from the file, so
                            // its default is queued for storage; existing values are never
                            // overwritten.
                            if (!bOperationSuccessful)
                            {
                                //if the operation is not successful, then
                                //then store the key myself, as the system stores this now because the key has not been found
                                objKeysTemp[iKeyAndValueTempArrayCounter] = objKeysFirstTimeDiggingSettingsCheck[iTempKeyAndValueCounter];
                                objValuesTemp[iKeyAndValueTempArrayCounter] = objValuesFirstTimeDiggingSettingsCheck[iTempKeyAndValueCounter];

                                // Keeps keys and values at the same index.
                                iKeyAndValueTempArrayCounter++;//add one to the counter
                            }
                        }
                    }

                    //At last, write all the settings in the Digging Setting file, as this is probably the first time that 
                    //there are any values in this file
                    StoreMultipleSettings(objKeysTemp, objValuesTemp, sFileName, ref bOperationSuccessful);
                    #endregion
                }
            }
            catch (Exception exc)
            {
                // Exceptions are swallowed; a failure leaves the file partly or not seeded without
                // telling the caller.
                if (DebuggingToggler.bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                    Console.WriteLine(exc.ToString());
                }
                exc.ToString();
            }
        }

        /// <summary>
        /// General setting check
        /// </summary>
        private void GeneralSettingsCheck()
        {
            //Check the general settings

            int iPathNumberCheck = 0;
            object objPath = "";

            // Each section reports paths by index until the end marker string is returned.
            while ((ReturnPath_SharedDiggingSettings(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_SharedDiggingSettings(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                // The path source is called twice per index, once to test for the end marker and
                // once to capture the key and default value.
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }

            // The index restarts for the second source, while the shared counter keeps growing.
            iPathNumberCheck = 0;

            while ((ReturnPath_Verification_And_TroubleShoot(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_Verification_And_TroubleShoot(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }
        }

        /// <summary>
        /// LevelDigging setting check
        /// </summary>
        private void LevelDiggingSettingsCheck()
        {
            //Check the LEVEL digging settings settings

            int iPathNumberCheck = 0;
            object objPath = "";

            while ((ReturnPath_LevelDigging(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_LevelDigging(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }
        }

        /// <summary>
        /// SingleGradeDigging setting check
        /// </summary>
        private void SingleGradeDiggingSettingsCheck()
        {
            //Check the SingleGrade digging settings settings

            int iPathNumberCheck = 0;
            object objPath = "";

            while ((ReturnPath_SingleGradeDigging(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_SingleGradeDigging(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }
        }

        /// <summary>
        /// DualGradeDigging setting check
        /// </summary>
        private void DualGradeDiggingSettingsCheck()
        {
            //Check the DualGrade digging settings settings

            int iPathNumberCheck = 0;
            object objPath = "";

            while ((ReturnPath_DualGradeDigging(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_DualGradeDigging(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }
        }

        /// <summary>
        /// TrenchDigging setting check
        /// </summary>
        private void TrenchDiggingSettingsCheck()
        {
            //Check the TrenchDigging digging settings settings

            int iPathNumberCheck = 0;
            object objPath = "";

            while ((ReturnPath_TrenchDigging(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_TrenchDigging(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }
        }

        /// <summary>
        /// ProfileDigging setting check
        /// </summary>
        private void ProfileDiggingSettingsCheck()
        {
            //Check the ProfileDigging digging settings settings

            int iPathNumberCheck = 0;
            object objPath = "";

            while ((ReturnPath_ProfileDigging(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_ProfileDigging(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }
        }

        /// <summary>
        /// CanalDigging setting check
        /// </summary>
        private void CanalDiggingSettingsCheck()
        {
            //Check the CanalDigging digging settings settings

            int iPathNumberCheck = 0;
            object objPath = "";

            while ((ReturnPath_CanalDigging(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_CanalDigging(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }
        }

        /// <summary>
        /// WallDigging setting check
        /// </summary>
        private void WallDiggingSettingsCheck()
        {
            //Check the WallDigging digging settings settings

            int iPathNumberCheck = 0;
            object objPath = "";

            while ((ReturnPath_WallDigging(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_WallDigging(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }
        }

        /// <summary>
        /// BucketDefinedDigging setting check
        /// </summary>
        private void BucketDefinedDiggingSettingsCheck()
        {
            //Check the BucketDefinedDigging digging settings settings

            int iPathNumberCheck = 0;
            object objPath = "";

            while ((ReturnPath_BucketDefinedDigging(iPathNumberCheck, out objPath, out bLengthMeasurement)) != "NoPathToReturnItsOver")
            {
                //assign the string inside the method (which is actually among others a key) to the array of string
                objKeysFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter] = ReturnPath_BucketDefinedDigging(iPathNumberCheck, out objValuesFirstTimeDiggingSettingsCheck[iFirstTimeDiggingSettingsCounter], out bLengthMeasurement);
                iPathNumberCheck++;
                iFirstTimeDiggingSettingsCounter++;//add one to the counter
            }
        }

        #endregion

        #region MethodsToReturnMEasurements

        /// <summary>
        /// Return the meter from measuring (metric/feet) unit that are different
        /// </summary>
        /// <param name="fNumberIncoming"></param>
        /// <returns></returns>
        /// cant take out as MeasurementUnit is used in several locations
        public float Return_Meter_From_All_MeasUnit_Before_Storage(float fNumberIncoming)
        {
            // Converts a value from the current display unit to meters before storing it.
            return (float)MathLibrary.GetMeterFromAllMeasuringUnits(fNumberIncoming, MeasuringUnit);
        }

        /// <summary>
        /// Return the meter from measuring (metric/feet) unit that are different
        /// </summary>
        /// <param name="fNumberIncoming"></param>
        /// <returns></returns>
        /// cant take out as MeasurementUnit is used in several locations
        public double Return_Meter_From_All_MeasUnit_Before_Storage(double fNumberIncoming)
        {
            return MathLibrary.GetMeterFromAllMeasuringUnits(fNumberIncoming, MeasuringUnit);
        }

        /// <summary>
        /// Return the right measuring unit
        /// </summary>
        /// <param name="fNumberOfMeters"></param>
        /// <returns></returns>
        /// cant take out as MeasurementUnit is used in several locations
        public float Return_Right_MeasUnit(float fNumberOfMeters)
        {
            // Converts stored meters back to the current display unit.
            return (float)MathLibrary.ConvertToRightMeasuringUnit(fNumberOfMeters, MeasuringUnit);
        }

        /// <summary>
        /// Return the right measuring unit
        /// </summary>
        /// <param name="fNumberOfMeters"></param>
        /// <returns></returns>
        /// cant take out as MeasurementUnit is used in several locations
        public double Return_Right_MeasUnit(double fNumberOfMeters)
        {
            return MathLibrary.ConvertToRightMeasuringUnit(fNumberOfMeters, MeasuringUnit);
        }
        #endregion

        #region ExacavatorAndModeSettingsForSystem

        /// <summary>
        /// Get Digging mode from main shared digging setting path
        /// </summary>
        public ZalriVia.Possible_Projects_OneDTwoD GetDiggingMode
        {
            get
            {
                // Index 0 of the shared settings is the main digging mode.
                string sMainDigSetting = DigSet_ReturnStringValue(ReturnPath_SharedDiggingSettings(0, out sStringThatHasNoUse, out bLengthMeasurement), bLengthMeasurement);

                //start with plane digging
                //if it is plane digging
                if (sMainDigSetting == DiggingModeLevelDigging)
                    return ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging;
                //if it is single grade digging
                else if (sMainDigSetting == DiggingModeSingleGradeDigging)
                    return ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging;
                //if it is dual grade digging
                else if (sMainDigSetting == DiggingModeDualGradeDigging)
                    return ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging;
                //if it is trench digging
                else if (sMainDigSetting == DiggingModeTrenchDigging)
                    return ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging;
                //if it is profile digging
                else if (sMainDigSetting == DiggingModeProfileDigging)
                    return ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging;
                //if it is canal digging
                else if (sMainDigSetting == DiggingModeCanalDigging)
                    return ZalriVia.Possible_Projects_OneDTwoD.CanalDigging;
                else if (sMainDigSetting == DiggingModeTrenchWithOffset)
                    return ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset;
                //if it is wall digging
                else if (sMainDigSetting == DiggingModeWallDigging)
                    return ZalriVia.Possible_Projects_OneDTwoD.WallDigging;
                //if it is bucket defined digging
                else if (sMainDigSetting == DiggingModeBucketDefinedDigging)
                    return ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined;
                else
                    return ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging;
            }
        }
        /// <summary>
        /// Return the type of excavator
        /// </summary>
        /// <returns></returns>
        public ZalriVia.CurrentExcavatorType GetCurrentExcavatorType(MainMenuForm mainMenuForm)
        {
            // The excavator type depends only on the artic boom setting of the current excavator.
            if (ReadArticBoomBool(ReadCurrentExcavator(), mainMenuForm))
                return ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoom;
            else
                return ZalriVia.CurrentExcavatorType.NormalExcavator;
        }

        /// <summary>
        /// Return if the excavator with the method mentioned in current mode has an artic boom or not
        /// </summary>
        /// <returns></returns>
        public bool GetCurrentExcavatorArticBoomBool(MainMenuForm mainMenuForm)
        {
            return ReadArticBoomBool(ReadCurrentExcavator(), mainMenuForm);
        }

        /// <summary>
        /// Return the name of the current excavator 
        /// </summary>
        public string GetCurrentExcavatorName
        {
            get
            {
                return ReadCurrentExcavator();
            }
        }


        #endregion

        #region DataCollectingOptionStorageAndRead
        /// <summary>
        /// Reads that setting for autodialing GPRS
        /// </summary>
        /// <returns></returns>
        public bool Read_bAutoDialGPS()
        {
            object oFetcher = new object();
            ReadSingleSetting("bAutoDialGPS", "ZalriVia_Settings.dat", ref oFetcher, ref bOperationSuccessful);
            // Any failed read or failed conversion returns false, so auto dial is off by default.
            bool bToReturn;
            //if the reading is solved                                                         else if it fails
            if (bOperationSuccessful) { try { bToReturn = GetBooleanFromObject(oFetcher); } catch (Exception exc) { exc.ToString(); return false; } }
            else return false;
            return bToReturn;
        }

        /// <summary>
        /// Set that setting for autodialing GPRS
        /// </summary>
        /// <returns></returns>
        public void Write_bAutoDialGPS(bool bAutoDialGPS)
        {
            // Stored in the common settings file, not the per-excavator file.
            StoreSingleSetting("bAutoDialGPS", bAutoDialGPS, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        /// <summary>
        /// Set the modeFromMainmenu
        /// </summary>
        /// <returns></returns>
        public bool WriteMode(string sExcavatorNameIncoming, TorlaLin.Enums.GNSSMode GPS_Or_regularMode_Incoming)
        {
            TorlaLin.Enums.GNSSMode GNSSMode = GPS_Or_regularMode_Incoming;
            // The mode is copied into a local so the ref overload can adjust it without the caller
            // seeing the change.
            return WriteMode(sExcavatorNameIncoming, ref GNSSMode);
        }


        /// <summary>
        /// Set the modeFromMainmenu
        /// </summary>
        /// <returns></returns>
        public bool WriteMode(string sExcavatorNameIncoming, ref TorlaLin.Enums.GNSSMode GPS_Or_regularMode_Incoming)
        {
            bool bOpSucReadingStoredMode = false;
            // If a mode is already stored, the incoming mode is merged with it before saving.
            TorlaLin.Enums.GNSSMode GpsMode = Read_Mode(sExcavatorNameIncoming, ref bOpSucReadingStoredMode);

            if (bOpSucReadingStoredMode)
                GPS_Or_regularMode_Incoming = UsefulEnumConverter.SetCorrectMode(GpsMode, GPS_Or_regularMode_Incoming);

            string sFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {
                // The mode is stored under this key in the excavator file as the enum value.
                StoreSingleSetting("ModeFileName.txt", GPS_Or_regularMode_Incoming, sFileName, ref bOperationSuccessful);
                if (bOperationSuccessful) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Read the modeFromMainmenu
        /// </summary>
        /// <returns></returns>
        public TorlaLin.Enums.GNSSMode Read_Mode(string sExcavatorNameIncoming)
        {
            bool bOperationSuccessfulFilesExist = false;
            return Read_Mode(sExcavatorNameIncoming, ref bOperationSuccessfulFilesExist);
        }


        /// <summary>
        /// Read the modeFromMainmenu
        /// </summary>
        /// <returns></returns>
        public TorlaLin.Enums.GNSSMode Read_Mode(string sExcavatorNameIncoming, ref bool operationSuccesful)
        {
            object objMode = new object();
            string sFileName = "";
            // Reset first so the flag is true only when the stored value casts to a mode.
            operationSuccesful = false;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {
                //hence this should be tested upon ut in simple sytem only calling a method with defined excavator name              
                ReadSingleSetting("ModeFileName.txt", sFileName, ref objMode, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        operationSuccesful = true;
                        // A cast failure returns the default mode with the flag already set to
                        // true.
                        return (TorlaLin.Enums.GNSSMode)objMode;
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        return TorlaLin.Enums.GNSSMode.Excavator2D;
                    }
                }
                else
                {
                    // Any failure gives Excavator2D, so callers cannot tell a missing value from a
                    // stored Excavator2D without the flag.
                    return TorlaLin.Enums.GNSSMode.Excavator2D;
                }
            }
            else
            {
                return TorlaLin.Enums.GNSSMode.Excavator2D;
            }
        }

        /// <summary>
        /// Store the boom off setting (linear offset) from boom sensor to measurement of boom angle in the system
        /// </summary>
        /// <param name="sBoomOff_XLength_Antenna1_Incoming"></param>
        public bool WriteBoomOff_XLength_Antenna1(string sExcavatorNameIncoming, string sBoomOff_XLength_Antenna1_Incoming)
        {
            //BOOM SENSOR Linear offset value

            string sFileNameBoomOff_XLength_GPS = "";

            // The input text is taken in the current display unit and stored in meters.
            sBoomOff_XLength_Antenna1_Incoming = Return_Meter_From_All_MeasUnit_Before_Storage(sBoomOff_XLength_Antenna1_Incoming.ToSingle()).ToString();

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileNameBoomOff_XLength_GPS, ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {
                // The same key is read back by ReadRollLengthMainAntenna.
                StoreSingleSetting("BoomOff_XLength_GPS.txt", sBoomOff_XLength_Antenna1_Incoming, sFileNameBoomOff_XLength_GPS, ref bOperationSuccessful);
                if (bOperationSuccessful) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Method for reading the linear offset value for the onRoof Doser GNSS system
        /// </summary>
        /// <returns></returns>
        public float ReadRollLengthMainAntenna(string sExcavatorNameIncoming)
        {
            object objRollLengthMainAntenna = new object();

            try
            {
                //BOOM SENSOR Linear offset value

                string sFileNameBoomOff_XLength_GPS = "";
                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileNameBoomOff_XLength_GPS, ref iExcavatorIDnumber);

                if (bOperationSuccessful)
                {
                    ReadSingleSetting("BoomOff_XLength_GPS.txt", sFileNameBoomOff_XLength_GPS, ref objRollLengthMainAntenna, ref bOperationSuccessful);
                    // The stored meters are returned in the current display unit.
                    if (bOperationSuccessful) return Return_Right_MeasUnit(objRollLengthMainAntenna.ToSingle());
                    else return fErrorEventTriggered;
                }
                else return fErrorEventTriggered;
            }
            catch (Exception exc)
            {
                exc.ToString();
                // Every failure returns the same error value, which callers must test for.
                return fErrorEventTriggered;
            }
        }
        #endregion
    }
}
